/*
 * Builds a per-year report of three counts over a range of years and returns it as table RAPOR.
 * RaporTablo runs the request check, joins one single-row SELECT per year into a single UNION ALL
 * statement, and runs it once.
 */
using System.Data;
using System.ServiceModel;

namespace Reklam.WS.ReklamServis
{
    [ServiceBehavior]
    public class ReklamRapMukellefAnaliziSV : Reklam.Lib.CInterface.IReklamRapMukellefAnaliziSV
    {
        public Reklam.Lib.CInterface.ReklamRapMukellefAnaliziType RaporTablo(Reklam.Lib.CInterface.ReklamRapMukellefAnaliziType kriter)
        {
            Reklam.Lib.CInterface.ReklamRapMukellefAnaliziType yeniReklamRapMukellefAnaliziType = new Reklam.Lib.CInterface.ReklamRapMukellefAnaliziType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            string SqlStr = "";

            SqlStr = "";
            // The range runs from BslIslemYili to BtsIslemYili inclusive, after KentInt
            // conversion. A range of 1 to 3 gives three SELECTs joined by two UNION ALL, so three
            // rows.
            for (int i = Kent.Common.ObjeDonustur.KentInt(kriter.BslIslemYili); i <= Kent.Common.ObjeDonustur.KentInt(kriter.BtsIslemYili); i++)
            {
                if (i > Kent.Common.ObjeDonustur.KentInt(kriter.BslIslemYili))
                {
                    SqlStr += @"
                                UNION ALL
                            ";
                }
                // Each year's row reads from DUAL, so it exists whatever the functions return.
                // PASIF is MUKELLEF minus AKTIF, so 40 and 25 give 15.
                SqlStr = SqlStr + string.Format(@"SELECT {0} AS YILI, FN_AKTIFMUKELLEFADET({0},9) AS AKTIF, 
                                        FN_MUKELLEFADET({0},9) MUKELLEF, 
                                        FN_MUKELLEFADET({0},9)-FN_AKTIFMUKELLEFADET({0},9) AS PASIF
                                        FROM DUAL", BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(i));
            }

            DataTable tblOrnek = new DataTable();

            tblOrnek = BelmeRo.WS.Vt.VtIslem.ExecuteReader(SqlStr);

            tblOrnek.TableName = "RAPOR";
            yeniReklamRapMukellefAnaliziType.Data.Tables.Add(tblOrnek);

            return yeniReklamRapMukellefAnaliziType;

        }

    }

}
