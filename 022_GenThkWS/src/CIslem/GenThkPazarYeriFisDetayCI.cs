/*
 * Reads and saves marketplace slip line rows in GENTHKPAZARYERIFISDETAY, each tied to a header
 * through GENTHKPAZARYERIFISBASLIKID. OkuId maps one row onto a GenThkPazarYeriFisDetayCL through
 * SetDegisenler, and OkuKey finds rows by header id and rereads them through OkuId. Kayit creates
 * an id when the line is new, then writes changed fields with GetUpdate.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using GenThk.Lib.CLib;
using Kent.Common;
using System.Collections.Generic;
using System.Data;
using static BelmeRo.Lib.Vt.SqlVtIslem;
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CIslem
{
    public class GenThkPazarYeriFisDetayCI
    {
        /// <summary>
        /// With no row for the id, the new object comes back unfilled; KayitVarmi is set true only
        /// when a row is read.
        /// </summary>
        public GenThkPazarYeriFisDetayCL OkuId(long id)
        {
            GenThkPazarYeriFisDetayCL rtval = new GenThkPazarYeriFisDetayCL();

            string sql = @"Select * FROM GENTHKPAZARYERIFISDETAY WHERE ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sql);

            if (dt.Rows.Count > 0)
            {
                // The loop writes all columns into one object, so extra rows would overwrite
                // earlier ones.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    rtval.KayitVarmi = true;
                    rtval.SetDegisenler(rtval.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    rtval.SetDegisenler(rtval.GenThkPazarYeriFisBaslikId = ObjeDonustur.KentLong(dt.Rows[i]["GENTHKPAZARYERIFISBASLIKID"]));
                    rtval.SetDegisenler(rtval.BvkBeyanId = ObjeDonustur.KentLong(dt.Rows[i]["BVKBEYANID"]));
                    rtval.SetDegisenler(rtval.BvkTahakkukDetayId = ObjeDonustur.KentLong(dt.Rows[i]["BVKTAHAKKUKDETAYID"]));
                    rtval.SetDegisenler(rtval.BvkTahakkukBaslikId = ObjeDonustur.KentLong(dt.Rows[i]["BVKTAHAKKUKBASLIKID"]));
                    rtval.SetDegisenler(rtval.BvkSicilId = ObjeDonustur.KentLong(dt.Rows[i]["BVKSICILID"]));
                    rtval.SetDegisenler(rtval.SicilKodu = ObjeDonustur.KentLong(dt.Rows[i]["SICILKODU"]));
                    rtval.SetDegisenler(rtval.Adi = ObjeDonustur.KentString(dt.Rows[i]["ADI"]));
                    rtval.SetDegisenler(rtval.Soyadi = ObjeDonustur.KentString(dt.Rows[i]["SOYADI"]));
                    rtval.SetDegisenler(rtval.GrupKodu = ObjeDonustur.KentString(dt.Rows[i]["GRUPKODU"]));
                    rtval.SetDegisenler(rtval.AlanKodu = ObjeDonustur.KentLong(dt.Rows[i]["ALANKODU"]));
                    rtval.SetDegisenler(rtval.AlanM2 = ObjeDonustur.KentDecimal(dt.Rows[i]["ALANM2"]));
                    rtval.SetDegisenler(rtval.Tutar = ObjeDonustur.KentDecimal(dt.Rows[i]["TUTAR"]));
                    rtval.SetDegisenler(rtval.TahakkukTarihi = ObjeDonustur.KentDate(dt.Rows[i]["TAHAKKUKTARIHI"]));
                    rtval.SetDegisenler(rtval.VadeTarihi = ObjeDonustur.KentDate(dt.Rows[i]["VADETARIHI"]));                    
                    rtval.SetDegisenler(rtval.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                    rtval.SetDegisenler(rtval.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    rtval.SetDegisenler(rtval.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    rtval.SetDegisenler(rtval.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    rtval.SetDegisenler(rtval.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    rtval.SetDegisenler(rtval.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));

                    // Log is taken after all fields are set, so it reflects the row as read.
                    rtval.Log = rtval.GetLog();
                }
            }
            return rtval;
        }

        /// <summary>
        /// kodu is matched against the header id column, not a line code. Every matching line is
        /// reread through OkuId, but only the last one read is returned, so a header with three
        /// lines yields one of them; there is no ORDER BY.
        /// </summary>
        public GenThkPazarYeriFisDetayCL OkuKey(long kodu)
        {
            GenThkPazarYeriFisDetayCL rtval = new GenThkPazarYeriFisDetayCL();

            string sql = @"Select * FROM GENTHKPAZARYERIFISDETAY WHERE GENTHKPAZARYERIFISBASLIKID = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sql);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    rtval = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return rtval;
        }

        /// <summary>
        /// The request's link, user and date go on the object first. An id is created only for an
        /// object that was not read and has a zero Id. GetUpdate's statement then writes the
        /// changed fields.
        /// </summary>
        public GenThkPazarYeriFisDetayCL Kayit(GenThkPazarYeriFisDetayCL paramgenThkPazarYeriFisBaslik, ServisIstek paramIstek)
        {
            string sql = "";
            GenThkPazarYeriFisDetayCL rtval = new GenThkPazarYeriFisDetayCL();

            rtval = new GenThkPazarYeriFisDetayCL();
            rtval = paramgenThkPazarYeriFisBaslik;

            rtval.SetDegisenler(rtval.LogIslemNo = paramgenThkPazarYeriFisBaslik.LogIslemNo);
            rtval.SetDegisenler(rtval.LinkId = paramIstek.LinkNo);
            rtval.SetDegisenler(rtval.SonKayitKullaniciId = paramIstek.KullaniciId);
            rtval.SetDegisenler(rtval.SonKayitTarihi = paramIstek.SistemTarih);
            // For a new line, the ILKKAYIT values reach the table through the VtDorlezaId column
            // list rather than through GetUpdate.
            rtval.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            rtval.SetDegisenlerBosalt("ILKKAYITTARIHI");
            rtval.KayitEdildimi = false;
            // An object read by OkuId, or one carrying a nonzero Id, skips creation and goes
            // straight to the update.
            if (rtval.KayitVarmi == false && ObjeDonustur.KentLong(rtval.Id) == 0)
            {
                KentIdReturn vtId;
                // KentIdIslemTuru.IdArttirKeyYok is passed with no key columns, so a line gets a new id
                // without any uniqueness check on its contents.
                vtId = VtIslem.VtDorlezaId("GENTHKPAZARYERIFISDETAY", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null,
                 new List<KentColumn>() {
                            new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                            new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                            new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                            new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                            new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramgenThkPazarYeriFisBaslik.LogIslemNo },
                 });

                // Only Id comes back from VtDorlezaId here; unlike the header save, no number is
                // taken from UiValue.
                rtval.SetDegisenler(rtval.Id = vtId.PkValue);
            }
            sql = rtval.GetUpdate();
            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sql);
            // KayitEdildimi becomes true only once ExecuteNonQuery returns without throwing.
            rtval.KayitEdildimi = true;
            return rtval;
        }
    }
}
