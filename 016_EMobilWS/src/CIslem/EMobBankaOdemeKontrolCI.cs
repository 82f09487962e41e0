/*
 * Lists bank payment result rows whose SONUC is 3 and returns them as a DataTable named
 * EMOBBANKASONUC. First and last names are added from BVKSICIL, matched on BVKSICILID.
 */
using System;
using Kent.Common;
using EMobil.Lib.CInterface;
using EMobil.Lib.CLib;
using BelmeRo.Lib.Vt;

using System.Data;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;

namespace EMobil.WS.CIslem
{
    public class EMobBankaOdemeKontrolCI
    {
        public DataTable ListeTable(EMobBankaOdemeKontrolType pType)
        {
            // The LEFT JOIN keeps result rows that have no registry match, and leaves ADI and
            // SOYADI null for them. SAAT joins hour, minute and second with colons, and SEC is a
            // constant 1 on every row.
            String strSql = " SELECT 1 SEC, EBK.DORLEZAREFERANSNO,BV.ADI AS ADI ,BV.SOYADI AS SOYADI,EBK.BVKSICILID,EBK.ISLEMNO,EBK.SONUC,EBK.KARTNO,EBK.ISLEMTARIHI AS ISLEMTARIHI,\r\n" +
                            "                     (EBK.SAAT || ':' || EBK.DAKIKA || ':' || EBK.SANIYE) AS SAAT FROM EMOBBANKASONUC EBK\r\n" +
                            "                     LEFT JOIN  BVKSICIL BV \r\n" +
                            "                     ON BV.ID=EBK.BVKSICILID\r\n" +
                            "                      WHERE  SONUC=3";

            DataTable dt = VtIslem.ExecuteReader(strSql);
            dt.TableName = "EMOBBANKASONUC";
            return dt;
        }
    }
}
