/*
 * Reads and saves the BVKBEYANDETAYPARACEZALARI row tied to a declaration id, and lists rows by
 * TUTANAKNO. OkuId maps a row onto a BvkBeyanDetayParaCezalariCL and also loads its CezaMaddesi
 * through SbtCezaMaddesiCI. Kayit calls OkuId only to learn whether a row exists. It then builds a
 * fresh object from the caller's values and request data, and runs either its GetUpdate or its
 * GetInsert SQL through VtIslem.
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
    public class BvkBeyanDetayParaCezalariCI
    {
        public BvkBeyanDetayParaCezalariCL OkuId(long beyanId)
        {
            // This object is returned unchanged when the query finds no row, so callers test
            // KayitVarmi, which is set to true only inside the loop.
            var l = new BvkBeyanDetayParaCezalariCL();

            var sqlText = @"Select * FROM BVKBEYANDETAYPARACEZALARI WHERE BVKBEYANID > 0 AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlText);
            // If several rows share the id, each pass overwrites the same object, so the last row
            // read is the one returned.
            if (dt.Rows.Count > 0)
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    l.KayitVarmi = true;
                    l.SetDegisenler(l.BeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
                    l.SetDegisenler(l.TutanakNo = ObjeDonustur.KentDbString(dt.Rows[i]["TUTANAKNO"]));
                    l.SetDegisenler(l.CezaMaddesiId = ObjeDonustur.KentDbLong(dt.Rows[i]["SBTCEZAMADDESIID"]));
                    // CezaMaddesi comes from a separate lookup on the id just read, which costs
                    // one extra query per row, and it is not passed to SetDegisenler.
                    l.CezaMaddesi = new SbtCezaMaddesiCI().OkuId(l.CezaMaddesiId);
                    
                    l.SetDegisenler(l.EncumenTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ENCUMENTARIHI"]));
                    l.SetDegisenler(l.EncumenNo = ObjeDonustur.KentDbLong(dt.Rows[i]["ENCUMENNO"]));
                    l.SetDegisenler(l.DosyaNo = ObjeDonustur.KentDbString(dt.Rows[i]["DOSYANO"]));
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

        /// <summary>
        /// Saves by BeyanId. A BeyanId of 0 or below returns an object with only SonucAciklama set,
        /// and nothing is read or written.
        /// </summary>
        public BvkBeyanDetayParaCezalariCL Kayit(BvkBeyanDetayParaCezalariCL pIslem, ServisIstek pIstek)
        {
            var l = new BvkBeyanDetayParaCezalariCL();

            if (pIslem.BeyanId <= 0)
            {
                l.SonucAciklama = "Beyan Id tanımlı değil(BvkBeyanDetayParaCezalariCI_Kayit)";
                return l;
            }

            string sqlText = "";

            //Eski kayıt varsa güncelleme işlemi sağlanır.
            l = new BvkBeyanDetayParaCezalariCI().OkuId(pIslem.BeyanId);
            // yeniKayit is true unless OkuId found a row. The loaded object is then dropped, so
            // only the values copied below from pIslem and pIstek are stored, with nothing merged
            // from the old row.
            var yeniKayit = l.KayitVarmi ? false : true;
            l = new BvkBeyanDetayParaCezalariCL();

            l.SetDegisenler(l.BeyanId = pIslem.BeyanId);
            l.SetDegisenler(l.TutanakNo = pIslem.TutanakNo);
            l.SetDegisenler(l.CezaMaddesiId = pIslem.CezaMaddesiId);
            l.SetDegisenler(l.EncumenTarihi = pIslem.EncumenTarihi);
            l.SetDegisenler(l.EncumenNo = pIslem.EncumenNo);
            l.SetDegisenler(l.DosyaNo = pIslem.DosyaNo);
            l.SetDegisenler(l.Matrah = pIslem.Matrah);
            l.SetDegisenler(l.TaksitSayisi = pIslem.TaksitSayisi);
            l.SetDegisenler(l.LogIslemNo = pIslem.LogIslemNo);
            // LinkId and the last-change user and date come from the request, not from pIslem.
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
                // First-record user and date are set only on the insert path, so an update leaves
                // them out of this object.
                l.SetDegisenler(l.IlkKayitKullaniciId = pIstek.KullaniciId);
                l.SetDegisenler(l.IlkKayitTarihi = pIstek.SistemTarih);
                //Yeni Kayıt Aşaması
                sqlText = l.GetInsert();
                VtIslem.ExecuteNonQuery(sqlText);
                l.KayitEdildimi = true;
            }
            #endregion

            return l;
        }

        /// <summary>
        /// Returns the raw rows whose TUTANAKNO equals kodu, limited to a positive BVKBEYANID. An
        /// empty table means no row matched.
        /// </summary>
        public DataTable TutanakNoOkuKey(string kodu)
        {

            var sqlText = @"Select * FROM BVKBEYANDETAYPARACEZALARI WHERE BVKBEYANID> 0  AND TUTANAKNO = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sqlText);

            return dt;

        }

    }
}
