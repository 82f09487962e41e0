/*
 * Creates and validates service link records in the SERVISLINK table of a schema named by the
 * UserLog app setting. Every public method first calls UserLogOku, so the instance field holds the
 * schema prefix that the queries concatenate. LinkUret inserts a link and reads it back through
 * the validating LinkOku, which checks the stored password and lock flag. The LinkOku(long)
 * overload reads without those checks, and LinkKontrol adds user id and code comparisons on top of
 * the validating read.
 */
using Kent.Common;
using System;
using System.Configuration;
using System.Data;

namespace BelmeRo.WS.CIslem
{
    public class DorlezaLinkIslemCI
    {
        /// <summary>
        /// Schema prefix for SERVISLINK, refreshed from configuration at the start of every public
        /// method.
        /// </summary>
        private string UserLog = "DORLEZALOG";

        public Lib.CIstek.Link LinkUret(Lib.CIstek.Link link)
        {
            // UserLog oku
            UserLogOku();

            #region Link Ekle
            // Tarih.Value requires a date to be set, or it throws. The generated key becomes
            // LinkNo, and the readback then checks KullaniciSifre, so a wrong or missing password
            // throws only after the row is already written.
            link.LinkNo = Vt.VtIslem.VtDorlezaId(UserLog + ".SERVISLINK", new Vt.KentColumn { ColAd = "ID", ColValue = 0 }, Vt.KentIdIslemTuru.IdArttirKeyYok, null,
                                new System.Collections.Generic.List<Vt.KentColumn> { new Vt.KentColumn { ColAd = "KULLANICIID", ColValue = link.KullaniciId},
                                                                                     new Vt.KentColumn { ColAd = "TARIH", ColValue = link.Tarih.Value },
                                                                                     new Vt.KentColumn { ColAd = "IPADRES", ColValue = link.IpNo },
                                                                                     new Vt.KentColumn { ColAd = "MACID", ColValue = link.MacId }}).PkValue;
            #endregion
            #region Linki ye yeniden ihtiyacımız var

            return LinkOku(link);
            #endregion
        }

        private void UserLogOku()
        {
            // Falls back to DORLEZALOG when the setting converts to an empty string.
            UserLog = ConfigurationSettings.AppSettings["UserLog"];
            if (ObjeDonustur.KentString(UserLog).Length <= 0)
                UserLog = "DORLEZALOG";
        }

        /// <summary>
        /// Overwrites the link's fields from the stored row, joined to SERVISKULLANICI for name,
        /// code, password, lock and program permission. Checks run in a fixed order, each throwing:
        /// first a missing row, then a password that differs from the caller's KullaniciSifre, then
        /// a lock flag of 1.
        /// </summary>
        public Lib.CIstek.Link LinkOku(Lib.CIstek.Link link)
        {
            // UserLog oku
            UserLogOku();

            string kulSifre = null;
            int kilitli = 0;

            #region Link oku

            var sql = string.Format($@"SELECT L.ID,L.KULLANICIID,L.TARIH,L.IPADRES,L.MACID,L.SISTEMTARIHI,
                                K.ADI,K.KODU,NVL(K.KILITLI,0) KILITLI,K.SIFRE,K.PROGRAMYETKISI
                                FROM " + UserLog + $@".SERVISLINK L
                                LEFT JOIN SERVISKULLANICI K ON L.KULLANICIID = K.ID
                                WHERE L.ID = {Lib.Vt.SqlVtIslem.SqlKolonEkle(link.LinkNo)}");
            DataTable dt = null;
            dt = Vt.VtIslem.ExecuteReader(sql);

            if (dt != null && dt.Rows.Count > 0)
            {
                link.LinkNo = ObjeDonustur.KentLong(dt.Rows[0]["ID"]);
                link.KullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["KULLANICIID"]);
                kulSifre = ObjeDonustur.KentString(dt.Rows[0]["SIFRE"]);
                kilitli = ObjeDonustur.KentInt(dt.Rows[0]["KILITLI"]);
                link.KullaniciAdi = ObjeDonustur.KentString(dt.Rows[0]["ADI"]);
                link.KullaniciKodu = ObjeDonustur.KentString(dt.Rows[0]["KODU"]);
                link.Tarih = ObjeDonustur.KentDate(dt.Rows[0]["TARIH"]);
                link.IpNo = ObjeDonustur.KentString(dt.Rows[0]["IPADRES"]);
                link.MacId = ObjeDonustur.KentString(dt.Rows[0]["MACID"]);
                link.SistemTarih = ObjeDonustur.KentDate(dt.Rows[0]["SISTEMTARIHI"]);

                // Both cache settings are optional. YetkiOnbellekSuresi goes through
                // TimeSpan.Parse, so '00:30:00' gives 30 minutes and an unparsable value throws.
                if (ConfigurationSettings.AppSettings["YetkiOnbellek"] != null)
                    link.YetkiOnbellek = ObjeDonustur.KentShort(ConfigurationSettings.AppSettings["YetkiOnbellek"]);
                if (ConfigurationSettings.AppSettings["YetkiOnbellekSuresi"] != null)
                    link.YetkiOnbellekSuresi = TimeSpan.Parse(ConfigurationSettings.AppSettings["YetkiOnbellekSuresi"]);

                // Only a stored value of exactly 1 grants program permission; anything else,
                // including 0, gives false.
                link.KullaniciProgramYetkisi = ObjeDonustur.KentInt(dt.Rows[0]["PROGRAMYETKISI"]) == 1 ? true : false;
            }
            else
            {
                throw new Exception("Link Numarası Hatalı!");
            }

            #endregion
            #region Kullanıcı şifre kontrol et
            if (link.KullaniciSifre != kulSifre)
            {
                throw new Exception("Kullanıcı Şifresi Hatalı!");
            }
            #endregion
            #region Disable edilmiş mi
            // NVL in the query maps a NULL KILITLI to 0, so users without the flag are not treated
            // as locked.
            if (kilitli == 1)
            {
                throw new Exception("Kullanıcı devre dışı bırakılmış");
            }
            #endregion

            return link;
        }

