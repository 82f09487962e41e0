/*
 * Reads and saves the single general-parameter row of REKLAMGENELPARAMETRE, the one with ID 1,
 * through VtIslem. Oku maps that row into a ReklamGenelParametreCL and sets KayitVarmi when the
 * row exists. Kayit calls Oku only to learn whether the row exists. It then copies the caller's
 * values into a fresh object fixed to Id 1, adds audit values taken from the request, and runs
 * either the insert or the update statement that object builds. The only thing passed from Oku to
 * Kayit is that existence flag.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using Reklam.Lib.CLib;
using Reklam.Lib.CInterface;


namespace Reklam.WS.CIslem
{
    public class ReklamGenelParametreCI
    {
        /// <summary>
        /// Returns a fresh object in every case; when the query finds no row, the object keeps its
        /// defaults and KayitVarmi is never set to true.
        /// </summary>
        public ReklamGenelParametreCL Oku()
        {
            ReklamGenelParametreCL cevap = new ReklamGenelParametreCL();

            string Sql = "Select * FROM REKLAMGENELPARAMETRE WHERE ID = 1";

            System.Data.DataTable dt = null;
            dt = VtIslem.ExecuteReader(Sql);

            if (dt.Rows.Count > 0)
            {
                // Every returned row writes into the same object, so if more than one row came
                // back, the last row's values are the ones returned.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cevap.KayitVarmi = true;

                    // Each assignment expression yields the assigned value, and that value is also
                    // handed to SetDegisenler; every column below follows this pattern.
                    cevap.SetDegisenler(cevap.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    cevap.SetDegisenler(cevap.RaporBaslik1 = ObjeDonustur.KentString(dt.Rows[i]["RAPORBASLIK1"]));
                    cevap.SetDegisenler(cevap.RaporBaslik2 = ObjeDonustur.KentString(dt.Rows[i]["RAPORBASLIK2"]));
                    cevap.SetDegisenler(cevap.RaporBaslik3 = ObjeDonustur.KentString(dt.Rows[i]["RAPORBASLIK3"]));
                    cevap.SetDegisenler(cevap.RaporBaslik4 = ObjeDonustur.KentString(dt.Rows[i]["RAPORBASLIK4"]));
                    cevap.SetDegisenler(cevap.HesapNo = ObjeDonustur.KentString(dt.Rows[i]["HESAPNO"]));
                    cevap.SetDegisenler(cevap.Iban = ObjeDonustur.KentString(dt.Rows[i]["IBAN"]));
                    cevap.SetDegisenler(cevap.VergiNo = ObjeDonustur.KentString(dt.Rows[i]["VERGINO"]));
                    cevap.SetDegisenler(cevap.PostaCeki = ObjeDonustur.KentString(dt.Rows[i]["POSTACEKI"]));
                    cevap.SetDegisenler(cevap.Tahakkukiptalmi = ObjeDonustur.KentInt(dt.Rows[i]["TAHAKKUKIPTALMI"]));
                    cevap.SetDegisenler(cevap.VergiKalemiIdDamgaVergisi = ObjeDonustur.KentDbLong(dt.Rows[i]["DAMGAVERGIKALEMIID"]));


                    cevap.SetDegisenler(cevap.DuzenleyenUnvan = ObjeDonustur.KentDbString(dt.Rows[i]["DUZENLEYENUNVAN"]));
                    cevap.SetDegisenler(cevap.Duzenleyen = ObjeDonustur.KentDbString(dt.Rows[i]["DUZENLEYEN"]));
                    cevap.SetDegisenler(cevap.OnaylayanUnvan = ObjeDonustur.KentDbString(dt.Rows[i]["ONAYLAYANUNVAN"]));
                    cevap.SetDegisenler(cevap.Onaylayan = ObjeDonustur.KentDbString(dt.Rows[i]["ONAYLAYAN"]));
                    cevap.SetDegisenler(cevap.BankaAdiSube = ObjeDonustur.KentDbString(dt.Rows[i]["BANKAADISUBE"]));
                    cevap.SetDegisenler(cevap.IletisimBilgileri = ObjeDonustur.KentDbString(dt.Rows[i]["ILETISIMBILGILERI"]));
                    cevap.SetDegisenler(cevap.VadeyeEkGun = ObjeDonustur.KentDbInt(dt.Rows[i]["VADEYEEKGUN"]));
                    cevap.SetDegisenler(cevap.BirimSefiUnvan = ObjeDonustur.KentDbString(dt.Rows[i]["BIRIMSEFIUNVAN"]));
                    cevap.SetDegisenler(cevap.BirimSefi = ObjeDonustur.KentDbString(dt.Rows[i]["BIRIMSEFI"]));

                    cevap.SetDegisenler(cevap.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                    cevap.SetDegisenler(cevap.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    cevap.SetDegisenler(cevap.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    cevap.SetDegisenler(cevap.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    cevap.SetDegisenler(cevap.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    cevap.SetDegisenler(cevap.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));
                }
            }

            return cevap;
        }


        /// <summary>
        /// Kaydeder
        /// </summary>
        public ReklamGenelParametreCL Kayit(ReklamGenelParametreCL paramGenelParametre, ServisIstek paramIstek)
        {
            string Sql = "";
            ReklamGenelParametreCL gelen = new ReklamGenelParametreCL();

            // Only the KayitVarmi flag from this read is used; the object itself is replaced two
            // lines below.
            gelen = Oku();
            bool KayitVarmi = gelen.KayitVarmi;

            gelen = paramGenelParametre;

            // Starting from a new object means only the fields copied below are set; nothing Oku
            // read carries over into the saved object.
            gelen = new ReklamGenelParametreCL();

            // Id is forced to 1 whatever the caller sends, so the row written is always the one
            // Oku reads.
            gelen.SetDegisenler(gelen.Id = 1);
            gelen.SetDegisenler(gelen.RaporBaslik1 = paramGenelParametre.RaporBaslik1);
            gelen.SetDegisenler(gelen.RaporBaslik2 = paramGenelParametre.RaporBaslik2);
            gelen.SetDegisenler(gelen.RaporBaslik3 = paramGenelParametre.RaporBaslik3);
            gelen.SetDegisenler(gelen.RaporBaslik4 = paramGenelParametre.RaporBaslik4);
            gelen.SetDegisenler(gelen.HesapNo = paramGenelParametre.HesapNo);
            gelen.SetDegisenler(gelen.Iban = paramGenelParametre.Iban);
            gelen.SetDegisenler(gelen.VergiNo = paramGenelParametre.VergiNo);
            gelen.SetDegisenler(gelen.PostaCeki = paramGenelParametre.PostaCeki);
            gelen.SetDegisenler(gelen.Tahakkukiptalmi = paramGenelParametre.Tahakkukiptalmi);

            gelen.SetDegisenler(gelen.VergiKalemiIdDamgaVergisi = paramGenelParametre.VergiKalemiIdDamgaVergisi);

            gelen.SetDegisenler(gelen.DuzenleyenUnvan = paramGenelParametre.DuzenleyenUnvan);
            gelen.SetDegisenler(gelen.Duzenleyen = paramGenelParametre.Duzenleyen);
            gelen.SetDegisenler(gelen.OnaylayanUnvan = paramGenelParametre.OnaylayanUnvan);
            gelen.SetDegisenler(gelen.Onaylayan = paramGenelParametre.Onaylayan);
            gelen.SetDegisenler(gelen.BankaAdiSube = paramGenelParametre.BankaAdiSube);
            gelen.SetDegisenler(gelen.IletisimBilgileri = paramGenelParametre.IletisimBilgileri);
            gelen.SetDegisenler(gelen.VadeyeEkGun = paramGenelParametre.VadeyeEkGun);

            gelen.SetDegisenler(gelen.BirimSefiUnvan = paramGenelParametre.BirimSefiUnvan);
            gelen.SetDegisenler(gelen.BirimSefi = paramGenelParametre.BirimSefi);

            gelen.SetDegisenler(gelen.LogIslemNo = paramGenelParametre.LogIslemNo);

            // Link, last-saving user and last-save date come from the request, not from the
            // caller's object, so any values the caller put in those fields are ignored.
            gelen.SetDegisenler(gelen.LinkId = paramIstek.LinkNo);
            gelen.SetDegisenler(gelen.SonKayitKullaniciId = paramIstek.KullaniciId);
            gelen.SetDegisenler(gelen.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));

            // Stays false until a statement has run; if ExecuteNonQuery throws, the exception
            // leaves the method and no object is returned.
            gelen.KayitEdildimi = false;

            // A stamp-tax item id of zero or less passes the column name to SetDegisenlerBosalt,
            // and this must happen before GetInsert or GetUpdate builds the SQL.
            if (gelen.VergiKalemiIdDamgaVergisi <= 0)
                gelen.SetDegisenlerBosalt("DAMGAVERGIKALEMIID");

            //Kayıt
            if (!KayitVarmi)
            {
                // Creation user and date are set only on this insert path; the update path leaves
                // them unset on the object.
                gelen.SetDegisenler(gelen.IlkKayitKullaniciId = paramIstek.KullaniciId);
                gelen.SetDegisenler(gelen.IlkKayitTarihi = paramIstek.SistemTarih);

                Sql = gelen.GetInsert();
                VtIslem.ExecuteNonQuery(Sql);
            }


            //Güncelleme
            if (KayitVarmi)
            {
                // Chosen when Oku found the row with ID 1, so repeated saves keep updating that
                // one row rather than inserting new ones.
                Sql = gelen.GetUpdate();
                VtIslem.ExecuteNonQuery(Sql);
            }

            gelen.KayitEdildimi = true;

            // Returns the newly built object, not the caller's parameter, with Id 1 and the
            // request's audit values filled in.
            return gelen;
        }
    }
}
