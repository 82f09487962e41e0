/*
 * Reads and writes the single general deferral parameter row, the one with ID 1 in
 * TECILGENELPARAMETRE. Oku turns that row into a TecilGenelParametreCL and passes every assigned
 * value through SetDegisenler. Kayit first checks that three tax item ids given by the caller
 * resolve through SbtVergiKalemiCI. It then calls Oku only to learn whether the row exists, and
 * writes the caller's values with an insert or update statement that the object builds itself. The
 * class holds no state: every call starts from new objects and reaches the database through
 * VtIslem.
 */
using System.Data;
using Oracle.DataAccess.Client;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using Tecil.Lib.CLib;

namespace Tecil.WS.CIslem
{
    public class TecilGenelParametreCI
    {
        /// <summary>
        /// Always returns a new object. When no row with ID 1 comes back, KayitVarmi is never set
        /// to true and no column is mapped, so callers should test KayitVarmi before trusting the
        /// values.
        /// </summary>
        public TecilGenelParametreCL Oku()
        {
            TecilGenelParametreCL returnDeger = new TecilGenelParametreCL();
            // The ID is fixed at 1, the same Id that Kayit always writes, so reading and writing
            // target the same row.
            string sqlCumle = "Select * FROM TECILGENELPARAMETRE WHERE ID = 1";
            DataTable mySqlDataTable = null;
            mySqlDataTable = VtIslem.ExecuteReader(sqlCumle);
            if (mySqlDataTable.Rows.Count > 0)
            {
                // Every returned row writes into the same object, so if more than one row came
                // back, the last row's values would be the ones returned.
                for (int i = 0; i < mySqlDataTable.Rows.Count; i++)
                {
                    // KayitVarmi is set inside the loop, so it becomes true only when at least one
                    // row was read.
                    returnDeger.KayitVarmi = true;
                    // An assignment expression yields the value it assigned, and that value is
                    // what SetDegisenler receives. The KentDb helpers convert each raw DataRow
                    // cell to the property's type.
                    returnDeger.SetDegisenler(returnDeger.Id = ObjeDonustur.KentDbLong(mySqlDataTable.Rows[i]["ID"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik1_6183_48 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK1_6183_48"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik2_6183_48 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK2_6183_48"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik3_6183_48 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK3_6183_48"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik4_6183_48 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK4_6183_48"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceNot_6183_48 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCENOT_6183_48"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik1_6736_2 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK1_6736_2"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik2_6736_2 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK2_6736_2"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik3_6736_2 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK3_6736_2"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik4_6736_2 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK4_6736_2"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceNot_6736_2 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCENOT_6736_2"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik1_6111 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK1_6111"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik2_6111 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK2_6111"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik3_6111 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK3_6111"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik4_6111 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK4_6111"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceNot_6111 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCENOT_6111"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik1_6552 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK1_6552"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik2_6552 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK2_6552"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik3_6552 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK3_6552"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik4_6552 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK4_6552"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceNot_6552 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCENOT_6552"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik1_7020 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK1_7020"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik2_7020 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK2_7020"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik3_7020 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK3_7020"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceBaslik4_7020 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCEBASLIK4_7020"]));
                    returnDeger.SetDegisenler(returnDeger.DilekceNot_7020 = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["DILEKCENOT_7020"]));
                    // MUCBIRSEBEPMI is read as an int through KentDbInt, unlike the text columns
                    // around it.
                    returnDeger.SetDegisenler(returnDeger.Mucbirsebepmi = ObjeDonustur.KentDbInt(mySqlDataTable.Rows[i]["MUCBIRSEBEPMI"]));
                    returnDeger.SetDegisenler(returnDeger.LogIslemNo = ObjeDonustur.KentDbString(mySqlDataTable.Rows[i]["LOGISLEMNO"]));
                    // The audit columns are mapped here, although Kayit fills them from the
                    // request rather than from the caller's object.
                    returnDeger.SetDegisenler(returnDeger.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(mySqlDataTable.Rows[i]["ILKKAYITKULLANICIID"]));
                    returnDeger.SetDegisenler(returnDeger.SonKayitKullaniciId = ObjeDonustur.KentDbLong(mySqlDataTable.Rows[i]["SONKAYITKULLANICIID"]));
                    returnDeger.SetDegisenler(returnDeger.IlkKayitTarihi = ObjeDonustur.KentDbDate(mySqlDataTable.Rows[i]["ILKKAYITTARIHI"]));
                    returnDeger.SetDegisenler(returnDeger.SonKayitTarihi = ObjeDonustur.KentDbDate(mySqlDataTable.Rows[i]["SONKAYITTARIHI"]));
                    returnDeger.SetDegisenler(returnDeger.LinkId = ObjeDonustur.KentDbLong(mySqlDataTable.Rows[i]["LINKID"]));
                }
            }
            return (returnDeger);
        }

