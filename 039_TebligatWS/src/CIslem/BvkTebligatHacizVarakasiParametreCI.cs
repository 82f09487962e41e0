/*
 * Reads and saves the single settings row, ID 1, of the BVKTEBHACIZPARAMETRE table. Oku runs a
 * select and copies each column into a BvkTebligatHacizVarakasiParametreCL. It also loads the tax
 * item and region objects by their ids. Kayit calls Oku only to learn whether that row exists. It
 * then builds a new object from the caller's values plus the request's user, link and system date,
 * and runs the insert or update SQL that the object generates.
 */
using BelmeRo.WS.Vt;
using Kent.Common;
using SabitTanitimlar.WS.CIslem;
using System.Data;
using System.Data.SqlClient;
using Tebligat.Lib.CLib;

namespace Tebligat.WS.CIslem
{
    public class BvkTebligatHacizVarakasiParametreCI
    {
        /// <summary>
        /// The returned object's KayitVarmi tells the caller whether row 1 was found. When the
        /// select returns no rows, only KayitVarmi is set (to false) and every other field keeps
        /// its default.
        /// </summary>
        public BvkTebligatHacizVarakasiParametreCL Oku()
        {
            BvkTebligatHacizVarakasiParametreCL paramGenelParametre = new BvkTebligatHacizVarakasiParametreCL();

            // The id is fixed at 1, the same id that Kayit writes, so the settings live in one
            // row.
            string sqlSelect = "Select * FROM BVKTEBHACIZPARAMETRE WHERE ID = 1";
            DataTable dttGenelParametre = null;

            paramGenelParametre.KayitVarmi = false;

            dttGenelParametre = VtIslem.ExecuteReader(sqlSelect);

            if (dttGenelParametre.Rows.Count > 0)
            {
                // Each row found overwrites the same object, so if several rows came back the last
                // one's values would remain.
                for (int i = 0; i < dttGenelParametre.Rows.Count; i++)
                {
                    paramGenelParametre.KayitVarmi = true;
                    paramGenelParametre.SetDegisenler(paramGenelParametre.Id = ObjeDonustur.KentLong(dttGenelParametre.Rows[i]["ID"]));
                    paramGenelParametre.SetDegisenler(paramGenelParametre.GenelAciklama = ObjeDonustur.KentDbString(dttGenelParametre.Rows[i]["GENELACIKLAMA"]));
                    paramGenelParametre.SetDegisenler(paramGenelParametre.IletisimBilgileri = ObjeDonustur.KentDbString(dttGenelParametre.Rows[i]["ILETISIMBILGILERI"]));
                    paramGenelParametre.SetDegisenler(paramGenelParametre.SbtVergiKalemiId = ObjeDonustur.KentLong(dttGenelParametre.Rows[i]["SBTVERGIKALEMIID"]));
                    // VergiKalemi and Bolge are filled by a separate lookup per id. They are
                    // assigned directly, without SetDegisenler, unlike the column fields around
                    // them.
                    paramGenelParametre.VergiKalemi = new SbtVergiKalemiCI().OkuId(paramGenelParametre.SbtVergiKalemiId);
                    paramGenelParametre.SetDegisenler(paramGenelParametre.SbtBolgeId = ObjeDonustur.KentLong(dttGenelParametre.Rows[i]["SBTBOLGEID"]));
                    paramGenelParametre.Bolge = new SbtBolgeCI().OkuId(paramGenelParametre.SbtBolgeId);
                    // ID, the two lookup ids and ONAYLITAHSILAT go through KentLong/KentInt, while
                    // the text and audit columns use the KentDb converters.
                    paramGenelParametre.SetDegisenler(paramGenelParametre.OnayliTahsilat = ObjeDonustur.KentInt(dttGenelParametre.Rows[i]["ONAYLITAHSILAT"]));
                    paramGenelParametre.SetDegisenler(paramGenelParametre.LogIslemNo = ObjeDonustur.KentDbString(dttGenelParametre.Rows[i]["LOGISLEMNO"]));
                    paramGenelParametre.SetDegisenler(paramGenelParametre.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dttGenelParametre.Rows[i]["ILKKAYITKULLANICIID"]));
                    paramGenelParametre.SetDegisenler(paramGenelParametre.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dttGenelParametre.Rows[i]["SONKAYITKULLANICIID"]));
                    paramGenelParametre.SetDegisenler(paramGenelParametre.IlkKayitTarihi = ObjeDonustur.KentDbDate(dttGenelParametre.Rows[i]["ILKKAYITTARIHI"]));
                    paramGenelParametre.SetDegisenler(paramGenelParametre.SonKayitTarihi = ObjeDonustur.KentDbDate(dttGenelParametre.Rows[i]["SONKAYITTARIHI"]));
                    paramGenelParametre.SetDegisenler(paramGenelParametre.LinkId = ObjeDonustur.KentDbLong(dttGenelParametre.Rows[i]["LINKID"]));
                }
            }

