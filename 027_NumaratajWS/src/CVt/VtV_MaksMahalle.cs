/*
 * Defines VW_MAKSMAHALE over MAKSMAHALLE, keeping rows whose PASIFMI is 0 or null. FORCE lets
 * Oracle create the view even if the table is not there yet.
 */
using BelmeRo.Lib.Vt;
namespace Numarataj.WS.CVt
{
    public class VtV_MaksMahalle: IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtObje vtObje;
            VtView v = new VtView();
            v.ObjeAd = "VW_MAKSMAHALE";

            vtObje = v;
            v.Sql = @"CREATE OR REPLACE FORCE VIEW VW_MAKSMAHALE AS
                SELECT DISTINCT
                       M.KIMLIKNO MAHALEKODU, M.AD MAHALLEADI,M.GUID, M.KAYITTARIH MAHKAYITTARIH
                  FROM MAKSMAHALLE M  WHERE NVL(M.PASIFMI,0)=0";

            return vtObje;
        }

    }
}
