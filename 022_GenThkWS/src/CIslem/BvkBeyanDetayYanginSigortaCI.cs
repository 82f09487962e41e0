/*
 * Loads and saves the BVKBEYANDETAYYANGINSIGORTA row keyed by a declaration id. OkuId maps the
 * row's DONEM, MATRAH, TAKSITSAYISI and audit columns onto a BvkBeyanDetayYanginSigortaCL. Kayit
 * uses OkuId only as an existence check, then runs the new object's GetUpdate or GetInsert SQL
 * through VtIslem.
 */
#region
using System.Data;
using Oracle.DataAccess.Client;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.WS.CIslem;
using GenThk.Lib.CLib;
#endregion
namespace GenThk.WS.CIslem
{
    public class BvkBeyanDetayYanginSigortaCI
    {
        public BvkBeyanDetayYanginSigortaCL OkuId(long beyanId)
        {
            var l = new BvkBeyanDetayYanginSigortaCL();

            var sqlText = @"Select * FROM BVKBEYANDETAYYANGINSIGORTA WHERE BVKBEYANID > 0 AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
            DataTable dt = null;

            // If more than one row matches, the loop overwrites the same object and the last row
            // read is returned. If none matches, KayitVarmi is never set to true.
            dt = VtIslem.ExecuteReader(sqlText);
            if (dt.Rows.Count > 0)
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    l.KayitVarmi = true;
                    l.SetDegisenler(l.BeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
                    l.SetDegisenler(l.Donem = ObjeDonustur.KentDbString(dt.Rows[i]["DONEM"]));
                    l.SetDegisenler(l.Matrah = ObjeDonustur.KentDbDecimal(dt.Rows[i]["MATRAH"]));
                    l.SetDegisenler(l.TaksitSayisi = ObjeDonustur.KentDbInt(dt.Rows[i]["TAKSITSAYISI"]));
                    l.SetDegisenler(l.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    l.SetDegisenler(l.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    l.SetDegisenler(l.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    l.SetDegisenler(l.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    l.SetDegisenler(l.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    l.SetDegisenler(l.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }

            return l;
        }

        public BvkBeyanDetayYanginSigortaCL Kayit(BvkBeyanDetayYanginSigortaCL pIslem, ServisIstek pIstek)
        {
            var l = new BvkBeyanDetayYanginSigortaCL();

            // A BeyanId of 0 or below stops here with only SonucAciklama set, and no query runs.
            if (pIslem.BeyanId <= 0)
            {
                l.SonucAciklama = "Beyan Id tanımlı değil(BvkBeyanDetayYanginSigortaCI_Kayit)";
                return l;
            }

            string sqlText = "";

            //Eski kayıt varsa güncelleme işlemi sağlanır.
            l = new BvkBeyanDetayYanginSigortaCI().OkuId(pIslem.BeyanId);
            // The object read here only drives the update-or-insert choice. A fresh object
            // replaces it, so fields absent from pIslem are not carried over from the stored row.
            var yeniKayit = l.KayitVarmi ? false : true;
            l = new BvkBeyanDetayYanginSigortaCL();

            l.SetDegisenler(l.BeyanId = pIslem.BeyanId);
            l.SetDegisenler(l.Donem = pIslem.Donem);
            l.SetDegisenler(l.Matrah = pIslem.Matrah);
            l.SetDegisenler(l.TaksitSayisi = pIslem.TaksitSayisi);
            l.SetDegisenler(l.LogIslemNo = pIslem.LogIslemNo);
            l.SetDegisenler(l.LinkId = pIstek.LinkNo);
            l.SetDegisenler(l.SonKayitKullaniciId = pIstek.KullaniciId);
            l.SetDegisenler(l.SonKayitTarihi = pIstek.SistemTarih);

            l.KayitEdildimi = false;
            #region DB Kaydet

            if (!yeniKayit)
            {
                //Eski Kayıt Aşaması
                sqlText = l.GetUpdate();

                VtIslem.ExecuteNonQuery(sqlText);
                l.KayitEdildimi = true;
            }

            if (yeniKayit)
            {
                // Only the insert path records the first-record user and date. For an existing row
                // they stay out of this object.
                l.SetDegisenler(l.IlkKayitKullaniciId = pIstek.KullaniciId);
                l.SetDegisenler(l.IlkKayitTarihi = pIstek.SistemTarih);
                //Yeni Kayıt Aşaması
                sqlText = l.GetInsert();

                VtIslem.ExecuteNonQuery(sqlText);
                // The two blocks are exclusive, so exactly one statement runs. KayitEdildimi is
                // true on every normal return past the BeyanId guard, and an exception from
                // ExecuteNonQuery leaves the method without a result.
                l.KayitEdildimi = true;
            }
            #endregion

            return l;
        }
    }

}
