/*
 * Supplies the V_TECILYENIBORC view. It repeats the header, registry and declaration columns of
 * V_TECIL under the same aliases, and adds one new-debt detail per row from
 * V_BVKTAHAKKUKTAHSILATDETAY. Each row carries that detail's due date, total, cancelled and
 * collected amounts, and the names of its tax item and budget code.
 */
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace Tecil.WS.CVt
{
    public class VtV_TecilYeniBorc : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // The row count multiplies. A declaration with two headers, item 90 details for
            // installments 1 and 2, and an item 92 detail for installment 1 gives three YTABLO
            // rows and six view rows, with BORCSEKLI 1, 1, 2 under each header. Details of items
            // other than 90, 91 and 92 never appear. The column aliases in the SELECT list, such
            // as YBORCTHKDETAYID, are the names the view exposes, so renaming one changes what
            // readers of the view must query.
            VtView view = new VtView() { ObjeAd = "V_TECILYENIBORC" };

            // One row for each new debt detail of every deferral header, joined through the
            // declaration. BORCSEKLI is 1 for item 90 rows and 2 for item 91 or 92 rows. UNION ALL
            // keeps duplicates. Inside YTABLO, each detail appears once when any header shares its
            // BVKBEYANID, and the outer join pairs it with every header of that declaration.
            // Inner joins drop headers that lack a registry, declaration, tax item or budget code.
            view.Sql = @"CREATE OR REPLACE VIEW V_TECILYENIBORC
                AS
                SELECT /* + PARALLEL */
                    TEB.ID AS TECILBASLIKID, TEB.TECILTIPI, TEB.ISLEMNO, TEB.BOLUMTIPI, TEB.BASVURUTARIHI, 
                    TEB.ISLEMTARIHI, TEB.ACIKLAMA,
                    TEB.TAKSITSAYISI,  TEB.ILKODEMETARIHI, TEB.TAKSITAYARALIGI,  TEB.TOPLAM, TEB.PESINAT, TEB.KATSAYI,
                    TEB.TAKSITLENDIRILECEKTOPLAM,  NVL(TEB.PESINODEMEYECEVRILDI,0) AS PESINODEMEYECEVRILDI,  
                    NVL(TEB.BASVURUIPTAL,0) AS BASVURUIPTAL, TEB.BASVURUIPTALTARIHI,
             
                    S.ID AS BVKSICILID, S.KODU AS SICILKODU, S.ADI AS SICILADI, S.SOYADI AS SICILSOYADI, 
                    S.TCKIMLIKNO AS SICILTCKIMLIKNO,
             
                    B.ID AS BVKBEYANID, B.BEYANTARIHI AS BVKBEYANTARIHI,
             
                    YTABLO.BVKTAHAKKUKDETAYID AS YBORCTHKDETAYID, YTABLO.TAKSITNO AS YBORCTHKDETAYTAKSITNO, 
                    YTABLO.VADETARIHI AS YBORCTHKDETAYVADETARIHI, 
                    YTABLO.TOPLAM AS YBORCTHKDETAYTOPLAM, 
                    YTABLO.IPTALTOPLAM AS YBORCTHKDETAYIPTAL, 
                    YTABLO.TAHSILATTOPLAM AS YBORCTHKDETAYTAHSILAT, 
                    YTABLO.BORCSEKLI AS YBORCTHKDETAYBORCSEKLI,
             
                    VK.ID AS SBTVERGIKALEMIID, VK.KODU AS VERGIKODU, VK.ADI AS VERGIADI,
                    BK.ID AS BUTCEKODUID, BK.KODU AS BUTCEKODU, BK.ADI AS BUTCEADI        
             
                FROM  BVKTAHAKKUKTECILBASLIK TEB, BVKSICIL S, BVKBEYAN B, SBTVERGIKALEMI VK, SBTBUTCEKODU BK,
                      (
                        SELECT /* + PARALLEL */  
                             V.BVKBEYANID, V.BVKTAHAKKUKDETAYID,  V.SBTVERGIKALEMIID,  V.TAKSITNO, V.VADETARIHI, 
                             V.TOPLAM,  V.IPTALTOPLAM, V.TAHSILATTOPLAM, 1 AS BORCSEKLI              
                        FROM V_BVKTAHAKKUKTAHSILATDETAY V 
                        WHERE EXISTS (SELECT 1 FROM BVKTAHAKKUKTECILBASLIK TBS WHERE TBS.BVKBEYANID = V.BVKBEYANID)
                              AND V.SBTVERGIKALEMIID =90    
                        UNION ALL
                        SELECT /* + PARALLEL */  
                             V.BVKBEYANID, V.BVKTAHAKKUKDETAYID,  V.SBTVERGIKALEMIID,  V.TAKSITNO, V.VADETARIHI, 
                             V.TOPLAM,  V.IPTALTOPLAM, V.TAHSILATTOPLAM, 2 AS BORCSEKLI              
                        FROM V_BVKTAHAKKUKTAHSILATDETAY V 
                        WHERE EXISTS (SELECT 1 FROM BVKTAHAKKUKTECILBASLIK TBS WHERE TBS.BVKBEYANID = V.BVKBEYANID)
                              AND V.SBTVERGIKALEMIID  in (91,92)                       
                        ) YTABLO 
                WHERE TEB.BVKSICILID = S.ID
                      AND TEB.BVKBEYANID = B.ID
                      AND TEB.BVKBEYANID = YTABLO.BVKBEYANID
                      AND YTABLO.SBTVERGIKALEMIID = VK.ID
                      AND VK.SBTBUTCEKODUID = BK.ID
                     ";

            // Nothing is executed here; the caller receives the object with its SQL text.
            return view;

        }
    }
}
