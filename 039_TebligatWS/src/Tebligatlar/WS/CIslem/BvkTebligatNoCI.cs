/*
 * Lists the notification records for one SICILKODU and BELGETIPI as a DataTable named TEBLIGAT.
 * Each row covers one header and one tax item and carries the summed debt and delay amounts.
 */
using System.Data;
using Tebligat.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
namespace Tebligatlar.WS.CIslem
{
    ///<summary>
    ///Tebligat Numarataj Sinifi
    ///</summary> 
    public class BvkTebligatNoCI
    {
       
        public DataTable TebligatInceleListesi(long sicilKodu, int belgeTipi)
        {
            string kom;

            // Headers join to their details and accrual details, and the Oracle (+) outer joins
            // keep rows that have no tax item or no matching user. TAHAKKUKTOPLAM is
            // SUM(BORCTOPLAM)+SUM(BORCGECIKME) per group: details of 100 and 50 with delays of 10
            // and 5 give 165. Grouping also by SV.ADI, V.KODU and V.ADI splits one header into a
            // row per tax item.
            kom = "SELECT ISLEMNO,BELGETIPI,DUZENLEMETARIHI,SICILKODU,TCKIMLIKNO,VERGINO,B.ADI,SOYADI,FIRMAYETKILISI,GONDERILDIGIADRES,SV.ADI AS KULLANICIADI,V.KODU AS VERGIKODU,V.ADI AS VERGIKALEMI,SUM(D.BORCTOPLAM)+SUM(D.BORCGECIKME)  AS TAHAKKUKTOPLAM\r\n            FROM BVKTEBLIGATBASLIK B,BVKTEBLIGATDETAY D,BVKTAHAKKUKDETAY TD,SBTVERGIKALEMI V,SERVISKULLANICI SV\r\n            WHERE D.BVKTEBLIGATBASLIKID=B.ID AND  D.BVKTAHAKKUKDETAYID=TD.ID AND TD.SBTVERGIKALEMIID=V.ID(+)\r\n            AND B.ILKKAYITKULLANICIID=SV.ID(+) ";

            kom = kom + " AND B.SICILKODU = " + SqlVtIslem.SqlKolonEkle(sicilKodu);
            
            kom = kom + " AND B.BELGETIPI = " + SqlVtIslem.SqlKolonEkle(belgeTipi);
            kom = kom + "  GROUP BY ISLEMNO,BELGETIPI,DUZENLEMETARIHI,SICILKODU,TCKIMLIKNO,VERGINO,B.ADI,SOYADI,FIRMAYETKILISI,GONDERILDIGIADRES,SV.ADI ,V.KODU,V.ADI";
            kom = kom + "  ORDER BY  DUZENLEMETARIHI,SICILKODU";
            // ExecuteReader returns its own table, so the TEBLIGAT name is set again after the
            // call.
            DataTable dt = new DataTable("TEBLIGAT");

            dt = VtIslem.ExecuteReader(kom);
            dt.TableName = "TEBLIGAT";

            return dt;
        }
    }
}