        /// <summary>
        /// Reads the same link data without the password and lock checks, and without program
        /// permission or cache settings. KullaniciSifre is left unset, and only a missing row
        /// throws.
        /// </summary>
        public Lib.CIstek.Link LinkOku(long linkNo)
        {
            // UserLog oku
            UserLogOku();

            Lib.CIstek.Link link = new Lib.CIstek.Link();

            #region Link oku
            var sql = string.Format($@"SELECT L.ID,L.KULLANICIID,L.TARIH,L.IPADRES,L.MACID,L.SISTEMTARIHI,
                                K.ADI,K.KODU,NVL(K.KILITLI,0) KILITLI,K.SIFRE
                                FROM " + UserLog + $@".SERVISLINK L
                                LEFT JOIN SERVISKULLANICI K ON L.KULLANICIID = K.ID
                                WHERE L.ID = {Lib.Vt.SqlVtIslem.SqlKolonEkle(linkNo)}");
            DataTable dt = null;
            dt = Vt.VtIslem.ExecuteReader(sql);

            if (dt != null && dt.Rows.Count > 0)
            {
                link.LinkNo = ObjeDonustur.KentLong(dt.Rows[0]["ID"]);
                link.KullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["KULLANICIID"]);
                link.KullaniciAdi = ObjeDonustur.KentString(dt.Rows[0]["ADI"]);
                link.KullaniciKodu = ObjeDonustur.KentString(dt.Rows[0]["KODU"]);
                link.Tarih = ObjeDonustur.KentDate(dt.Rows[0]["TARIH"]);
                link.IpNo = ObjeDonustur.KentString(dt.Rows[0]["IPADRES"]);
                link.MacId = ObjeDonustur.KentString(dt.Rows[0]["MACID"]);
                link.SistemTarih = ObjeDonustur.KentDate(dt.Rows[0]["SISTEMTARIHI"]);
            }
            else
            {
                throw new Exception("Link Numarası Hatalı!");
            }

            #endregion

            return link;
        }

        /// <summary>
        /// Validates the link and password through LinkOku, then requires the stored user id and
        /// then the stored code to equal the supplied ones, throwing at the first mismatch.
        /// </summary>
        public void LinkKontrol(long linkId, long kullaniciId, string kullaniciKod, string kullaniciSifre)
        {
            Lib.CIstek.Link link = new Lib.CIstek.Link { LinkNo = linkId, KullaniciSifre = kullaniciSifre };

            link = LinkOku(link);

            if (link.KullaniciId != kullaniciId)
            {
                throw new Exception("Kullanıcı kodu hatalı!");
            }
            if (link.KullaniciKodu != kullaniciKod)
            {
                throw new Exception("Kullanıcı Adı Hatalı!");
            }
        }
    }
}
