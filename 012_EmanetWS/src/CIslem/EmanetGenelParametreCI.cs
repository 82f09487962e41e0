/*
 * Keeps the general parameters in EMANETGENELPARAMETRE as a single row whose ID is 1. Oku reads
 * that row into an EmanetGenelParametreCL and sets KayitVarmi when it exists. Kayit calls Oku only
 * to choose between insert and update. It then builds a new object with Id 1, the caller's
 * VezneId, KalanKontrol and LogIslemNo, and the request's link, user and date, and runs the
 * generated SQL.
 */
using System.Data;
using Emanet.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

namespace Emanet.WS.CIslem
{
    public class EmanetGenelParametreCI
    {
        public EmanetGenelParametreCL Oku()
        {
            EmanetGenelParametreCL returnDeger = new EmanetGenelParametreCL();

            #region SQL

            // Only the row with ID 1 is read, so the loop below handles at most that one row.
            string sSql ="Select * "+
                        "FROM EMANETGENELPARAMETRE "+
                        "WHERE ID = 1";
    
            #endregion

            #region SQL Calıstır

            DataTable dtReturn  = null;
            dtReturn = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sSql);

            #endregion

            #region Sonuc Dondur

            if(dtReturn.Rows.Count >0)
            {
                for(int i=0; i < dtReturn.Rows.Count ;i++)
                {
                    returnDeger.KayitVarmi = true;
                    
                    returnDeger.SetDegisenler(returnDeger.Id = Kent.Common.ObjeDonustur.KentDbLong(dtReturn.Rows[i]["ID"])); 
                    // The VezneId property is filled from the TAHSVEZNEID column, so the property
                    // and column names do not match.
                    returnDeger.SetDegisenler(returnDeger.VezneId = Kent.Common.ObjeDonustur.KentDbLong(dtReturn.Rows[i]["TAHSVEZNEID"])); 
                    returnDeger.SetDegisenler(returnDeger.KalanKontrol = Kent.Common.ObjeDonustur.KentDbInt(dtReturn.Rows[i]["KALANKONTROL"])); 
                    returnDeger.SetDegisenler(returnDeger.LogIslemNo = Kent.Common.ObjeDonustur.KentDbString(dtReturn.Rows[i]["LOGISLEMNO"])); 
    
                    returnDeger.SetDegisenler(returnDeger.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dtReturn.Rows[i]["ILKKAYITKULLANICIID"])); 
                    returnDeger.SetDegisenler(returnDeger.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dtReturn.Rows[i]["SONKAYITKULLANICIID"])); 
                    returnDeger.SetDegisenler(returnDeger.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dtReturn.Rows[i]["ILKKAYITTARIHI"])); 
                    returnDeger.SetDegisenler(returnDeger.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dtReturn.Rows[i]["SONKAYITTARIHI"])); 
                    returnDeger.SetDegisenler(returnDeger.LinkId = Kent.Common.ObjeDonustur.KentDbLong(dtReturn.Rows[i]["LINKID"])); 
                }
            }

            #endregion

        	return returnDeger;
       }

        public EmanetGenelParametreCL Kayit(EmanetGenelParametreCL paramGenelParametre, ServisIstek paramIstek)
        {
            string sSql = "";


            // The new object is replaced at once by Oku's result, and only its KayitVarmi flag is
            // used afterwards.
            EmanetGenelParametreCL emanetGenelParametreOku = new EmanetGenelParametreCL();
            emanetGenelParametreOku = Oku();
            bool kayitVarmi =emanetGenelParametreOku.KayitVarmi;

            EmanetGenelParametreCL returnDeger = new EmanetGenelParametreCL();

            // Id is fixed at 1 whatever paramGenelParametre.Id holds, so both insert and update
            // always target the single parameter row.
            returnDeger.SetDegisenler(returnDeger.Id = 1);
            returnDeger.SetDegisenler(returnDeger.VezneId= paramGenelParametre.VezneId);
            returnDeger.SetDegisenler(returnDeger.KalanKontrol = paramGenelParametre.KalanKontrol);
            returnDeger.SetDegisenler(returnDeger.LogIslemNo = paramGenelParametre.LogIslemNo);

            returnDeger.SetDegisenler(returnDeger.LinkId = paramIstek.LinkNo);
            returnDeger.SetDegisenler(returnDeger.SonKayitKullaniciId = paramIstek.KullaniciId);
            // SonKayitTarihi goes through KentDate, while IlkKayitTarihi in the insert branch
            // takes SistemTarih directly.
            returnDeger.SetDegisenler(returnDeger.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDate(paramIstek.SistemTarih));

            // KayitEdildimi stays false until the insert or update below has run.
            returnDeger.KayitEdildimi = false;

            #region SQL

            // kayitVarmi is not changed between the two checks, so exactly one branch runs.
            // Creation user and date are set only when inserting.
            if (!kayitVarmi)
            {
                returnDeger.SetDegisenler(returnDeger.IlkKayitKullaniciId = paramIstek.KullaniciId);
                returnDeger.SetDegisenler(returnDeger.IlkKayitTarihi = paramIstek.SistemTarih);
                sSql = returnDeger.GetInsert();
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sSql);
            }
            if (kayitVarmi)
            {
                sSql = returnDeger.GetUpdate();
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sSql);
            }

            #endregion

            returnDeger.KayitEdildimi = true;
            
        	return returnDeger;
        }
    }
}