        /// <summary>
        /// Returns an object whose SonucAciklama names the first tax item check that failed, or one
        /// with KayitEdildimi true once the statement has run. paramIstek supplies the user, link
        /// number and system date for the audit fields.
        /// </summary>
        public TecilGenelParametreCL Kayit(TecilGenelParametreCL paramGenelParametre, ServisIstek paramIstek)
        {
            string sqlCumle = "";
            TecilGenelParametreCL returnDeger = new TecilGenelParametreCL();
            SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL vergiKalemiCL = new SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL();
            // Each of the three ids must match an existing tax item. The checks run in order, and
            // the first missing item stops the method before any database work. In that case the
            // returned object carries only the message.
            vergiKalemiCL = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(paramGenelParametre.VergiKalemiIdTecil);
            if (vergiKalemiCL.KayitVarmi == false)
            {
                returnDeger.SonucAciklama = "Tecil vergi kalemi tanımsız(TecilGenelParametreCI_Kayit)";
                return (returnDeger);
            }
            // The same local is reused for each lookup, so only the KayitVarmi of the latest
            // lookup is tested each time.
            vergiKalemiCL = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(paramGenelParametre.VergiKalemiIdTecilFaizi);
            if (vergiKalemiCL.KayitVarmi == false)
            {
                returnDeger.SonucAciklama = "Tecil faizi vergi kalemi tanımsız(TecilGenelParametreCI_Kayit)";
                return (returnDeger);
            }
            vergiKalemiCL = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(paramGenelParametre.VergiKalemiIdTecilTefeUfe);
            if (vergiKalemiCL.KayitVarmi == false)
            {
                returnDeger.SonucAciklama = "Tecil tefe-üfe vergi kalemi tanımsız(TecilGenelParametreCI_Kayit)";
                return (returnDeger);
            }
            // Oku is called only to learn whether row 1 exists. Its flag is copied out, and the
            // object is replaced on the next lines so that the statement carries the caller's
            // values rather than the stored ones.
            returnDeger = Oku();
            bool KayitVarmi = returnDeger.KayitVarmi;
            returnDeger = new TecilGenelParametreCL();
            // Id is forced to 1 whatever paramGenelParametre.Id holds, which keeps the single-row
            // layout that Oku reads.
            returnDeger.SetDegisenler(returnDeger.Id = 1);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik1_6183_48 = paramGenelParametre.DilekceBaslik1_6183_48);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik2_6183_48 = paramGenelParametre.DilekceBaslik2_6183_48);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik3_6183_48 = paramGenelParametre.DilekceBaslik3_6183_48);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik4_6183_48 = paramGenelParametre.DilekceBaslik4_6183_48);
            returnDeger.SetDegisenler(returnDeger.DilekceNot_6183_48 = paramGenelParametre.DilekceNot_6183_48);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik1_6736_2 = paramGenelParametre.DilekceBaslik1_6736_2);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik2_6736_2 = paramGenelParametre.DilekceBaslik2_6736_2);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik3_6736_2 = paramGenelParametre.DilekceBaslik3_6736_2);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik4_6736_2 = paramGenelParametre.DilekceBaslik4_6736_2);
            returnDeger.SetDegisenler(returnDeger.DilekceNot_6736_2 = paramGenelParametre.DilekceNot_6736_2);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik1_6111 = paramGenelParametre.DilekceBaslik1_6111);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik2_6111 = paramGenelParametre.DilekceBaslik2_6111);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik3_6111 = paramGenelParametre.DilekceBaslik3_6111);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik4_6111 = paramGenelParametre.DilekceBaslik4_6111);
            returnDeger.SetDegisenler(returnDeger.DilekceNot_6111 = paramGenelParametre.DilekceNot_6111);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik1_6552 = paramGenelParametre.DilekceBaslik1_6552);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik2_6552 = paramGenelParametre.DilekceBaslik2_6552);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik3_6552 = paramGenelParametre.DilekceBaslik3_6552);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik4_6552 = paramGenelParametre.DilekceBaslik4_6552);
            returnDeger.SetDegisenler(returnDeger.DilekceNot_6552 = paramGenelParametre.DilekceNot_6552);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik1_7020 = paramGenelParametre.DilekceBaslik1_7020);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik2_7020 = paramGenelParametre.DilekceBaslik2_7020);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik3_7020 = paramGenelParametre.DilekceBaslik3_7020);
            returnDeger.SetDegisenler(returnDeger.DilekceBaslik4_7020 = paramGenelParametre.DilekceBaslik4_7020);
            returnDeger.SetDegisenler(returnDeger.DilekceNot_7020 = paramGenelParametre.DilekceNot_7020);
            returnDeger.SetDegisenler(returnDeger.Mucbirsebepmi = paramGenelParametre.Mucbirsebepmi);
            returnDeger.SetDegisenler(returnDeger.LogIslemNo = paramGenelParametre.LogIslemNo);
            // LinkId and the last-record user and date come from the request, not from
            // paramGenelParametre. A caller therefore cannot set them through the parameter
            // object.
            returnDeger.SetDegisenler(returnDeger.LinkId = paramIstek.LinkNo);
            returnDeger.SetDegisenler(returnDeger.SonKayitKullaniciId = paramIstek.KullaniciId);
            // The last-record date goes through ObjeDonustur.KentDate, while the first-record date
            // below takes SistemTarih as it is.
            returnDeger.SetDegisenler(returnDeger.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            // KayitEdildimi becomes true only after ExecuteNonQuery returns. If the call throws,
            // nothing is returned, so a caller never receives a half-saved result from this path.
            returnDeger.KayitEdildimi = false;
            // First-record user and date are assigned only on the insert path, that is, when Oku
            // found no row. For example, the first save into an empty table inserts them together
            // with the last-record fields.
            if (KayitVarmi == false)
            {
                returnDeger.SetDegisenler(returnDeger.IlkKayitKullaniciId = paramIstek.KullaniciId);
                returnDeger.SetDegisenler(returnDeger.IlkKayitTarihi = paramIstek.SistemTarih);
                sqlCumle = returnDeger.GetInsert();
                VtIslem.ExecuteNonQuery(sqlCumle);
            }

            // KayitVarmi is a plain bool captured before the object was replaced, so exactly one
            // of the two branches runs. Every save after the first takes this update path.
            if (KayitVarmi == true)
            {
                sqlCumle = returnDeger.GetUpdate();
                VtIslem.ExecuteNonQuery(sqlCumle);
            }
            // Reached only after one statement has executed without an exception. The returned
            // object holds the written values with Id 1, not a fresh read of the row.
            returnDeger.KayitEdildimi = true;
            return (returnDeger);
        }
    }
}
