/*
 * Keeps one settings row, the row with ID 1 in BVKTEBBEYANACAGRIPARAMETRE, that holds
 * GENELACIKLAMA and ALTACIKLAMA. Oku reads that row into a BvkTebligatBeyanaCagriParametreCL and
 * marks whether it was found. Kayit first calls Oku only to learn whether the row exists, then
 * builds a new object with Id fixed to 1 and runs either the statement from GetInsert or the one
 * from GetUpdate.
 */
using System.Data;
using Tebligat.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using Kent.Common;
using BelmeRo.Lib.CLib;
using Oracle.DataAccess.Client;

namespace Tebligat.WS.CIslem
{
    public class BvkTebligatBeyanaCagriParametreCI
    {
        /// <summary>
        /// KayitVarmi is cleared before the read and set to true only when the ID 1 row is present,
        /// so callers can use it to tell whether the row exists.
        /// </summary>
        public BvkTebligatBeyanaCagriParametreCL Oku()
        {
            BvkTebligatBeyanaCagriParametreCL paramGenelCL = new BvkTebligatBeyanaCagriParametreCL();

            string sqlstr = "Select * FROM BVKTEBBEYANACAGRIPARAMETRE WHERE ID = 1";

            DataTable dataTable = null;
            paramGenelCL.KayitVarmi = false;
            dataTable = VtIslem.ExecuteReader(sqlstr);
            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    paramGenelCL.KayitVarmi = true;
                    paramGenelCL.SetDegisenler(paramGenelCL.Id = ObjeDonustur.KentLong(dataTable.Rows[i]["ID"]));
                    paramGenelCL.SetDegisenler(paramGenelCL.GenelAciklama = ObjeDonustur.KentDbString(dataTable.Rows[i]["GENELACIKLAMA"]));
                    paramGenelCL.SetDegisenler(paramGenelCL.AltAciklama = ObjeDonustur.KentDbString(dataTable.Rows[i]["ALTACIKLAMA"]));
                    paramGenelCL.SetDegisenler(paramGenelCL.LogIslemNo = ObjeDonustur.KentDbString(dataTable.Rows[i]["LOGISLEMNO"]));
                    paramGenelCL.SetDegisenler(paramGenelCL.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["ILKKAYITKULLANICIID"]));
                    paramGenelCL.SetDegisenler(paramGenelCL.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["SONKAYITKULLANICIID"]));
                    paramGenelCL.SetDegisenler(paramGenelCL.IlkKayitTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["ILKKAYITTARIHI"]));
                    paramGenelCL.SetDegisenler(paramGenelCL.SonKayitTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["SONKAYITTARIHI"]));
                    paramGenelCL.SetDegisenler(paramGenelCL.LinkId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["LINKID"]));
                }
            }

            return paramGenelCL;
        }

        /// <summary>
        /// The values loaded by Oku are used only for their KayitVarmi flag. The saved object is
        /// built fresh, and only the values assigned below go through SetDegisenler. The Id is
        /// always 1, whatever Id the caller passed in.
        /// </summary>
        public BvkTebligatBeyanaCagriParametreCL Kayit(BvkTebligatBeyanaCagriParametreCL paramGenelParametre, ServisIstek paramIstek)
        {
            string sqlstr = "";
            BvkTebligatBeyanaCagriParametreCL paramSonuc = new BvkTebligatBeyanaCagriParametreCL();

            paramSonuc = Oku();

            bool kayitVarmi = paramSonuc.KayitVarmi;

            paramSonuc = new BvkTebligatBeyanaCagriParametreCL();
            paramSonuc.SetDegisenler(paramSonuc.Id = 1);
            paramSonuc.SetDegisenler(paramSonuc.GenelAciklama = paramGenelParametre.GenelAciklama);
            paramSonuc.SetDegisenler(paramSonuc.AltAciklama = paramGenelParametre.AltAciklama);
            paramSonuc.SetDegisenler(paramSonuc.LogIslemNo = paramGenelParametre.LogIslemNo);
            paramSonuc.SetDegisenler(paramSonuc.LinkId = paramIstek.LinkNo);
            paramSonuc.SetDegisenler(paramSonuc.SonKayitKullaniciId = paramIstek.KullaniciId);
            // SonKayitTarihi is converted with KentDate, while IlkKayitTarihi below takes
            // SistemTarih directly.
            paramSonuc.SetDegisenler(paramSonuc.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));

            paramSonuc.KayitEdildimi = false;
            // The first-record user and date are set only in this branch, which runs when the row
            // did not exist yet, so only the insert receives them.
            if (!kayitVarmi)
            {
                paramSonuc.SetDegisenler(paramSonuc.IlkKayitKullaniciId = paramIstek.KullaniciId);
                paramSonuc.SetDegisenler(paramSonuc.IlkKayitTarihi = paramIstek.SistemTarih);
                sqlstr = paramSonuc.GetInsert();
                // KayitEdildimi is set once the write completes, and database errors are not caught
                // here.
                VtIslem.ExecuteNonQuery(sqlstr);
            }

            // An existing row is rewritten through GetUpdate, built from the same fresh object,
            // which carries no first-record values.
            if (kayitVarmi)
            {
                sqlstr = paramSonuc.GetUpdate();
                VtIslem.ExecuteNonQuery(sqlstr);
            }

            // This line is reached only after the insert or the update ran without an exception.
            paramSonuc.KayitEdildimi = true;
            return paramSonuc;
        }

    }
}
