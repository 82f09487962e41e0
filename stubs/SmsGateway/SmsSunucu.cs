// Stand-in for the SMS provider that BelmeRo.WS.CIslem.SmsIslemleriCI posts to (no real provider
// can be had). It listens at the appSettings key SmsServisAdresi and takes form posts:
//   {adres}gonder  kullanici, sifre, orjinator, telefon, mesaj  ->  "OK <mesajid>" or "HATA <text>"
//   {adres}durum   kullanici, sifre, mesajid                    ->  "ILETILDI" or "HATA <text>"
// It checks the account fields are given, the phone is 10 digits and the text 1 to 600
// characters, then keeps the message in memory; a kept message counts as delivered. Run on its
// own (mono SmsGateway.exe) it serves until stopped; tests start it in their own process.
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace Stubs.SmsGateway
{
    public static class SmsSunucu
    {
        static HttpListener dinleyici;
        static long sonMesajId;
        static readonly ConcurrentDictionary<string, string> mesajlar = new ConcurrentDictionary<string, string>();

        /// <summary>Messages accepted so far, by message id: phone and text.</summary>
        public static ConcurrentDictionary<string, string> Mesajlar { get { return mesajlar; } }

        public static void Baslat()
        {
            if (dinleyici != null)
                return;
            dinleyici = new HttpListener();
            dinleyici.Prefixes.Add(ConfigurationManager.AppSettings["SmsServisAdresi"].TrimEnd('/') + "/");
            dinleyici.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext baglam;
                    try { baglam = dinleyici.GetContext(); }
                    catch (Exception) { return; }
                    try { Cevapla(baglam); }
                    catch (Exception) { baglam.Response.StatusCode = 400; baglam.Response.Close(); }
                }
            }) { IsBackground = true }.Start();
        }

        static void Cevapla(HttpListenerContext baglam)
        {
            // The form is decoded here, not with System.Web's HttpUtility: under Mono that starts
            // System.Web's configuration, after which a test process reads no appSettings.
            NameValueCollection alanlar = new NameValueCollection();
            using (StreamReader okuyucu = new StreamReader(baglam.Request.InputStream, Encoding.UTF8))
                foreach (string parca in okuyucu.ReadToEnd().Split('&'))
                {
                    int esit = parca.IndexOf('=');
                    if (esit > 0)
                        alanlar.Add(Coz(parca.Substring(0, esit)), Coz(parca.Substring(esit + 1)));
                }
            string islem = baglam.Request.Url.AbsolutePath.TrimEnd('/');
            islem = islem.Substring(islem.LastIndexOf('/') + 1);

            string cevap;
            if (string.IsNullOrEmpty(alanlar["kullanici"]) || string.IsNullOrEmpty(alanlar["sifre"]))
                cevap = "HATA Kullanıcı adı veya şifre eksik";
            else if (islem == "gonder")
                cevap = Gonder(alanlar["telefon"] ?? "", alanlar["mesaj"] ?? "");
            else if (islem == "durum")
                cevap = mesajlar.ContainsKey(alanlar["mesajid"] ?? "") ? "ILETILDI" : "HATA Mesaj bulunamadı";
            else
                cevap = "HATA Bilinmeyen işlem";

            byte[] veri = Encoding.UTF8.GetBytes(cevap);
            baglam.Response.ContentType = "text/plain; charset=utf-8";
            baglam.Response.OutputStream.Write(veri, 0, veri.Length);
            baglam.Response.Close();
        }

        static string Coz(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        static string Gonder(string telefon, string mesaj)
        {
            if (telefon.Length != 10 || !telefon.All(char.IsDigit))
                return "HATA Telefon numarası geçersiz";
            if (mesaj.Length == 0 || mesaj.Length > 600)
                return "HATA Mesaj boş veya çok uzun";
            string id = Interlocked.Increment(ref sonMesajId).ToString();
            mesajlar[id] = telefon + " " + mesaj;
            return "OK " + id;
        }

        static void Main()
        {
            Baslat();
            Console.WriteLine(ConfigurationManager.AppSettings["SmsServisAdresi"]);
            Console.WriteLine("ready");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
