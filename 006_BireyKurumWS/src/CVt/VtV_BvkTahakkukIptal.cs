/*
 * Defines an Oracle view with one row per cancellation detail. Each row is joined to its
 * cancellation header, the cancelled tahakkuk detail and header, and the tax item's budget code.
 * The debt and cancelled TUTAR, KDV and TOPLAM appear beside the detail's original amounts, which
 * carry ORJ_ names.
 */
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtV_BvkTahakkukIptal : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtView vt = new VtView();
            vt.ObjeAd = "V_BVKTAHAKKUKIPTAL";
            // No condition is placed on ONAYDURUMU, so unapproved cancellations appear here as
            // well, whereas PRC_THKBAKIYEHESAPLA counts only ONAYDURUMU 1. Filter on the exposed
            // column when only approved rows matter. The comma joins are all inner, and
            // SBTVERGIKALEMI serves only to reach SBTBUTCEKODU.
            vt.Sql = @"CREATE OR REPLACE VIEW V_BVKTAHAKKUKIPTAL
                    AS
                    SELECT  /* + PARALLEL */
                            IPB.ID AS BVKTAHAKKUKIPTALBASLIKID, IPB.YILI, IPB.ISLEMNO, IPB.BVKSICILID, IPB.BOLUMTIPI,
                            TB.BVKBEYANID, IPB.IPTALACIKLAMA, IPB.IPTALTARIHI, IPB.ONAYTARIHI, IPB.DUZENLEMETARIHI,
                            TB.TAHAKKUKTARIHI, TD.VADETARIHI, TD.BEYANALTSIRA, IPB.ONAYDURUMU, IPB.CEZAPESINODEMEINDIRIMI,
                            IPB.BVKTAHAKKUKDETAYIDPESINODMCEZA, IPB.BVKTAHSILATMAKBUZBASLIKIDPOC, IPD.ID AS BVKTAHAKKUKIPTALDETAYID,
                            IPD.TAHAKKUKACIKLAMA, IPD.BORCTUTAR, IPD.BORCKDV, IPD.BORCTOPLAM, IPD.IPTALTUTAR,
                            IPD.IPTALKDV, IPD.IPTALTOPLAM, TD.TUTAR AS ORJ_TAHAKKUKTUTAR, TD.KDV AS ORJ_TAHAKKUKKDV,
                            TD.TOPLAM AS ORJ_TAHAKKUKTOPLAM, IPD.BVKTAHAKKUKTECILBASLIKID, IPD.BVKTAHAKKUKTECILBASLIKTCLTKSID,
                            TD.SBTVERGIKALEMIID, SBK.KODU AS BUTCEKODU, SBK.ADI AS BUTCEADI, TD.ID AS BVKTAHAKKUKDETAYID
                    FROM BVKTAHAKKUKIPTALBASLIK IPB, BVKTAHAKKUKIPTALDETAY IPD, BVKTAHAKKUKDETAY TD,
                         BVKTAHAKKUKBASLIK TB, SBTVERGIKALEMI SVK, SBTBUTCEKODU SBK
                    WHERE IPB.ID = IPD.BVKTAHAKKUKIPTALBASLIKID
                          AND TD.BVKTAHAKKUKBASLIKID = TB.ID
                          AND IPD.BVKTAHAKKUKDETAYID = TD.ID
                          AND TD.SBTVERGIKALEMIID = SVK.ID
                          AND SVK.SBTBUTCEKODUID = SBK.ID                          
                         ";
            return vt;
        }
    }
}
