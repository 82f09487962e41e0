/*
 * Reads and saves the one detail row of table BVKBEYANDETAYREKLAM that belongs to a beyan, keyed
 * by BVKBEYANID. OkuId turns the matching row into a BvkBeyanDetayReklamCL. Kayit calls OkuId
 * first to choose between an update and an insert. Both methods run SQL text built with
 * SqlKolonEkle through VtIslem, and Kayit takes the user, link and system date from the
 * ServisIstek for the audit columns.
 */
using Kent.Common;
using Reklam.Lib.CLib;

namespace Reklam.WS.CIslem
{
    /// <summary>
    /// BvkBeyanDetayReklamCI
    /// </summary>	
    public class BvkBeyanDetayReklamCI
    {
        /// <summary>
        /// Reklam.WS - OkuId
        /// </summary>
        /// <param name="beyanId"> beyanId - long </param>
        public BvkBeyanDetayReklamCL OkuId(long beyanId)
        {
            // This object is returned as it is when no row matches, so a caller gets a new,
            // unfilled object rather than null.
            BvkBeyanDetayReklamCL pIslem = new BvkBeyanDetayReklamCL();
            // The extra BVKBEYANID > 0 filter means an id of 0 or below matches nothing, so
            // OkuId(0) returns the empty object.
            string sqlSt = "Select * " +
                    "FROM BVKBEYANDETAYREKLAM " +
                    "WHERE BVKBEYANID > 0 " +
                    "AND " +
                    "BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(beyanId);

            System.Data.DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlSt);
            if (dt.Rows.Count > 0)
            {
                // Every matching row is copied onto the same object, so if several rows share the
                // id the last one read wins. KayitVarmi is set only inside this loop, so it
                // changes only when at least one row came back.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    pIslem.KayitVarmi = true;
                    // Each property is assigned inside the call, and SetDegisenler receives the
                    // value that was just assigned.
                    pIslem.SetDegisenler(pIslem.BeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
                    pIslem.SetDegisenler(pIslem.UygunlukBelgesiTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["UYGUNLUKBELGESITARIHI"]));
                    pIslem.SetDegisenler(pIslem.UygunlukBelgesiNo = ObjeDonustur.KentDbLong(dt.Rows[i]["UYGUNLUKBELGESINO"]));
                    pIslem.SetDegisenler(pIslem.TutanakTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["TUTANAKTARIHI"]));
                    pIslem.SetDegisenler(pIslem.TutanakNo = ObjeDonustur.KentDbLong(dt.Rows[i]["TUTANAKNO"]));
                    pIslem.SetDegisenler(pIslem.BeyanYerindeKontrolEdildimi = ObjeDonustur.KentDbInt(dt.Rows[i]["BEYANYERINDEKONTROLEDILDIMI"]));
                    pIslem.SetDegisenler(pIslem.YerindeKontrolTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["YERINDEKONTROLTARIHI"]));
                    pIslem.SetDegisenler(pIslem.YerindeKontrolAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["YERINDEKONTROLACIKLAMA"]));
                    pIslem.SetDegisenler(pIslem.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    pIslem.SetDegisenler(pIslem.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    pIslem.SetDegisenler(pIslem.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    pIslem.SetDegisenler(pIslem.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    pIslem.SetDegisenler(pIslem.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    pIslem.SetDegisenler(pIslem.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }

            return pIslem;
        }

        /// <summary>
        /// Reklam.WS - Kayit
        /// </summary>
        /// <param name="pIslem"> Islem - BvkBeyanDetayReklamCL </param>
        /// <param name="pIstek"> Islem - ServisIstek </param>
        public BvkBeyanDetayReklamCL Kayit(BvkBeyanDetayReklamCL pIslem, BelmeRo.Lib.CIstek.ServisIstek pIstek)
        {
            BvkBeyanDetayReklamCL pReturn = new BvkBeyanDetayReklamCL();
            // A BeyanId of 0 or less stops here with only SonucAciklama filled. Nothing is read or
            // written.
            if (!(pIslem.BeyanId > 0))
            {
                pReturn.SonucAciklama = "Beyan Id tanımlı değil(BvkBeyanDetayReklamCI_Kayit)";
                return pReturn;
            }

            string sqlSt;

            BvkBeyanDetayReklamCI BvkBeyanDetayReklamCI = new BvkBeyanDetayReklamCI();
            // kayitvarmi is true only when the read filled BeyanId with a positive value, that is,
            // when a row with this id exists. Otherwise the insert path is taken.
            pReturn = BvkBeyanDetayReklamCI.OkuId(pIslem.BeyanId);
            bool kayitvarmi = pReturn.BeyanId > 0;

            // The object read by OkuId is dropped. A fresh one receives only the caller's values
            // and the request's audit values, so nothing read from the table is copied onto the
            // object that builds the statement.
            pReturn = new BvkBeyanDetayReklamCL();
            pReturn.SetDegisenler(pReturn.BeyanId = pIslem.BeyanId);
            pReturn.SetDegisenler(pReturn.UygunlukBelgesiTarihi = pIslem.UygunlukBelgesiTarihi);
            pReturn.SetDegisenler(pReturn.UygunlukBelgesiNo = pIslem.UygunlukBelgesiNo);
            pReturn.SetDegisenler(pReturn.TutanakTarihi = pIslem.TutanakTarihi);
            pReturn.SetDegisenler(pReturn.TutanakNo = pIslem.TutanakNo);
            pReturn.SetDegisenler(pReturn.BeyanYerindeKontrolEdildimi = pIslem.BeyanYerindeKontrolEdildimi);
            pReturn.SetDegisenler(pReturn.YerindeKontrolTarihi = pIslem.YerindeKontrolTarihi);
            pReturn.SetDegisenler(pReturn.YerindeKontrolAciklama = pIslem.YerindeKontrolAciklama);
            pReturn.SetDegisenler(pReturn.LogIslemNo = pIslem.LogIslemNo);
            // LinkId and the last-change user and date come from the request, not from pIslem, so
            // any values pIslem holds in those properties are ignored.
            pReturn.SetDegisenler(pReturn.LinkId = pIstek.LinkNo);
            pReturn.SetDegisenler(pReturn.SonKayitKullaniciId = pIstek.KullaniciId);
            pReturn.SetDegisenler(pReturn.SonKayitTarihi = pIstek.SistemTarih);

            pReturn.KayitEdildimi = false;
            // Both checks test the same flag, so exactly one of the update or the insert runs.
            if (kayitvarmi)
            {
                //update
                sqlSt = pReturn.GetUpdate();
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sqlSt);
                pReturn.KayitEdildimi = true;
            }
            if (!kayitvarmi)
            {
                //insert

                pReturn.SetDegisenler(pReturn.IlkKayitKullaniciId = pIstek.KullaniciId);
                pReturn.SetDegisenler(pReturn.IlkKayitTarihi = pIstek.SistemTarih);
                sqlSt = pReturn.GetInsert();
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sqlSt);
                // KayitEdildimi becomes true only after ExecuteNonQuery returns. The caller gets
                // back pReturn, not its own pIslem.
                pReturn.KayitEdildimi = true;
            }

            return pReturn;
        }
    }
}
