/*
 * Returns, as a DataTable named SMSTABLE, the couples whose EVLENMETARIH is exactly one year
 * before pIslemTarihi. Each row holds both spouses' identity numbers, names and mobile numbers,
 * plus an SMSONAY column preset to 0.
 */
using Kent.Common;
using System;
using System.Data;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using System.Data.OleDb;
using Evlendirme.WS.CLib;



namespace Evlendirme.WS.CIslem
{
    public class SmsGonderimCI
    {
        public DataTable SmsTable(DateTime pIslemTarihi)
        {
           
            string sqlKomut = "";

            int pidiGun = ObjeDonustur.KentDateGun(pIslemTarihi);
            int pIdiAy = ObjeDonustur.KentDateAy(pIslemTarihi);
            int pIdiYil = ObjeDonustur.KentDateYil(pIslemTarihi);
            // Day and month are kept and only the year is decremented. The date is then rebuilt
            // from a day/month/year string through KentDate.
            pIdiYil = pIdiYil - 1;

            DateTime? ptarih = ObjeDonustur.KentDate(ObjeDonustur.KentString(pidiGun) + "/" + ObjeDonustur.KentString(pIdiAy) + "/" + ObjeDonustur.KentString(pIdiYil));
           // ** SQL KOMUT OLUŞTUR
            sqlKomut = @" SELECT  ID, ETCKIMLIK, EADI, ESOYADI, KTCKIMLIK , KADI, KSOYADI  , EVLENMETARIH, 
                        to_Number( trim (  regexp_replace( ECEPTEL, '[^[:digit:]]', null ) )) AS ECEPTEL ,
                        to_Number( trim (  regexp_replace( KCEPTEL, '[^[:digit:]]', null ) )) AS KCEPTEL  , 0 as SMSONAY 
                        FROM  EVLENDIRME WHERE EVLENMETARIH = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(ptarih);

            sqlKomut = sqlKomut + " ORDER BY  EADI, ESOYADI, KADI, KSOYADI   ";

            DataTable dtbl = VtIslem.ExecuteReader(sqlKomut);
            dtbl.TableName = "SMSTABLE";

            return dtbl;
        }

    }
}
