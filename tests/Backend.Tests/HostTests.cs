using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.ServiceModel;
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using Backend.Tests.BelmeRoWS;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// The host program, started as start.sh starts it, answers clients over HTTP.
    /// </summary>
    public class HostTests : IClassFixture<BelmeRoVt>, IDisposable
    {
        // Its own process: Mono's thread pool ignores SetMinThreads and adds about two threads a
        // second, and every opened service host holds some of them; in the test process a client
        // call then waited for the pool and was aborted while writing its request.
        readonly Process _host = Process.Start(new ProcessStartInfo("mono", "Backend.Host.exe")
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
            RedirectStandardOutput = true
        });

        public void Dispose()
        {
            _host.Kill();
            _host.WaitForExit();
        }

        static ServisIstek Istek()
        {
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", KurumLisans = ConfigWebCL.LisansKodu }.YeniServisIstek();
        }

        [Fact]
        public void Host_servisleri_istemciye_cevap_verir()
        {
            List<string> adresler = new List<string>();
            for (string satir = _host.StandardOutput.ReadLine(); satir != null && satir != "ready"; satir = _host.StandardOutput.ReadLine())
                adresler.Add(satir);
            Assert.Contains(ConfigWebCL.WebServisRootUrl + "BelmeRo.WS/SrvRolSV.svc", adresler);

            WebServisBaglan<ISrvGenelSV> genel = new WebServisBaglan<ISrvGenelSV>("BelmeRo.WS/SrvGenelSV.svc");
            Assert.True(genel.WebServis.ServisKontrol());
            genel.Close();

            WebServisBaglan<ISrvRolSV> rol = new WebServisBaglan<ISrvRolSV>("BelmeRo.WS/SrvRolSV.svc");
            string ad = "HOST" + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();
            DataTable yetki = new DataTable("YETKI");
            foreach (string kolon in new[] { "TURID", "YETKIID", "YETKI", "YETKI1" })
                yetki.Columns.Add(kolon, typeof(long));
            int id = rol.WebServis.RolYetkiYaz(new RolYetkileriDegisiklikGType { Istek = Istek(), Rol = new RolCL { Ad = ad, Aciklama = "host" }, Sql = "", DataYetki = yetki });
            Assert.Contains(rol.WebServis.Roller(Istek()), r => r.Id == id && r.Ad == ad);

            // A request whose hash was already used is refused through the host as well.
            ServisIstek istek = Istek();
            rol.WebServis.Roller(istek);
            Assert.ThrowsAny<FaultException>(() => rol.WebServis.Roller(istek));
            rol.Close();
        }
    }
}
