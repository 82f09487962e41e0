/*
 * Defines V_SBTVERGIKALEMI, a view that pairs each SBTVERGIKALEMI row with its group and its three
 * budget codes and turns the numeric VERGITURU into a label.
 */
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    public class VtV_SbtVergiKalemi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // DECODE maps VERGITURU values 1 to 12 to fixed labels; any other value, such as 13 or
            // null, yields a null VERGITURUADI. SBTBUTCEKODU is joined three times under separate
            // aliases, one per foreign key column. Every join is LEFT, so items with missing
            // references still appear, with null columns. FORCE lets the view be created even
            // while its base tables do not exist.
            VtView view = new VtView
            {
				ObjeAd ="V_SBTVERGIKALEMI",

            Sql = @"CREATE OR REPLACE FORCE VIEW V_SBTVERGIKALEMI
                    AS
                    SELECT /* + PARALLEL */
                           VK.ID AS SBTVERGIKALEMIID,VK.KODU AS SBTVERGIKALEMIKODU,VK.ADI AS SBTVERGIKALEMIADI,VK.VERGITURU,
                           DECODE(VK.VERGITURU,1,'VERGİ',2,'CEZA',3,'AVANS',4,'ADİ EMANET',5,'CARİ GELİRİ',
                                                     6,'KİŞİ BORCU',7,'ÜCRET',8,'HARÇ',9,'ALT YAPI',
                                                     10,'OTOPARK',11,'HAL',12,'KANUNİ PAYLAR'                                                       
                                          ) AS VERGITURUADI,VG.ID AS SBTVERGIGRUBUID,VG.KODU AS SBTVERGIGRUBUKODU,VG.ADI AS SBTVERGIGRUBUADI,
                    BK.ID AS SBTBUTCEKODUID,           BK.KODU AS BUTCEKODU,             BK.ADI AS SBTBUTCEKODUADI,
                    BKDV.ID AS SBTBUTCEKDVKODUID,      BKDV.KODU AS SBTBUTCEKDVKODU,     BKDV.ADI AS SBTBUTCEKDVKODUADI,
                    BKGC.ID AS SBTBUTCEGECIKMEKODUID,  BKGC.KODU AS SBTBUTCEGECIKMEKODU, BKGC.ADI AS SBTBUTCEGECIKMEKODUADI

                    FROM SBTVERGIKALEMI VK
                    LEFT JOIN SBTVERGIGRUBU VG ON VG.ID=VK.SBTVERGIGRUBUID
                    LEFT JOIN SBTBUTCEKODU BK ON BK.ID=VK.SBTBUTCEKODUID
                    LEFT JOIN SBTBUTCEKODU BKDV ON BKDV.ID=VK.SBTBUTCEKDVKODUID
                    LEFT JOIN SBTBUTCEKODU BKGC ON BKGC.ID = VK.SBTBUTCEGECIKMEKODUID 
                     "
                };

                return view;
        }
    }
}
