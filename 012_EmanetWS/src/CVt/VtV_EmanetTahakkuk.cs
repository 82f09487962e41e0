/*
 * Defines the Oracle view V_EMANETTAHAKKUK as SQL text, which VtOlustur creates last. The view
 * yields one row per BVKTAHAKKUKDETAY entry. Each row joins BVKTAHAKKUKBASLIK, BVKTAHAKKUKNO,
 * BVKBEYAN, BVKSICIL, SBTVERGIKALEMI, SBTBUTCEKODU and BVKBEYANDETAYEMANET, and adds columns
 * computed by database functions.
 */
using BelmeRo.Lib.Vt;

namespace Emanet.WS.CVt
{
    public class VtV_EmanetTahakkuk : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // All joins are inner joins written in the WHERE clause, so a detail row drops out
            // when any linked row is missing. That includes a BVKBEYAN with no BVKBEYANDETAYEMANET
            // row, or one whose BEYANTIPI is not 15. VADEYILI is the four-digit year of VADETARIHI
            // turned into a number. The IPTAL and TAHSILAT column groups each call one function
            // four times with different second arguments, and EMANETTAHSILAT calls
            // FN_EMANETTAHSILATTOPLAMI. Every row therefore runs nine function calls.
            var vt = new VtView
            {
                ObjeAd = "V_EMANETTAHAKKUK",
                Sql = 
            @"CREATE OR REPLACE VIEW V_EMANETTAHAKKUK
                AS
            
                SELECT  /* + PARALLEL */
                           B.ID AS BVKBEYANID, B.SBTBOLGEID, B.BEYANSEKLI, 
                           B.HEDEFID, B.DETAYKOD, B.BEYANTIPI, B.BEYANSIRA, 
                           FN_BVKBEYANBOLUMTIPI( B.BEYANTIPI ) AS BOLUMTIPI, 
                           B.BVKSICILID, B.ACIKLAMA AS BEYANACIKLAMA,

                           S.ID AS SICILID, S.KODU AS SICILKODU, S.ADI AS SICILADI, S.SOYADI AS SICILSOYADI, S.TCKIMLIKNO AS SICILTCKIMLIKNO,
                           S.VERGINO AS SICILVERGINO, S.SBTSICILGRUPID AS SBTSICILGRUPID,

                           TB.TAHAKKUKTARIHI, TB.ID AS BVKTAHAKKUKBASLIKID, 
                           TN.TAHAKKUKNO, 
                           V.ID AS SBTVERGIKALEMIID, V.BEYANANAGELIRIMI, V.KODU AS VERGIKODU, V.ADI AS VERGIADI, 
                           V.CARPAN AS VERGICARPAN, V.BOLEN AS VERGIBOLEN, 
                           V.KDVDURUMU, V.KDVORANI, V.VERGITURU,                           
                           V.GECIKMEALINIRMI AS VERGIGECIKMEALINIRMI, V.GECIKMETIPI AS VERGIGECIKMETIPI,                           
                           V.SBTVERGIGRUBUID,

                           E.ILGILI,

                           BK.ID AS BUTCEKODUID, BK.KODU AS BUTCEKODU,  BK.ADI AS BUTCEADI, 

                           TD.ID AS BVKTAHAKKUKDETAYID, TD.BEYANALTSIRA, 
                           TD.YILI, TD.DONEM, TD.DONEMSIRA, TD.TAKSITNO,
                           TD.VADETARIHI,  TO_NUMBER(TO_CHAR( TD.VADETARIHI,'yyyy'), 9999)  AS VADEYILI,
                           TD.MATRAH, TD.CARPAN AS TAHAKKUKCARPAN, TD.BOLEN AS TAHAKKUKBOLEN, TD.VERGI,
                           TD.TUTAR, TD.KDV, TD.TOPLAM,
                           TD.ILKKAYITKULLANICIID AS BVKTAHAKKUKILKKULLANICIID, 
                           TD.SONKAYITKULLANICIID AS BVKTAHAKKUKSONKULLANICIID, 
                           
                           FN_BVKTAHAKKUKIPTALTOPLAMI( TD.ID, 1 ) AS IPTALTUTAR, 
                           FN_BVKTAHAKKUKIPTALTOPLAMI( TD.ID, 2 ) AS IPTALKDV, 
                           FN_BVKTAHAKKUKIPTALTOPLAMI( TD.ID, 0 ) AS IPTALTOPLAM,
                           FN_BVKTAHAKKUKIPTALTOPLAMI( TD.ID, 9 ) AS IPTALONAYLIVEONAYSIZTOPLAM, 

                           FN_BVKTAHSILATTOPLAMI( TD.ID, 1) AS TAHSILATTUTAR,
                           FN_BVKTAHSILATTOPLAMI( TD.ID, 2) AS TAHSILATKDV,
                           FN_BVKTAHSILATTOPLAMI( TD.ID, 0) AS TAHSILATTOPLAM,
                           FN_BVKTAHSILATTOPLAMI( TD.ID, 9) AS TAHSILATGERCEKVEIPTALTOPLAM,

                           FN_EMANETTAHSILATTOPLAMI(TD.ID) AS EMANETTAHSILAT  

                   FROM BVKTAHAKKUKNO TN, BVKTAHAKKUKBASLIK TB, BVKTAHAKKUKDETAY TD, SBTVERGIKALEMI V, BVKBEYAN B, BVKBEYANDETAYEMANET E,
                        BVKSICIL S, SBTBUTCEKODU BK
                   WHERE TB.BVKTAHAKKUKNOID = TN.ID
                         AND TB.BVKBEYANID = B.ID
                         AND TD.BVKTAHAKKUKBASLIKID = TB.ID
                         AND TD.SBTVERGIKALEMIID = V.ID
                         AND B.BVKSICILID = S.ID
                         AND V.SBTBUTCEKODUID = BK.ID
                         AND B.ID = E.BVKBEYANID
                         AND B.BEYANTIPI = 15

                "

            };

            // CREATE OR REPLACE lets the view be rebuilt on later runs. Column aliases must stay
            // distinct. FN_EMANETTAHSILATTOPLAMI and BVKBEYANDETAYEMANET have to exist before this
            // view is created.
            return vt;
        }
    }
}
