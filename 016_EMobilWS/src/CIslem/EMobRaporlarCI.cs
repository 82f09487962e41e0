/*
 * Lists the EMOBBASVURU7326 records of one type within a date range, along with the matching
 * BVKSICIL names and any linked BVKTAHAKKUKTECILBASLIK id, and returns them as one named table
 * inside a new report object.
 */
using System.Data;

using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;

using BireyKurum.Lib.CInterface;
using BireyKurum.WS.CIslem;

using EMobil.Lib.CInterface;


namespace EMobil.WS.CIslem
{
    public class EMobRaporlarCI
    {
        /// <summary>
        /// Only Tur, BaslamaTarih and BitisTarih are read from pType, and a new object is returned
        /// rather than pType.
        /// </summary>
        public EMobRaporlarType YapilandirmaBasvuru(EMobRaporlarType pType)
        {
            EMobRaporlarType aRaporType = new EMobRaporlarType();

            // Both date bounds are inclusive, and rows come back in TARIH order; the left join
            // keeps records that have no BVKTAHAKKUKTECILBASLIK row, leaving TECILBASLIKID null
            // there.
            DataTable aBelmeRoTable = VtIslem.ExecuteReader(
               @"SELECT  A.ID, A.SICILKODU, B.ADI, B.SOYADI, A.SIRA, A.TARIH, A.TAKSITSAYISI,  A.IPTALTARIH , A.ACIKLAMA , BB.ID as TECILBASLIKID    
                            FROM  BVKSICIL B, EMOBBASVURU7326 A
                            LEFT JOIN  BVKTAHAKKUKTECILBASLIK bb ON A.ID =  BB.EMOBBASVURU7326ID 
                            WHERE A.SICILKODU =  B.KODU  AND TUR=" + pType.Tur.ToString() + @"
                            AND  A.TARIH >=" + SqlVtIslem.SqlKolonEkle(pType.BaslamaTarih) + " AND  A.TARIH <=" + SqlVtIslem.SqlKolonEkle(pType.BitisTarih) + @"ORDER BY A.TARIH ");
            // Callers look the rows up in Data.Tables under the name LISTETABLE.
            aBelmeRoTable.TableName = "LISTETABLE";
            aRaporType.Data.Tables.Add(aBelmeRoTable);

            return aRaporType;
        }
    }       
}
