/*
 * Keeps one settings row, the row with ID 1 in BVKTEBIHBARNAMEPARAMETRE, that holds
 * TEBLIGATTEKRARI, TEBLIGATACIKLAMASI and ILETISIMBILGILERI. Oku loads it into a
 * BvkTebligatVergiIhbarnamesiParametreCL and sets KayitVarmi to show whether it was found. Kayit
 * calls Oku just to learn whether the row exists, then fills a new object with Id 1 and the
 * caller's values and the request's audit data, and runs either the statement from GetInsert or
 * the one from GetUpdate.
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
    public class BvkTebligatVergiIhbarnamesiParametreCI
    {
        /// <summary>
        /// KayitVarmi starts as false and becomes true only when the ID 1 row is read. Columns are
        /// converted with KentInt, KentString, KentLong and KentDate.
        /// </summary>
        public BvkTebligatVergiIhbarnamesiParametreCL Oku()
        {
            BvkTebligatVergiIhbarnamesiParametreCL paramGenelCL = new BvkTebligatVergiIhbarnamesiParametreCL();

            string sqlstr = "Select * FROM BVKTEBIHBARNAMEPARAMETRE WHERE ID = 1";

            DataTable dataTable = null;
            paramGenelCL.KayitVarmi = false;
            dataTable = VtIslem.ExecuteReader(sqlstr);
            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    paramGenelCL.KayitVarmi = true;
                    paramGenelCL.SetDegisenler(paramGenelCL.Id = ObjeDonustur.KentLong(dataTable.Rows[i]["ID"]));
                    paramGenelCL.SetDegisenler(paramGenelCL.TebligatTekrari = ObjeDonustur.KentInt(dataTable.Rows[i]["TEBLIGATTEKRARI"]));
                    paramGenelCL.SetDegisenler(paramGenelCL.TebligatAciklamasi = ObjeDonustur.KentString(dataTable.Rows[i]["TEBLIGATACIKLAMASI"]));
                    paramGenelCL.SetDegisenler(paramGenelCL.IletisimBilgileri = ObjeDonustur.KentString(dataTable.Rows[i]["ILETISIMBILGILERI"]));
                    paramGenelCL.SetDegisenler(paramGenelCL.LogIslemNo = ObjeDonustur.KentString(dataTable.Rows[i]["LOGISLEMNO"]));
                    paramGenelCL.SetDegisenler(paramGenelCL.IlkKayitKullaniciId = ObjeDonustur.KentLong(dataTable.Rows[i]["ILKKAYITKULLANICIID"]));
                    paramGenelCL.SetDegisenler(paramGenelCL.SonKayitKullaniciId = ObjeDonustur.KentLong(dataTable.Rows[i]["SONKAYITKULLANICIID"]));
                    paramGenelCL.SetDegisenler(paramGenelCL.IlkKayitTarihi = ObjeDonustur.KentDate(dataTable.Rows[i]["ILKKAYITTARIHI"]));
                    paramGenelCL.SetDegisenler(paramGenelCL.SonKayitTarihi = ObjeDonustur.KentDate(dataTable.Rows[i]["SONKAYITTARIHI"]));
                    paramGenelCL.SetDegisenler(paramGenelCL.LinkId = ObjeDonustur.KentLong(dataTable.Rows[i]["LINKID"]));
                }
            }

            return paramGenelCL;
        }

        /// <summary>
        /// The object returned by Oku serves only to supply kayitVarmi. A new object is then
        /// filled, so only the values assigned below go through SetDegisenler. The Id is always 1,
        /// and the caller's Id and audit fields are ignored.
        /// </summary>
        public BvkTebligatVergiIhbarnamesiParametreCL Kayit(BvkTebligatVergiIhbarnamesiParametreCL paramGenelParametre, ServisIstek paramIstek)
        {
            string sqlstr = "";
            BvkTebligatVergiIhbarnamesiParametreCL paramSonuc = new BvkTebligatVergiIhbarnamesiParametreCL();

            paramSonuc = Oku();

            bool kayitVarmi = paramSonuc.KayitVarmi;

            paramSonuc = new BvkTebligatVergiIhbarnamesiParametreCL();
            paramSonuc.SetDegisenler(paramSonuc.Id = 1);
            paramSonuc.SetDegisenler(paramSonuc.TebligatTekrari = paramGenelParametre.TebligatTekrari);
            paramSonuc.SetDegisenler(paramSonuc.TebligatAciklamasi = paramGenelParametre.TebligatAciklamasi);
            paramSonuc.SetDegisenler(paramSonuc.IletisimBilgileri = paramGenelParametre.IletisimBilgileri);
            paramSonuc.SetDegisenler(paramSonuc.LogIslemNo = paramGenelParametre.LogIslemNo);
            paramSonuc.SetDegisenler(paramSonuc.LinkId = paramIstek.LinkNo);
            paramSonuc.SetDegisenler(paramSonuc.SonKayitKullaniciId = paramIstek.KullaniciId);
            // SonKayitTarihi goes through KentDate, while IlkKayitTarihi in the insert branch
            // takes SistemTarih as it is.
            paramSonuc.SetDegisenler(paramSonuc.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));

            paramSonuc.KayitEdildimi = false;
            // When no row exists yet, the first-record user and date are set and the insert is
            // used.
            if (!kayitVarmi)
            {
                paramSonuc.SetDegisenler(paramSonuc.IlkKayitKullaniciId = paramIstek.KullaniciId);
                paramSonuc.SetDegisenler(paramSonuc.IlkKayitTarihi = paramIstek.SistemTarih);
                sqlstr = paramSonuc.GetInsert();
                // KayitEdildimi is set once the write completes, and exceptions from the database go
                // to the caller.
                VtIslem.ExecuteNonQuery(sqlstr);
            }

            // An existing row is written through GetUpdate. The first-record fields are not
            // assigned on this path.
            if (kayitVarmi)
            {
                sqlstr = paramSonuc.GetUpdate();
                VtIslem.ExecuteNonQuery(sqlstr);
            }

            // KayitEdildimi ends as true only if the insert or update above did not throw.
            paramSonuc.KayitEdildimi = true;
            return paramSonuc;
        }

    }
}
