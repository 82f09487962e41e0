/*
 * Reads and saves the single settings row, ID 1, of the BVKTEBODEMEYECAGRIPARAMETRE table. Oku
 * selects that row into a BvkTebligatOdemeyeCagriParametreCL and reports through KayitVarmi
 * whether it exists. Kayit uses that flag to choose between the insert and update SQL that the
 * object generates. It fills the object from the caller's settings and from the request's user,
 * link and system date.
 */
using BelmeRo.WS.Vt;
using Kent.Common;
using System.Data;
using System.Data.SqlClient;
using Tebligat.Lib.CLib;
using SabitTanitimlar.WS.CIslem;

namespace Tebligat.WS.CIslem
{
    public class BvkTebligatOdemeyeCagriParametreCI
    {
        /// <summary>
        /// When no row matches, the object comes back with KayitVarmi false and all other fields at
        /// their defaults.
        /// </summary>
        public BvkTebligatOdemeyeCagriParametreCL Oku()
        {
            BvkTebligatOdemeyeCagriParametreCL paramGenelParametre = new BvkTebligatOdemeyeCagriParametreCL();

            // The id is fixed at 1, the same id that Kayit writes.
            string sqlSelect = "Select * FROM BVKTEBODEMEYECAGRIPARAMETRE WHERE ID = 1";
            DataTable dttGenelParametre = null;

            paramGenelParametre.KayitVarmi = false;

            dttGenelParametre = VtIslem.ExecuteReader(sqlSelect);

            if (dttGenelParametre.Rows.Count > 0)
            {
                // Each row found overwrites the same object, so with several rows the last one's
                // values would remain.
                for (int i = 0; i < dttGenelParametre.Rows.Count; i++)
                {
                    paramGenelParametre.KayitVarmi = true;
                    paramGenelParametre.SetDegisenler(paramGenelParametre.Id = ObjeDonustur.KentLong(dttGenelParametre.Rows[i]["ID"]));
                    paramGenelParametre.SetDegisenler(paramGenelParametre.GenelAciklama = ObjeDonustur.KentDbString(dttGenelParametre.Rows[i]["GENELACIKLAMA"]));
                    paramGenelParametre.SetDegisenler(paramGenelParametre.IletisimBilgileri = ObjeDonustur.KentDbString(dttGenelParametre.Rows[i]["ILETISIMBILGILERI"]));
                    // TebligatTekrari is read with KentDbInt, while ID uses KentLong and the audit
                    // columns use the KentDb converters.
                    paramGenelParametre.SetDegisenler(paramGenelParametre.TebligatTekrari = ObjeDonustur.KentDbInt(dttGenelParametre.Rows[i]["TEBLIGATTEKRARI"]));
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
        /// Saves the caller's settings as row 1 and returns the object whose SQL was run.
        /// </summary>
        public BvkTebligatOdemeyeCagriParametreCL Kayit(BvkTebligatOdemeyeCagriParametreCL paramGenelParametre, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string sqlInt = "";

            BvkTebligatOdemeyeCagriParametreCL kntGenelParametre = new BvkTebligatOdemeyeCagriParametreCL();

            // Kaydı Oku
            kntGenelParametre = Oku();
            // Only the existence flag is kept from Oku. The object is replaced next, so no stored
            // value feeds the save.
            bool varMi = kntGenelParametre.KayitVarmi;

            //Objeleri Aktar 
            kntGenelParametre = new BvkTebligatOdemeyeCagriParametreCL();
            // Id is forced to 1 whatever paramGenelParametre holds, so every save targets the
            // single settings row.
            kntGenelParametre.SetDegisenler(kntGenelParametre.Id = 1);
            kntGenelParametre.SetDegisenler(kntGenelParametre.GenelAciklama = paramGenelParametre.GenelAciklama);
            kntGenelParametre.SetDegisenler(kntGenelParametre.IletisimBilgileri = paramGenelParametre.IletisimBilgileri);
            kntGenelParametre.SetDegisenler(kntGenelParametre.TebligatTekrari = paramGenelParametre.TebligatTekrari);
            kntGenelParametre.SetDegisenler(kntGenelParametre.LogIslemNo = paramGenelParametre.LogIslemNo);

            // LinkId and the last-change user and date are taken from paramIstek, so values for
            // them on paramGenelParametre are ignored.
            kntGenelParametre.SetDegisenler(kntGenelParametre.LinkId = paramIstek.LinkNo);
            kntGenelParametre.SetDegisenler(kntGenelParametre.SonKayitKullaniciId = paramIstek.KullaniciId);
            kntGenelParametre.SetDegisenler(kntGenelParametre.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));

            kntGenelParametre.KayitEdildimi = false;

            // Only a first save stamps IlkKayitKullaniciId and IlkKayitTarihi. IlkKayitTarihi
            // takes SistemTarih directly, whereas SonKayitTarihi above goes through KentDate.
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

            // Reached only after ExecuteNonQuery returns. If the statement throws, the exception
            // propagates and no object is returned.
            kntGenelParametre.KayitEdildimi = true;
            return kntGenelParametre;
        }
    }
}
