using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.Threading.Tasks;
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using Backend.Tests.BelmeRoWS;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// The host's service setup, started in the test process, answers clients over HTTP.
    /// </summary>
    public class HostTests : IClassFixture<BelmeRoVt>, IDisposable
    {
        // The base part's hosts only: all parts' hosts need more threads than a test process gets here.
        // Opened on a thread of their own (see BelmeRoVt.AyriThreaddeAc), off the test runner's
        // synchronization context, so that calls are not dispatched to the thread that waits for their answer.
        readonly List<ServiceHost> _hosts = Task.Factory.StartNew(() => Backend.Host.Program.SunucuAc("BelmeRo.WS.dll"), TaskCreationOptions.LongRunning).Result;

        public void Dispose()
        {
            foreach (ServiceHost host in _hosts)
                host.Close();
        }

        static ServisIstek Istek()
        {
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", KurumLisans = ConfigWebCL.LisansKodu }.YeniServisIstek();
        }

        [Fact]
        public void Host_servisleri_istemciye_cevap_verir()
        {
            Assert.Contains(_hosts, h => h.BaseAddresses[0].AbsoluteUri == ConfigWebCL.WebServisRootUrl + "BelmeRo.WS/SrvRolSV.svc");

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
