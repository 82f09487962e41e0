/*
 * Reads and saves the single electricity detail row that belongs to one beyan id in
 * BVKBEYANDETAYYATLIMANELK. OkuId fills a BvkBeyanDetayYatLimanElektrikCL from the row, and sets
 * KayitVarmi when a row exists. Kayit uses that flag to choose its path: it runs an UPDATE when
 * the row exists and an INSERT when it does not. The SQL text for both paths comes from the
 * object's GetUpdate and GetInsert. The link id, user id and system date for the write come from
 * the ServisIstek request.
 */
namespace GenThk.WS.CIslem
{
    using BelmeRo.Lib.CIstek;
    using BelmeRo.Lib.Vt;
    using BelmeRo.WS.Vt;
    using GenThk.Lib.CLib;
    using Kent.Common;
    using System.Data;

    public class BvkBeyanDetayYatLimanElektrikCI
    {
        /// <summary>
        /// Returns a new, empty object with KayitVarmi false when no row matches. Each matching row
        /// overwrites the same fields, so the values that remain are those of the last row read.
        /// </summary>
        public BvkBeyanDetayYatLimanElektrikCL OkuId(long beyanId)
        {
            BvkBeyanDetayYatLimanElektrikCL Okunan = new BvkBeyanDetayYatLimanElektrikCL();
            string Sql = null;
            // The id is matched with both "> 0" and equality, so a beyanId of zero or below never
            // finds a row.
            Sql = "Select * FROM BVKBEYANDETAYYATLIMANELK WHERE BVKBEYANID > 0";
            Sql += " AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
            DataTable Dt = null;
            Dt = VtIslem.ExecuteReader(Sql);

            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    Okunan.KayitVarmi = true;
                    // Each field is assigned inside the SetDegisenler call, so the value read from
                    // the row is set and passed on in a single expression.
                    Okunan.SetDegisenler(Okunan.BeyanId = ObjeDonustur.KentDbLong(Dt.Rows[i]["BVKBEYANID"]));
                    Okunan.SetDegisenler(Okunan.TahakkukTarihi = ObjeDonustur.KentDbDate(Dt.Rows[i]["TAHAKKUKTARIHI"]));
                    Okunan.SetDegisenler(Okunan.AsilEvrakTarihi = ObjeDonustur.KentDbDate(Dt.Rows[i]["ASILEVRAKTARIHI"]));
                    Okunan.SetDegisenler(Okunan.IlkEndex = ObjeDonustur.KentDbLong(Dt.Rows[i]["ILKENDEX"]));
                    Okunan.SetDegisenler(Okunan.SonEndex = ObjeDonustur.KentDbLong(Dt.Rows[i]["SONENDEX"]));
                    Okunan.SetDegisenler(Okunan.Sarfiyat = ObjeDonustur.KentDbLong(Dt.Rows[i]["SARFIYAT"]));
                    Okunan.SetDegisenler(Okunan.BirimUcreti= ObjeDonustur.KentDbDecimal(Dt.Rows[i]["BIRIMUCRETI"]));
                    Okunan.SetDegisenler(Okunan.Tutar = ObjeDonustur.KentDbDecimal(Dt.Rows[i]["TUTAR"]));
                    Okunan.SetDegisenler(Okunan.TaksitSayisi = ObjeDonustur.KentDbInt(Dt.Rows[i]["TAKSITSAYISI"]));
                    Okunan.SetDegisenler(Okunan.LogIslemNo = ObjeDonustur.KentDbString(Dt.Rows[i]["LOGSILEMNO"]));

                    Okunan.SetDegisenler(Okunan.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(Dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    Okunan.SetDegisenler(Okunan.SonKayitKullaniciId = ObjeDonustur.KentDbLong(Dt.Rows[i]["SONKAYITKULLANICIID"]));
                    Okunan.SetDegisenler(Okunan.IlkKayitTarihi = ObjeDonustur.KentDbDate(Dt.Rows[i]["ILKKAYITTARIHI"]));
                    Okunan.SetDegisenler(Okunan.SonKayitTarihi = ObjeDonustur.KentDbDate(Dt.Rows[i]["SONKAYITTARIHI"]));
                    Okunan.SetDegisenler(Okunan.LinkId = ObjeDonustur.KentDbLong(Dt.Rows[i]["LINKID"]));
                }
            }

            return Okunan;
        }

