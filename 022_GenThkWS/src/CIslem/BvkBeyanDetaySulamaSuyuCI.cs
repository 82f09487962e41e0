/*
 * Reads and saves the irrigation-water detail of a declaration, stored as one row in
 * BVKBEYANDETAYSULAMA and keyed by BVKBEYANID. OkuId fills a BvkBeyanDetaySulamaSuyuCL from that
 * row and sets KayitVarmi. Kayit uses that flag to run either the GetUpdate or the GetInsert SQL
 * on a freshly built object. The type, staff and channel ids are read from SULAMAISTURUID,
 * SULAMAPERSONELID and SULAMAKANALID, whose names differ from the property names.
 */
using System.Data;
using GenThk.Lib.CLib;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

namespace GenThk.WS.CIslem
{
    public class BvkBeyanDetaySulamaSuyuCI
    {
        /// <summary>
        /// An id of zero or below, or an id with no row, yields an empty object whose KayitVarmi
        /// was never set true.
        /// </summary>
        public BvkBeyanDetaySulamaSuyuCL OkuId(long beyanId)
        {
            BvkBeyanDetaySulamaSuyuCL bilgi = new BvkBeyanDetaySulamaSuyuCL();
            string strsql = "Select * FROM BVKBEYANDETAYSULAMA WHERE BVKBEYANID > 0 AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
            DataTable tablo = null;
            tablo = VtIslem.ExecuteReader(strsql);
            if (tablo.Rows.Count > 0)
            {
                // With more than one matching row, the last row read supplies every field.
                for (int i = 0; i < tablo.Rows.Count; i++)
                {
                    bilgi.KayitVarmi = true;
                    bilgi.SetDegisenler(bilgi.BeyanId = Kent.Common.ObjeDonustur.KentDbLong(tablo.Rows[i]["BVKBEYANID"]));
                    // IslemTuruId, PersonId and KanalId are read from columns whose names do not
                    // match the properties, so keep this mapping in step with the column names.
                    bilgi.SetDegisenler(bilgi.IslemTuruId = Kent.Common.ObjeDonustur.KentDbLong(tablo.Rows[i]["SULAMAISTURUID"]));
                    bilgi.SetDegisenler(bilgi.PersonId = Kent.Common.ObjeDonustur.KentDbLong(tablo.Rows[i]["SULAMAPERSONELID"]));
                    bilgi.SetDegisenler(bilgi.KanalId = Kent.Common.ObjeDonustur.KentDbLong(tablo.Rows[i]["SULAMAKANALID"]));
                    bilgi.SetDegisenler(bilgi.Mevki = Kent.Common.ObjeDonustur.KentDbString(tablo.Rows[i]["MEVKI"]));
                    // The duration is held as separate hour and minute values rather than as a
                    // single total.
                    bilgi.SetDegisenler(bilgi.Saat = Kent.Common.ObjeDonustur.KentDbLong(tablo.Rows[i]["SAAT"]));
                    bilgi.SetDegisenler(bilgi.Dakika = Kent.Common.ObjeDonustur.KentDbLong(tablo.Rows[i]["DAKIKA"]));
                    bilgi.SetDegisenler(bilgi.Matrah = Kent.Common.ObjeDonustur.KentDbDecimal(tablo.Rows[i]["MATRAH"]));
                    bilgi.SetDegisenler(bilgi.Toplam = Kent.Common.ObjeDonustur.KentDbDecimal(tablo.Rows[i]["TOPLAM"]));
                    bilgi.SetDegisenler(bilgi.TaksitSayisi = Kent.Common.ObjeDonustur.KentDbInt(tablo.Rows[i]["TAKSITSAYISI"]));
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
        public BvkBeyanDetaySulamaSuyuCL Kayit(BvkBeyanDetaySulamaSuyuCL pIslem, ServisIstek pIstek)
        {
            // Returns the object that was written, or an object carrying only SonucAciklama when
            // BeyanId is zero or below.
            BvkBeyanDetaySulamaSuyuCL bilgi = new BvkBeyanDetaySulamaSuyuCL();
            if (pIslem.BeyanId <= 0)
            {
                bilgi.SonucAciklama = "Beyan Id tanımlı değil(BvkBeyanDetayOtobusBiletCI_Kayit)";
                return bilgi;
            }
            string strSql = "";
            // Only KayitVarmi is used from this read; the object is replaced on the next line so
            // the stored values are not written back.
            bilgi = OkuId(pIslem.BeyanId);
            bool kayitVarmi = bilgi.KayitVarmi;
            bilgi = new BvkBeyanDetaySulamaSuyuCL();
            bilgi.SetDegisenler(bilgi.BeyanId = pIslem.BeyanId);
            // Values are copied from pIslem as they are, without the KentDb conversions that the
            // parking detail applies.
            bilgi.SetDegisenler(bilgi.IslemTuruId = pIslem.IslemTuruId);
            bilgi.SetDegisenler(bilgi.PersonId = pIslem.PersonId);
            bilgi.SetDegisenler(bilgi.KanalId = pIslem.KanalId);
            bilgi.SetDegisenler(bilgi.Mevki = pIslem.Mevki);
            bilgi.SetDegisenler(bilgi.Saat = pIslem.Saat);
            bilgi.SetDegisenler(bilgi.Dakika = pIslem.Dakika);
            bilgi.SetDegisenler(bilgi.Matrah = pIslem.Matrah);
            bilgi.SetDegisenler(bilgi.Toplam = pIslem.Toplam);
            bilgi.SetDegisenler(bilgi.TaksitSayisi = pIslem.TaksitSayisi);
            bilgi.SetDegisenler(bilgi.LogIslemNo = pIslem.LogIslemNo);
            // Link No
            bilgi.SetDegisenler(bilgi.LinkId = pIstek.LinkNo);
            // The last-change user and time always come from pIstek.
            bilgi.SetDegisenler(bilgi.SonKayitKullaniciId = pIstek.KullaniciId);
            bilgi.SetDegisenler(bilgi.SonKayitTarihi = pIstek.SistemTarih);
            // Kayıt Düzenleyen
            bilgi.KayitEdildimi = false;
            if (kayitVarmi)
            {
                // On update, the first-record user and date stay unassigned on the object.
                strSql = bilgi.GetUpdate();
                VtIslem.ExecuteNonQuery(strSql);
                bilgi.KayitEdildimi = true;
            }
            if (!kayitVarmi)
            {
                // A new row gets the request user and time as both its first-record and its
                // last-change values.
                bilgi.SetDegisenler(bilgi.IlkKayitKullaniciId = pIstek.KullaniciId);
                bilgi.SetDegisenler(bilgi.IlkKayitTarihi = pIstek.SistemTarih);
                strSql = bilgi.GetInsert();
                VtIslem.ExecuteNonQuery(strSql);
                bilgi.KayitEdildimi = true;
            }
            return bilgi;
        }
        // -----------------------------------------------------------
        // Kayit Sonu --------------------- ---------------------------
        // -----------------------------------------------------------
    }
}
