/*
 * Reads and saves the rental detail row tied to one beyan id in BVKBEYANDETAYYATLIMANKIRA. OkuId
 * maps the row, including Carpan, Bolen and Matrah, into a BvkBeyanDetayYatLimanKiraCL. Kayit
 * calls OkuId first and uses KayitVarmi to decide between the SQL from GetUpdate and the SQL from
 * GetInsert. The audit and link fields for the write come from ServisIstek.
 */
namespace GenThk.WS.CIslem
{
    using BelmeRo.Lib.Vt;
    using BelmeRo.WS.Vt;
    using GenThk.Lib.CLib;
    using Kent.Common;
    using System.Data;
    using BelmeRo.Lib.CIstek;


    public class BvkBeyanDetayYatLimanKiraCI
    {
        /// <summary>
        /// When no row matches, the method returns an empty object with KayitVarmi false. If
        /// several rows match, the fields end up holding the values of the last row.
        /// </summary>
        public BvkBeyanDetayYatLimanKiraCL OkuId(long beyanId)
        {
            BvkBeyanDetayYatLimanKiraCL Okunan = new BvkBeyanDetayYatLimanKiraCL();
            string Sql = null;
            // Because the filter needs BVKBEYANID > 0, a beyanId of zero or below always yields
            // the empty object.
            Sql = "Select * FROM BVKBEYANDETAYYATLIMANKIRA WHERE BVKBEYANID > 0";
            Sql += " AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
            DataTable Dt = null;
            Dt = VtIslem.ExecuteReader(Sql);

            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    Okunan.KayitVarmi = true;
                    Okunan.SetDegisenler(Okunan.BeyanId = ObjeDonustur.KentDbLong(Dt.Rows[i]["BVKBEYANID"]));
                    Okunan.SetDegisenler(Okunan.TahakkukTarihi = ObjeDonustur.KentDbDate(Dt.Rows[i]["TAHAKKUKTARIHI"]));
                    Okunan.SetDegisenler(Okunan.Tutar = ObjeDonustur.KentDbDecimal(Dt.Rows[i]["TUTAR"]));
                    // Carpan and Bolen are read as whole numbers, while Matrah and Tutar are read
                    // as decimals.
                    Okunan.SetDegisenler(Okunan.Carpan = ObjeDonustur.KentDbLong(Dt.Rows[i]["CARPAN"]));
                    Okunan.SetDegisenler(Okunan.Bolen = ObjeDonustur.KentDbLong(Dt.Rows[i]["BOLEN"]));
                    Okunan.SetDegisenler(Okunan.Matrah = ObjeDonustur.KentDbDecimal(Dt.Rows[i]["MATRAH"]));
                    Okunan.SetDegisenler(Okunan.TaksitSayisi = ObjeDonustur.KentDbInt(Dt.Rows[i]["TAKSITSAYISI"]));
                    Okunan.SetDegisenler(Okunan.LogIslemNo = ObjeDonustur.KentDbString(Dt.Rows[i]["LOGISLEMNO"]));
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
        /// Saves pIslem as the rental detail of its beyan. Success shows in KayitEdildimi, and a
        /// rejected input shows in SonucAciklama.
        /// </summary>
        public BvkBeyanDetayYatLimanKiraCL Kayit(BvkBeyanDetayYatLimanKiraCL pIslem, ServisIstek pIstek)
        {
            BvkBeyanDetayYatLimanKiraCL Donen = new BvkBeyanDetayYatLimanKiraCL();

            // A missing beyan id stops the method before any database access.
            if (pIslem.BeyanId <= 0)
            {
                Donen.SonucAciklama = "Beyan Id tanımlı değil(BvkBeyanDetayYatLimaniKiraCI_Kayit)";
                return Donen;
            }

            string SqlKomut = "";

            // The read only decides between update and insert; the values it returns are thrown
            // away below.
            Donen = new BvkBeyanDetayYatLimanKiraCI().OkuId(pIslem.BeyanId);
            bool varmi = Donen.KayitVarmi;

            // A new object is built so that no stored column value leaks into the SQL that gets
            // written.
            Donen = new BvkBeyanDetayYatLimanKiraCL();

            Donen.SetDegisenler(Donen.BeyanId = pIslem.BeyanId);
            Donen.SetDegisenler(Donen.TahakkukTarihi = pIslem.TahakkukTarihi);
            // Tutar, Carpan, Bolen and Matrah are copied as given; none of them is recalculated
            // here.
            Donen.SetDegisenler(Donen.Tutar = pIslem.Tutar); 
            Donen.SetDegisenler(Donen.Carpan = pIslem.Carpan);
            Donen.SetDegisenler(Donen.Bolen = pIslem.Bolen);
            Donen.SetDegisenler(Donen.Matrah = pIslem.Matrah);
            Donen.SetDegisenler(Donen.TaksitSayisi = pIslem.TaksitSayisi);
            Donen.SetDegisenler(Donen.LogIslemNo = pIslem.LogIslemNo);
            Donen.SetDegisenler(Donen.LinkId = pIstek.LinkNo);
            Donen.SetDegisenler(Donen.SonKayitKullaniciId = pIstek.KullaniciId);
            // The last-change user and date are set on both paths from the request's user and
            // system date.
            Donen.SetDegisenler(Donen.SonKayitTarihi = pIstek.SistemTarih);

            Donen.KayitEdildimi = false;

            // Exactly one of the two blocks below runs, since varmi is either true or false.
            if (varmi == true)
            {
                SqlKomut = Donen.GetUpdate();

                VtIslem.ExecuteNonQuery(SqlKomut);
                Donen.KayitEdildimi = true;
            }

            if (varmi == false)
            {
                // The first-record fields are filled only for a new row, so an update never
                // assigns them.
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
