// Stand-in for the mail server that 016's EMobBelgeCI sends receipts through with SmtpClient, to
// the host and port kept in its parameters (EMOBPARAMETRE). It listens on 127.0.0.1 at the
// appSettings key SmtpSunucuPort and speaks the part of SMTP a client sends: EHLO/HELO, AUTH
// LOGIN or PLAIN (any account is taken), MAIL FROM, RCPT TO, DATA, RSET, NOOP and QUIT. Each
// message it receives is kept in memory with its sender, recipients and raw text. Run on its own
// (mono SmtpSunucu.exe) it serves until stopped; tests start it in their own process.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs.SmtpSunucu
{
    /// <summary>A received message: envelope sender, recipients and the text after DATA.</summary>
    public class SmtpMesaj
    {
        public string Gonderen;
        public List<string> Alicilar = new List<string>();
        public string Veri;
    }

    public static class SmtpSunucu
    {
        static TcpListener dinleyici;
        static readonly ConcurrentQueue<SmtpMesaj> mesajlar = new ConcurrentQueue<SmtpMesaj>();

        /// <summary>Messages received so far, in order.</summary>
        public static ConcurrentQueue<SmtpMesaj> Mesajlar { get { return mesajlar; } }

        public static int Port { get { return int.Parse(ConfigurationManager.AppSettings["SmtpSunucuPort"]); } }

        public static void Baslat()
        {
            if (dinleyici != null)
                return;
            dinleyici = new TcpListener(IPAddress.Loopback, Port);
            dinleyici.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient istemci;
                    try { istemci = dinleyici.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    new Thread(() => { try { Konus(istemci); } catch (Exception) { } finally { istemci.Close(); } }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        static void Konus(TcpClient istemci)
        {
            NetworkStream akis = istemci.GetStream();
            StreamReader okuyucu = new StreamReader(akis, new UTF8Encoding(false));
            StreamWriter yazici = new StreamWriter(akis, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
            yazici.WriteLine("220 127.0.0.1 SMTP hazir");
            SmtpMesaj mesaj = new SmtpMesaj();
            string satir;
            while ((satir = okuyucu.ReadLine()) != null)
            {
                string komut = satir.Length >= 4 ? satir.Substring(0, 4).ToUpperInvariant() : satir.ToUpperInvariant();
                if (komut == "EHLO")
                {
                    yazici.WriteLine("250-127.0.0.1");
                    yazici.WriteLine("250 AUTH LOGIN PLAIN");
                }
                else if (komut == "HELO" || komut == "NOOP")
                    yazici.WriteLine("250 OK");
                else if (komut == "AUTH")
                {
                    // LOGIN asks for the user and the password, each base64; PLAIN may carry both.
                    string[] parca = satir.Split(' ');
                    if (parca.Length > 1 && parca[1].ToUpperInvariant() == "LOGIN")
                    {
                        if (parca.Length < 3)
                        {
                            yazici.WriteLine("334 VXNlcm5hbWU6");
                            okuyucu.ReadLine();
                        }
                        yazici.WriteLine("334 UGFzc3dvcmQ6");
                        okuyucu.ReadLine();
                    }
                    else if (parca.Length == 2)
                    {
                        yazici.WriteLine("334 ");
                        okuyucu.ReadLine();
                    }
                    yazici.WriteLine("235 Kimlik dogrulandi");
                }
                else if (komut == "MAIL")
                {
                    mesaj = new SmtpMesaj { Gonderen = Adres(satir) };
                    yazici.WriteLine("250 OK");
                }
                else if (komut == "RCPT")
                {
                    mesaj.Alicilar.Add(Adres(satir));
                    yazici.WriteLine("250 OK");
                }
                else if (komut == "DATA")
                {
                    yazici.WriteLine("354 Veri bekleniyor, sonu <CRLF>.<CRLF>");
                    StringBuilder veri = new StringBuilder();
                    while ((satir = okuyucu.ReadLine()) != null && satir != ".")
                        veri.Append(satir.StartsWith("..") ? satir.Substring(1) : satir).Append("\r\n");
                    mesaj.Veri = veri.ToString();
                    mesajlar.Enqueue(mesaj);
                    mesaj = new SmtpMesaj();
                    yazici.WriteLine("250 OK alindi");
                }
                else if (komut == "RSET")
                {
                    mesaj = new SmtpMesaj();
                    yazici.WriteLine("250 OK");
                }
                else if (komut == "QUIT")
                {
                    yazici.WriteLine("221 Gule gule");
                    return;
                }
                else
                    yazici.WriteLine("500 Komut tanimsiz");
            }
        }

        // The address between < and > of "MAIL FROM:<a@b>" or "RCPT TO:<a@b>".
        static string Adres(string satir)
        {
            int bas = satir.IndexOf('<'), son = satir.IndexOf('>');
            return bas >= 0 && son > bas ? satir.Substring(bas + 1, son - bas - 1) : satir.Substring(satir.IndexOf(':') + 1).Trim();
        }

        static void Main()
        {
            Baslat();
            Console.WriteLine("127.0.0.1:" + Port);
            Console.WriteLine("ready");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