        /// <summary>
        /// Inserts or updates the row for pIslem.BeyanId. The return value carries the result in
        /// KayitEdildimi or in SonucAciklama.
        /// </summary>
        public BvkBeyanDetayYatLimanElektrikCL Kayit(BvkBeyanDetayYatLimanElektrikCL pIslem, ServisIstek pIstek)
        {
            BvkBeyanDetayYatLimanElektrikCL Donen = new BvkBeyanDetayYatLimanElektrikCL();

            // With no valid beyan id, the method returns the message in SonucAciklama and runs no
            // SQL.
            if (pIslem.BeyanId <= 0)
            {
                Donen.SonucAciklama = "Beyan Id tanımlı değil(BvkBeyanDetayYatLimaniElektrikCI_Kayit)";
                return Donen;
            }

            string SqlKomut = "";

            // Only the existence flag is kept from this read. For example, if BeyanId 57 already
            // has a row, varmi is true and the update path runs.
            Donen = new BvkBeyanDetayYatLimanElektrikCI().OkuId(pIslem.BeyanId);
            bool varmi = Donen.KayitVarmi;

            // A fresh object replaces the one that was read, so the write is built only from
            // pIslem and pIstek.
            Donen = new BvkBeyanDetayYatLimanElektrikCL();

            Donen.SetDegisenler(Donen.BeyanId = pIslem.BeyanId);
            Donen.SetDegisenler(Donen.TahakkukTarihi= pIslem.TahakkukTarihi);
            Donen.SetDegisenler(Donen.AsilEvrakTarihi = pIslem.AsilEvrakTarihi);

            Donen.SetDegisenler(Donen.IlkEndex = pIslem.IlkEndex);
            Donen.SetDegisenler(Donen.SonEndex = pIslem.SonEndex);
            Donen.SetDegisenler(Donen.Sarfiyat = pIslem.Sarfiyat);
            Donen.SetDegisenler(Donen.BirimUcreti = pIslem.BirimUcreti);
            Donen.SetDegisenler(Donen.Tutar = pIslem.Tutar);

            Donen.SetDegisenler(Donen.TaksitSayisi = pIslem.TaksitSayisi);
            Donen.SetDegisenler(Donen.LogIslemNo = pIslem.LogIslemNo);

            // The link id and the last-change user and date always come from the request, not from
            // pIslem.
            Donen.SetDegisenler(Donen.LinkId = pIstek.LinkNo);
            Donen.SetDegisenler(Donen.SonKayitKullaniciId = pIstek.KullaniciId);
            Donen.SetDegisenler(Donen.SonKayitTarihi = pIstek.SistemTarih);

            // The flag turns true only after ExecuteNonQuery returns. If that call throws, the
            // exception leaves this method.
            Donen.KayitEdildimi = false;

            if (varmi == true)
            {
                SqlKomut = Donen.GetUpdate();

                VtIslem.ExecuteNonQuery(SqlKomut);
                Donen.KayitEdildimi = true;
            }

            if (varmi == false)
            {
                // The first-record user and date are assigned only on the insert path. On the
                // update path they are never set on Donen.
                Donen.SetDegisenler(Donen.IlkKayitKullaniciId = pIstek.KullaniciId);
                Donen.SetDegisenler(Donen.IlkKayitTarihi = pIstek.SistemTarih);

                SqlKomut = Donen.GetInsert();

                VtIslem.ExecuteNonQuery(SqlKomut);
                Donen.KayitEdildimi = true;
            }

            return Donen;
        }
    }
}