            return paramGenelParametre;
        }

        /// <summary>
        /// Saves the caller's settings as row 1 and returns the object that was written. That
        /// object holds only the fields assigned here, so VergiKalemi and Bolge are not filled.
        /// </summary>
        public BvkTebligatHacizVarakasiParametreCL Kayit(BvkTebligatHacizVarakasiParametreCL paramGenelParametre, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string sqlInt = "";

            BvkTebligatHacizVarakasiParametreCL kntGenelParametre = new BvkTebligatHacizVarakasiParametreCL();

            // Kaydı Oku
            kntGenelParametre = Oku();
            // Oku's result is used only for KayitVarmi. The object is then replaced, so none of
            // the stored values are carried into the save.
            bool varMi = kntGenelParametre.KayitVarmi;

            //Objeleri Aktar 
            kntGenelParametre = new BvkTebligatHacizVarakasiParametreCL();
            // Id is set to 1 whatever the caller passed, so every save targets the single settings
            // row.
            kntGenelParametre.SetDegisenler(kntGenelParametre.Id = 1);
            kntGenelParametre.SetDegisenler(kntGenelParametre.GenelAciklama = paramGenelParametre.GenelAciklama);
            kntGenelParametre.SetDegisenler(kntGenelParametre.IletisimBilgileri = paramGenelParametre.IletisimBilgileri);
            kntGenelParametre.SetDegisenler(kntGenelParametre.SbtVergiKalemiId = paramGenelParametre.SbtVergiKalemiId);
            kntGenelParametre.SetDegisenler(kntGenelParametre.SbtBolgeId = paramGenelParametre.SbtBolgeId);
            kntGenelParametre.SetDegisenler(kntGenelParametre.OnayliTahsilat = paramGenelParametre.OnayliTahsilat);
            kntGenelParametre.SetDegisenler(kntGenelParametre.LogIslemNo = paramGenelParametre.LogIslemNo);

            // LinkId and the last-change user and date come from the request rather than from
            // paramGenelParametre, so the caller's values for them are ignored.
            kntGenelParametre.SetDegisenler(kntGenelParametre.LinkId = paramIstek.LinkNo);
            kntGenelParametre.SetDegisenler(kntGenelParametre.SonKayitKullaniciId = paramIstek.KullaniciId);
            // SonKayitTarihi goes through KentDate, while IlkKayitTarihi on insert takes
            // SistemTarih as it is.
            kntGenelParametre.SetDegisenler(kntGenelParametre.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));

            kntGenelParametre.KayitEdildimi = false;

            // The first-save user and date are set only on the insert path; on update they stay
            // unset on this object.
            if (varMi == false)
            {
                kntGenelParametre.SetDegisenler(kntGenelParametre.IlkKayitKullaniciId = paramIstek.KullaniciId);
                kntGenelParametre.SetDegisenler(kntGenelParametre.IlkKayitTarihi = paramIstek.SistemTarih);

                sqlInt = kntGenelParametre.GetInsert();
                VtIslem.ExecuteNonQuery(sqlInt);
            }

            if (varMi == true)
            {
                sqlInt = kntGenelParametre.GetUpdate();
                VtIslem.ExecuteNonQuery(sqlInt);
            }

            // KayitEdildimi becomes true only after the statement has run. If ExecuteNonQuery
            // throws, the exception leaves the method and no object is returned.
            kntGenelParametre.KayitEdildimi = true;
            return kntGenelParametre;
        }
    }
}
