/*
 * Supplies the SQL for the view V_TECILESKIBORC, which puts each BVKTAHAKKUKTECILDETAY row in one
 * flat row with fields from its header, BVKSICIL, BVKBEYAN, SBTVERGIKALEMI and SBTBUTCEKODU.
 */
using BelmeRo.Lib.Vt;

namespace Tecil.WS.CVt
{
    public class VtV_TecilEskiBorc : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // ObjeAd repeats the view name written in the Sql text below, so keep the two equal if
            // the view is renamed.
            VtView vt = new VtView
            {
                ObjeAd = "V_TECILESKIBORC"
            };

            // All joins are inner joins written in the WHERE clause. A header with no detail rows,
            // or a detail whose BVKTAHAKKUKDETAY, SBTVERGIKALEMI or SBTBUTCEKODU row is missing,
            // yields no row. TD is joined only to reach SBTVERGIKALEMIID and adds no columns. NVL
            // turns a null PESINODEMEYECEVRILDI or BASVURUIPTAL into 0. CREATE OR REPLACE lets the
            // text run again over an existing view.
            vt.Sql = @"CREATE OR REPLACE VIEW V_TECILESKIBORC
                AS
                SELECT /* + PARALLEL */
                    TEB.ID AS TECILBASLIKID, TEB.TECILTIPI, TEB.ISLEMNO, TEB.BOLUMTIPI, TEB.BASVURUTARIHI, 
                    TEB.ISLEMTARIHI, TEB.ACIKLAMA,
                    TEB.TAKSITSAYISI, TEB.ILKODEMETARIHI, TEB.TAKSITAYARALIGI, TEB.TOPLAM, TEB.PESINAT, TEB.KATSAYI,
                    TEB.TAKSITLENDIRILECEKTOPLAM, NVL(TEB.PESINODEMEYECEVRILDI,0) AS PESINODEMEYECEVRILDI,  
                    NVL(TEB.BASVURUIPTAL,0) AS BASVURUIPTAL, TEB.BASVURUIPTALTARIHI,
             
                    S.ID AS BVKSICILID, S.KODU AS SICILKODU, S.ADI AS SICILADI, S.SOYADI AS SICILSOYADI, 
                    S.TCKIMLIKNO AS SICILTCKIMLIKNO,
             
                    B.ID AS BVKBEYANID, B.BEYANTARIHI AS BVKBEYANTARIHI,
             
                    TED.ID AS TECILDETAYID, TED.DETAYSIRA AS TECILDETAYSIRA, TED.BORCTUTAR AS TECILDETAYBORCTUTAR,
                    TED.BORCKDV AS TECILDETAYBORCKDV, TED.BORCTOPLAM AS TECILDETAYBORCTOPLAM,
                    TED.BORCGECIKME AS TECILDETAYBORCGECIKME, 
                    TED.TEFEUFE AS TECILDETAYTEFEUFE, TED.TEFEUFEKATSAYI AS TECILDETAYTEFEUFEKATSAYI,
                    TED.VADETARIHI AS TECILDETAYVADETARIHI, TED.TAHAKKUKTARIHI AS TECILDETAYTAHAKKUKTARIHI,
             
                    VK.ID AS SBTVERGIKALEMIID, VK.KODU AS VERGIKODU, VK.ADI AS VERGIADI,
                    BK.ID AS BUTCEKODUID, BK.KODU AS BUTCEKODU, BK.ADI AS BUTCEADI
                            
                FROM  BVKTAHAKKUKTECILBASLIK TEB, BVKSICIL S, BVKBEYAN B, BVKTAHAKKUKTECILDETAY TED,
                      BVKTAHAKKUKDETAY TD, SBTVERGIKALEMI VK, SBTBUTCEKODU BK 
                WHERE TEB.BVKSICILID = S.ID
                      AND TEB.BVKBEYANID = B.ID
                      AND TEB.ID = TED.BVKTAHAKKUKTECILBASLIKID
                      AND TED.BVKTAHAKKUKDETAYID = TD.ID
                      AND TD.SBTVERGIKALEMIID = VK.ID
                      AND VK.SBTBUTCEKODUID = BK.ID

                     ";

            return vt;
        }
    }
}
