/*
 * Reads and saves the parking-fee detail of a declaration, stored as one row in
 * BVKBEYANDETAYOTOPARK and keyed by BVKBEYANID. OkuId loads that row into a
 * BvkBeyanDetayOtoparkHarciCL and sets KayitVarmi when the row exists. Kayit calls OkuId first and
 * uses that flag to choose between the UPDATE and the INSERT SQL, both of which the detail object
 * builds itself. Each property is set by an assignment whose value is also passed to
 * SetDegisenler, so every field that Kayit writes goes through that call before GetUpdate or
 * GetInsert runs.
 */
using System.Data;
using GenThk.Lib.CLib;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

namespace GenThk.WS.CIslem
{
    public class BvkBeyanDetayOtoparkHarciCI
    {
        /// <summary>
        /// Returns a new object even when nothing matches, because KayitVarmi is set true only
        /// inside the row loop; callers should test that flag rather than check for null. The
        /// BVKBEYANID &gt; 0 filter means an id of zero or below matches no row, so OkuId(0)
        /// returns the empty object.
        /// </summary>
        public BvkBeyanDetayOtoparkHarciCL OkuId(long beyanId)
        {
            BvkBeyanDetayOtoparkHarciCL bilgi = new BvkBeyanDetayOtoparkHarciCL();
            string strsql = "Select * FROM BVKBEYANDETAYOTOPARK WHERE BVKBEYANID > 0 AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
            DataTable tablo = null;
            tablo = VtIslem.ExecuteReader(strsql);
            if (tablo.Rows.Count > 0)
            {
                // If several rows share the id, each pass overwrites the same fields, so the
                // values of the last row read are returned.
                for (int i = 0; i < tablo.Rows.Count; i++)
                {
                    bilgi.KayitVarmi = true;
                    // The assignment sets the property, and its value is then handed to
                    // SetDegisenler; every column below follows the same pattern.
                    bilgi.SetDegisenler(bilgi.BeyanId = Kent.Common.ObjeDonustur.KentDbLong(tablo.Rows[i]["BVKBEYANID"]));
                    bilgi.SetDegisenler(bilgi.NumBinaId = Kent.Common.ObjeDonustur.KentDbLong(tablo.Rows[i]["NUMBINAID"]));
                    bilgi.SetDegisenler(bilgi.HesapYili = Kent.Common.ObjeDonustur.KentDbLong(tablo.Rows[i]["HESAPYILI"]));
                    bilgi.SetDegisenler(bilgi.MahalleFiyatı = Kent.Common.ObjeDonustur.KentDbDecimal(tablo.Rows[i]["MAHALLEFIYATI"]));
                    bilgi.SetDegisenler(bilgi.AracIsgalAlani = Kent.Common.ObjeDonustur.KentDbDecimal(tablo.Rows[i]["ARACISGALALANI"]));
                    bilgi.SetDegisenler(bilgi.AracSayisi = Kent.Common.ObjeDonustur.KentDbInt(tablo.Rows[i]["ARACSAYISI"]));
                    bilgi.SetDegisenler(bilgi.Pesinmi = Kent.Common.ObjeDonustur.KentDbInt(tablo.Rows[i]["PESINMI"]));
                    bilgi.SetDegisenler(bilgi.ToplamTutar = Kent.Common.ObjeDonustur.KentDbDecimal(tablo.Rows[i]["TOPLAMTUTAR"]));
                    bilgi.SetDegisenler(bilgi.PesinTutar = Kent.Common.ObjeDonustur.KentDbDecimal(tablo.Rows[i]["PESINTUTAR"]));
                    bilgi.SetDegisenler(bilgi.OdenecekTutar = Kent.Common.ObjeDonustur.KentDbDecimal(tablo.Rows[i]["ODENECEKTUTAR"]));
                    bilgi.SetDegisenler(bilgi.TahakkukTarihi = Kent.Common.ObjeDonustur.KentDbDate(tablo.Rows[i]["TAHAKUKTARIHI"]));
                    bilgi.SetDegisenler(bilgi.IlkVadeTarihi = Kent.Common.ObjeDonustur.KentDbDate(tablo.Rows[i]["ILKVADETARIHI"]));
                    bilgi.SetDegisenler(bilgi.LogIslemNo = Kent.Common.ObjeDonustur.KentDbString(tablo.Rows[i]["LOGISLEMNO"]));
                    bilgi.SetDegisenler(bilgi.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(tablo.Rows[i]["ILKKAYITKULLANICIID"]));
                    bilgi.SetDegisenler(bilgi.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(tablo.Rows[i]["SONKAYITKULLANICIID"]));
                    bilgi.SetDegisenler(bilgi.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(tablo.Rows[i]["ILKKAYITTARIHI"]));
                    bilgi.SetDegisenler(bilgi.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(tablo.Rows[i]["SONKAYITTARIHI"]));
                    bilgi.SetDegisenler(bilgi.LinkId = Kent.Common.ObjeDonustur.KentDbLong(tablo.Rows[i]["LINKID"]));
                }
            }
            return bilgi;
        }
        //---------------------------------------
        //---------KAYIT BAŞI--------------------
        //---------------------------------------
        public BvkBeyanDetayOtoparkHarciCL Kayit(BvkBeyanDetayOtoparkHarciCL pIslem, ServisIstek pIstek)
        {
            // Writes pIslem as the detail of its declaration and takes the link, user and time
            // from pIstek. It returns the object that was written, or an object carrying only
            // SonucAciklama when the id is missing.
            BvkBeyanDetayOtoparkHarciCL bilgi = new BvkBeyanDetayOtoparkHarciCL();
            // Ids of zero or below stop here before any database access, since OkuId could never
            // find a row for them.
            if (pIslem.BeyanId <= 0)
            {
                bilgi.SonucAciklama = "Beyan Id tanımlı değil(BvkBeyanDetayEcrimisilCI_Kayit)";
                return bilgi;
            }
            string strSql = "";
            // Only the existence flag is kept from this read; the loaded values are thrown away so
            // that the stored row is not written back.
            bilgi = OkuId(pIslem.BeyanId);
            bool kayitVarmi = bilgi.KayitVarmi;
            // A fresh object ensures that only the fields assigned below pass through
            // SetDegisenler.
            bilgi = new BvkBeyanDetayOtoparkHarciCL();
            bilgi.SetDegisenler(bilgi.BeyanId = pIslem.BeyanId);
            // Unlike the irrigation detail, incoming values pass through the KentDb converters
            // before they are assigned.
            bilgi.SetDegisenler(bilgi.NumBinaId = Kent.Common.ObjeDonustur.KentDbLong(pIslem.NumBinaId));
            bilgi.SetDegisenler(bilgi.HesapYili = Kent.Common.ObjeDonustur.KentDbLong(pIslem.HesapYili));
            bilgi.SetDegisenler(bilgi.MahalleFiyatı = Kent.Common.ObjeDonustur.KentDbDecimal(pIslem.MahalleFiyatı));
            bilgi.SetDegisenler(bilgi.AracIsgalAlani = Kent.Common.ObjeDonustur.KentDbDecimal(pIslem.AracIsgalAlani));
            bilgi.SetDegisenler(bilgi.AracSayisi = Kent.Common.ObjeDonustur.KentDbInt(pIslem.AracSayisi));
            bilgi.SetDegisenler(bilgi.Pesinmi = Kent.Common.ObjeDonustur.KentDbInt(pIslem.Pesinmi));
            bilgi.SetDegisenler(bilgi.ToplamTutar = Kent.Common.ObjeDonustur.KentDbDecimal(pIslem.ToplamTutar));
            bilgi.SetDegisenler(bilgi.PesinTutar = Kent.Common.ObjeDonustur.KentDbDecimal(pIslem.PesinTutar));
            bilgi.SetDegisenler(bilgi.OdenecekTutar = Kent.Common.ObjeDonustur.KentDbDecimal(pIslem.OdenecekTutar));
            bilgi.SetDegisenler(bilgi.TahakkukTarihi = Kent.Common.ObjeDonustur.KentDbDate(pIslem.TahakkukTarihi));
            bilgi.SetDegisenler(bilgi.IlkVadeTarihi = Kent.Common.ObjeDonustur.KentDbDate(pIslem.IlkVadeTarihi));
            bilgi.SetDegisenler(bilgi.LogIslemNo = pIslem.LogIslemNo);
            // Link No
            bilgi.SetDegisenler(bilgi.LinkId = pIstek.LinkNo);
            // The last-change user and time come from the request, not from pIslem, on both update
            // and insert.
            bilgi.SetDegisenler(bilgi.SonKayitKullaniciId = pIstek.KullaniciId);
            bilgi.SetDegisenler(bilgi.SonKayitTarihi = pIstek.SistemTarih);
            // Kayıt Düzenleyen
            bilgi.KayitEdildimi = false;
            if (kayitVarmi)
            {
                // On the update path the first-record user and date are never assigned, so the
                // object carries no new values for them.
                strSql = bilgi.GetUpdate();
                VtIslem.ExecuteNonQuery(strSql);
                bilgi.KayitEdildimi = true;
            }
            if (!kayitVarmi)
            {
                // On the insert path the first-record fields take the same request user and time
                // as the last-change fields, so a new row starts with both pairs equal.
                bilgi.SetDegisenler(bilgi.IlkKayitKullaniciId = pIstek.KullaniciId);
                bilgi.SetDegisenler(bilgi.IlkKayitTarihi = pIstek.SistemTarih);
                strSql = bilgi.GetInsert();
                VtIslem.ExecuteNonQuery(strSql);
                // If ExecuteNonQuery throws, this line is not reached and the exception propagates
                // out of Kayit.
                bilgi.KayitEdildimi = true;
            }
            return bilgi;
        }
        // -----------------------------------------------------------
        // Kayit Sonu --------------------- ---------------------------
        // -----------------------------------------------------------
    }
}
