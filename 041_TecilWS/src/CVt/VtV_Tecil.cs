/*
 * Supplies the V_TECIL view text: one row per deferral header, with its registry and declaration
 * fields alongside.
 */
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace Tecil.WS.CVt
{
    public class VtV_Tecil : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // The name given here matches the one in the CREATE VIEW statement, so the two must
            // change together.
            VtView view = new VtView() { ObjeAd = "V_TECIL" };

            // The comma joins are inner joins, so a header whose BVKSICILID or BVKBEYANID has no
            // match is left out of the view. NVL reports missing PESINODEMEYECEVRILDI and
            // BASVURUIPTAL values as 0.
            view.Sql = @"CREATE OR REPLACE VIEW V_TECIL
                AS
                SELECT /* + PARALLEL */
                    TEB.ID AS TECILBASLIKID, TEB.TECILTIPI, TEB.ISLEMNO, TEB.BOLUMTIPI, TEB.BASVURUTARIHI, 
                    TEB.ISLEMTARIHI, TEB.ACIKLAMA,
                    TEB.TAKSITSAYISI, TEB.ILKODEMETARIHI, TEB.TAKSITAYARALIGI, TEB.TOPLAM, TEB.PESINAT, TEB.KATSAYI,
                    TEB.TAKSITLENDIRILECEKTOPLAM,  NVL(TEB.PESINODEMEYECEVRILDI,0) AS PESINODEMEYECEVRILDI,  
                    NVL(TEB.BASVURUIPTAL,0) AS BASVURUIPTAL, TEB.BASVURUIPTALTARIHI,
             
                    S.ID AS BVKSICILID, S.KODU AS SICILKODU, S.ADI AS SICILADI, S.SOYADI AS SICILSOYADI, 
                    S.TCKIMLIKNO AS SICILTCKIMLIKNO,
             
                    B.ID AS BVKBEYANID, B.BEYANTARIHI AS BVKBEYANTARIHI
                            
                FROM  BVKTAHAKKUKTECILBASLIK TEB, BVKSICIL S, BVKBEYAN B
                WHERE TEB.BVKSICILID = S.ID
                      AND TEB.BVKBEYANID = B.ID
                      
                     ";

            return view;
        }
    }
}
