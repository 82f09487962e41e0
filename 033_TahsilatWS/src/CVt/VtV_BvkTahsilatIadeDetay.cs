/*
 * Builds the SQL for the V_BVKTAHSILATIADEDETAY view, which lists return detail rows with their
 * return header, the receipt and receipt detail they refund, and the vezne. Each row also carries
 * the tahakkuk detail and header, the declaration, the tax item and its budget code, and the
 * BVKSICIL record. All eleven tables are joined by equality conditions in the WHERE clause, so
 * every link must exist for a row to appear.
 */
namespace Tahsilat.WS.CVt
{
    public class VtV_BvkTahsilatIadeDetay : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtView vtView1 = new BelmeRo.Lib.Vt.VtView();
            vtView1.ObjeAd = "V_BVKTAHSILATIADEDETAY";

            // FORCE lets Oracle create the view even when a referenced table or
            // FN_BVKBEYANBOLUMTIPI is missing or invalid; the view then stays invalid until they
            // exist. The return header YILI keeps its name, while the tahakkuk YILI becomes
            // TAHSILATYILI. The receipt detail VADETARIHI becomes MAKBUZSONODEMETARIHI beside the
            // tahakkuk VADETARIHI. Registry fields appear twice: as copied on the receipt header
            // (SICIL...) and from BVKSICIL through the declaration (BVKSICIL..., SICILID). The
            // query does not require the two sets to match.
            vtView1.Sql = @"CREATE OR REPLACE FORCE VIEW V_BVKTAHSILATIADEDETAY
                    AS
                       SELECT                                                     /* + PARALLEL */
                              MIB.ID BVKTAHSILATIADEBASLIKID,     
                              MIB.YILI, MIB.ISLEMNO,MIB.IADETARIHI,MIB.IADEACIKLAMA,         
                              MB.ID AS BVKTAHSILATMAKBUZBASLIKID,
                              MD.ID AS BVKTAHSILATMAKBUZDETAYID,
                              MID.MAKBUZSATIRNO,
                              MID.MAKBUZSATIRNOSAYAC,
                              VZ.ID AS VEZNEID,
                              VZ.KODU AS VEZNEKODU,
                              VZ.ADI AS VEZNEADI,
                              MB.MAKBUZSERI,
                              MB.MAKBUZNO,
                              MB.ODEMESEKLI,
                              MB.ODEMETIPI,
                              MB.ODEMETARIHI,
                              MB.ODEMENO,
                              MB.MAKBUZTARIHI,
                              MB.BVKSICILID,
                              MB.EKSPRESVEZNEISLEMNO,
                              MB.SBTBANKAID,
                              MB.SICILKODU,
                              MB.SICILADI,
                              MB.SICILSOYADI,
                              MB.SICILYETKILISI AS FIRMAYETKILISI,
                              MB.SICILTCKIMLIKNO,
                              MB.SICILVERGIDAIRESI,
                              MB.SICILVERGINO,
                              MB.IPTALDURUMU,
                              TD.YILI TAHSILATYILI,
                              TD.TAKSITNO,
                              MID.ACIKLAMA,
                              MID.IADETUTAR,
                              MID.IADEKDV,
                              MID.IADETOPLAM,
                              MID.IADEGECIKME,
                              MID.IADESONUCTOPLAM,
                              MD.VADETARIHI AS MAKBUZSONODEMETARIHI,
                              MD.TUTARSEKLI,
                              TD.VADETARIHI,
                              TB.TAHAKKUKTARIHI,
                              TD.ID AS BVKTAHAKKUKDETAYID,
                              TD.BEYANALTSIRA,
                              TD.SUENDEXID,
                              B.SBTBOLGEID,
                              B.BEYANTIPI,
                              B.ID AS BVKBEYANID,
                              FN_BVKBEYANBOLUMTIPI (B.BEYANTIPI) AS BOLUMTIPI,
                              B.ACIKLAMA AS BEYANACIKLAMA,
                              B.SICILBEYANSIRA,
                              V.ID AS SBTVERGIKALEMIID,
                              V.KODU AS VERGIKODU,
                              V.ADI AS VERGIADI,
                              V.SBTVERGIGRUBUID,
                              V.VERGITURU,
                              BK.ID AS BUTCEKODUID,
                              BK.KODU AS BUTCEKODU,
                              BK.ADI AS BUTCEADI,
                              S.ID AS SICILID,
                              S.SBTSICILGRUPID AS SBTSICILGRUPID,
                              S.KODU AS BVKSICILKODU,
                              S.ADI AS BVKSICILADI,
                              S.SOYADI AS BVKSICILSOYADI
                         FROM BVKTAHSILATIADEBASLIK MIB ,
                              BVKTAHSILATIADEDETAY MID,
                              BVKTAHSILATMAKBUZBASLIK MB,
                              BVKTAHSILATMAKBUZDETAY MD,
                              TAHSVEZNE VZ,
                              BVKTAHAKKUKDETAY TD,
                              BVKTAHAKKUKBASLIK TB,
                              BVKBEYAN B,
                              SBTVERGIKALEMI V,
                              SBTBUTCEKODU BK,
                              BVKSICIL S
                        WHERE  MD.BVKTAHSILATMAKBUZBASLIKID = MB.ID
                              AND MID.BVKTAHSILATMAKBUZDETAYID = MD.ID
                              AND MIB.ID = MID.BVKTAHSILATIADEBASLIKID
                              AND MB.TAHSVEZNEID = VZ.ID
                              AND MD.BVKTAHAKKUKDETAYID = TD.ID
                              AND TD.BVKTAHAKKUKBASLIKID = TB.ID
                              AND TB.BVKBEYANID = B.ID
                              AND TD.SBTVERGIKALEMIID = V.ID
                              AND V.SBTBUTCEKODUID = BK.ID
                              AND B.BVKSICILID = S.ID
                    ";
            // Returns on cancelled receipts are not filtered out; IPTALDURUMU is passed through as
            // a column. The column list lives entirely in the Sql string, so renamed columns in
            // any joined table must be changed here too.
            return vtView1;
        }
    }
}
