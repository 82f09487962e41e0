/*
 * Defines V_TAHSILATKASABANKADETAY, an Oracle view with one row per TAHSKASABANKADETAY line. Each
 * row is filled out with its bank header, kasa, bank, the transferred receipt detail and header,
 * vezne, tax item and budget code. Each row carries both the full receipt amounts, prefixed
 * MAKBUZ, and the amounts moved in that bank line.
 */
using BelmeRo.Lib.Vt;

namespace Tahsilat.WS.CVt
{
    /// <summary>
    /// Tahsilat kasa bankadaki makbuzlar uzerinden geriye donuk bilgiler ve makbuz bilgileri
    /// </summary>
    public class VtV_TahsilatKasaBankaDetay : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // All joins are inner equalities in WHERE, so a bank line drops out of the view if any
            // link is missing, for example a receipt detail with a null SBTVERGIKALEMIID or a tax
            // item with no SBTBUTCEKODUID. Summing TUTAR here per KASAVEZNEMAKBUZDETAYID matches
            // FN_TAHSKASAMAKBUZBANKA with nIslem 1 only for bank lines that survive these joins.
            VtView v = new VtView
            {
                ObjeAd = "V_TAHSILATKASABANKADETAY",
                Sql = @"CREATE OR REPLACE VIEW V_TAHSILATKASABANKADETAY
                    AS
                    SELECT  /* + PARALLEL */
                         BB.ID AS KASABANKABASLIKID, BD.ID AS KASABANKADETAYID,
                         BB.YILI, BB.ISLEMNO, BB.ISLEMTARIHI, BB.SBTBANKAID, BB.ACIKLAMA,
                         BB.GONDERMEEMRISERI, BB.GONDERMEEMRINO, BB.ODEMETURU,
                         B.ISLEMTARIHI AS KASAVEZNEISLEMTARIHI,
                         BNK.ID AS BANKAID, BNK.KODU AS BANKAKODU, BNK.ADI AS BANKAADI,                         
                         V.ID AS VEZNEID, V.KODU AS VEZNEKODU, V.ADI AS VEZNEADI,
                         K.ID AS KASAID, K.ADI AS KASAADI,
                         D.ID AS KASAVEZNEMAKBUZDETAYID, D.BVKTAHSILATMAKBUZBASLIKID, D.BVKTAHSILATMAKBUZDETAYID,
                         D.MAKBUZSERI, D.MAKBUZNO, D.MAKBUZTARIHI, D.ODEMENO, D.ODEMESEKLI, D.ODEMETARIHI,
                         D.SBTBANKAID AS MAKBUZBANKAID, D.EKSPRESVEZNEISLEMNO,
                         D.BVKSICILID, D.SICILKODU, D.SICILADI, D.SICILSOYADI,   
                         D.BVKTAHAKKUKDETAYID, D.TAHAKKUKTARIHI, D.VADETARIHI,
                         D.SBTVERGIKALEMIID, VK.KODU AS VERGIKODU, VK.ADI AS VERGIADI, VK.VERGITURU, 
                         BK.ID AS BUTCEKODUID, BK.KODU AS BUTCEKODU, BK.ADI AS BUTCEADI,
                         D.ACIKLAMA AS MAKBUZACIKLAMA, 
                         D.TUTAR AS MAKBUZTUTAR, D.KDV AS MAKBUZKDV, D.TOPLAM AS MAKBUZTOPLAM, 
                         D.GECIKME AS MAKBUZGECIKME, D.SONUCTOPLAM AS MAKBUZSONUCTOPLAM,
                         BD.TUTAR, BD.KDV, BD.TOPLAM, BD.GECIKME, BD.SONUCTOPLAM
                    FROM TAHSKASABANKADETAY BD, TAHSKASABANKABASLIK BB, TAHSVEZNE V, SBTBANKA BNK, 
                         TAHSKASAVEZNEMAKBUZBASLIK B,  TAHSKASATANITIMI K, TAHSKASAVEZNEMAKBUZDETAY D,
                         SBTVERGIKALEMI VK, SBTBUTCEKODU BK
                    WHERE BB.TAHSKASAID = K.ID 
                          AND BB.SBTBANKAID =  BNK.ID
                          AND BD.TAHSKASABANKABASLIKID = BB.ID
                          AND BD.TAHSKASAVEZNEMAKBUZDETAYID = D.ID
                          AND D.TAHSKASAVEZNEMAKBUZBASLIKID = B.ID                                
                          AND B.TAHSVEZNEID = V.ID
                          AND D.SBTVERGIKALEMIID = VK.ID  
                          AND VK.SBTBUTCEKODUID = BK.ID
            "
            };
            // Only the view definition is returned, and nothing is executed here.
            return v;
        }
    }
}
