// Starts the identity and address register stand-in (KpsServis) at the address that the appSettings
// key KpsEndPoint names, with the binding 004_ElbeDorWS's channels take once the sign-in stand-in
// (stubs/Microsoft.IdentityModel) has left out the issued token, and the register's setup call
// (IKpsKurulum) at /KpsKurulum on that address's host. Run on its own (mono Kps.exe) it serves
// until stopped; tests start it in their own process.
using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis;
using ElbeDor.Lib.KimlikNoSorgulaAdresServis;

namespace Stubs.Kps
{
    public static class KpsSunucu
    {
        static ServiceHost[] hostlar;

        public static Uri KurulumAdresi
        {
            get { return new Uri(new Uri(ConfigurationManager.AppSettings["KpsEndPoint"]), "/KpsKurulum"); }
        }

        public static void Baslat()
        {
            if (hostlar != null)
                return;
            Binding kps = new CustomBinding(new TextMessageEncodingBindingElement(), new HttpTransportBindingElement { MaxReceivedMessageSize = int.MaxValue });
            ServiceHost servis = new ServiceHost(typeof(KpsServis), new Uri(ConfigurationManager.AppSettings["KpsEndPoint"]));
            // One address for every register operation, as the registry's routing service has.
            servis.AddServiceEndpoint(typeof(BilesikKutukSorgulaKimlikNoServis), kps, "");
            servis.AddServiceEndpoint(typeof(KimlikNoSorgulaAdresServis), kps, "");
            servis.Open();
            ServiceHost kurulum = new ServiceHost(typeof(KpsKurulum), KurulumAdresi);
            kurulum.AddServiceEndpoint(typeof(IKpsKurulum), new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, "");
            kurulum.Open();
            hostlar = new[] { servis, kurulum };
        }

        static void Main()
        {
            Baslat();
            Console.WriteLine(ConfigurationManager.AppSettings["KpsEndPoint"]);
            Console.WriteLine(KurulumAdresi);
            Console.WriteLine("ready");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
