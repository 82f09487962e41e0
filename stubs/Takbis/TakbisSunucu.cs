// Starts the land-registry and map stand-ins (TakbisV1Servis, TakbisV2Servis, MegsisWfs) at the
// addresses that the appSettings TakbisV1EndPoint, TakbisV2EndPoint and MegsisEndPoint name, and the
// register's setup call (ITakbisKurulum) at /TakbisKurulum on the v1 address's host. Run on its own
// (mono Takbis.exe) it serves until stopped; tests start it in their own process.
using System;
using System.Configuration;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;

namespace Stubs.Takbis
{
    public static class TakbisSunucu
    {
        static ServiceHost[] hostlar;
        static HttpListener wfs;

        public static Uri KurulumAdresi
        {
            get { return new Uri(new Uri(ConfigurationManager.AppSettings["TakbisV1EndPoint"]), "/TakbisKurulum"); }
        }

        public static void Baslat()
        {
            if (hostlar != null)
                return;
            hostlar = new[]
            {
                Ac(typeof(TakbisV1Servis), typeof(ITakbisV1), new BasicHttpBinding(), new Uri(ConfigurationManager.AppSettings["TakbisV1EndPoint"])),
                Ac(typeof(TakbisV2Servis), typeof(ITakbisV2),
                    new CustomBinding(new TextMessageEncodingBindingElement(MessageVersion.Soap12, Encoding.UTF8), new HttpTransportBindingElement()),
                    new Uri(ConfigurationManager.AppSettings["TakbisV2EndPoint"])),
                Ac(typeof(TakbisKurulum), typeof(ITakbisKurulum), new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, KurulumAdresi)
            };

            wfs = new HttpListener();
            wfs.Prefixes.Add(ConfigurationManager.AppSettings["MegsisEndPoint"].TrimEnd('/') + "/");
            wfs.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext baglam;
                    try { baglam = wfs.GetContext(); }
                    catch (Exception) { return; }
                    // Any failure while answering gives a bare 400 with an empty body, where a WFS
                    // 1.0.0 server reports errors as an XML ServiceExceptionReport.
                    try { MegsisWfs.Cevapla(baglam); }
                    catch (Exception) { baglam.Response.StatusCode = 400; baglam.Response.Close(); }
                }
            }) { IsBackground = true }.Start();
        }

        static ServiceHost Ac(Type servis, Type sozlesme, Binding baglama, Uri adres)
        {
            ServiceHost host = new ServiceHost(servis, adres);
            host.AddServiceEndpoint(sozlesme, baglama, "");
            host.Open();
            return host;
        }

        static void Main()
        {
            Baslat();
            Console.WriteLine(ConfigurationManager.AppSettings["TakbisV1EndPoint"]);
            Console.WriteLine(ConfigurationManager.AppSettings["TakbisV2EndPoint"]);
            Console.WriteLine(ConfigurationManager.AppSettings["MegsisEndPoint"]);
            Console.WriteLine(KurulumAdresi);
            Console.WriteLine("ready");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
