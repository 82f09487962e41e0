/*
 * Defines the V_REKLAMBEYANDAKIREKLAMLAR view as a VtView whose Sql holds a full CREATE OR REPLACE
 * statement, so running it again replaces the existing view. Each BVKBEYANKAPSAMREKLAM row is
 * joined with its BVKBEYAN, BVKSICIL, NUMBAGIMSIZBOLUM, NUMBINA, SBTFIYATGRUBU and SBTVERGIKALEMI
 * rows. These are inner joins in the WHERE clause, so a row with a missing or null reference into
 * any of these tables is left out.
 */
namespace Reklam.WS.CVt
{
    using BelmeRo.Lib.Vt;

    public class VtV_ReklamBeyandakiReklamlar : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtView vt = new VtView();
            vt.ObjeAd = "V_REKLAMBEYANDAKIREKLAMLAR";

            // TAHAKKUKTOPLAM is SUM(TOPLAM) minus SUM(IPTALTOPLAM) over the V_BVKTAHAKKUKDETAY
            // rows that have the same BVKBEYANID, a BEYANALTSIRA equal to REKLAMSIRA, and the same
            // SBTVERGIKALEMIID. For example, TOPLAM values 100 and 50 with IPTALTOPLAM 30 and 0
            // give 150 minus 30, which is 120. TAHSILATTOPLAM sums TAHSILATTOPLAM from
            // V_BVKTAHAKKUKTAHSILATDETAY with the same three conditions. When no rows match, SUM
            // yields NULL rather than 0, so both columns are then NULL.
            vt.Sql =
    @"CREATE OR REPLACE VIEW V_REKLAMBEYANDAKIREKLAMLAR
                      AS
    	              SELECT /* + PARALLEL */
                             R.ID AS REKLAMID, R.BVKBEYANID, R.REKLAMSIRA,  B.NUMBAGIMSIZBOLUMID,
                             R.EBAT1, R.EBAT2, R.HESAPLANANALAN, R.YUVARLAMA, R.MUAFALAN,
                             R.REKLAMALANI, R.YON, R.ADET, R.TOPLAMALAN,
                             R.BEYANTARIHI, R.BASLAMATARIHI, R.ASILISTARIHI, R.BITISTARIHI, 
                             R.BITISNEDENI, R.ACIKLAMA,
                             B.BVKSICILID, S.KODU AS SICILKODU, S.ADI AS SICILADI, S.SOYADI AS SICILSOYADI,
                             S.YETKILISI AS SICILFIRMAYETKILISI, S.TCKIMLIKNO, S.VERGIDAIRESI, S.VERGINO,
                             S.BABAADI, S.ANAADI, S.DOGUMYERI, S.DOGUMTARIHI ,
                             R.SBTFIYATGRUBUID, F.KODU AS FIYATGRUBUKODU, F.ADI AS  FIYATGRUBUADI,
                             R.SBTVERGIKALEMIID, V.KODU AS VERGIKODU, V.ADI AS VERGIADI, V.YENIYILAARTISIYAPILIRMI,
                             FN_BVKBEYANKAPANMISMI( B.ID ) AS BEYANKAPANMISMI, 
                             FN_BVKBEYANKAPANISTARIHI( B.ID) AS BEYANKAPANISTARIHI,
                             B.BEYANSIRA, B.SBTBOLGEID,B.SICILBEYANSIRA,B.KABULTARIHI,
                             NUMB.BINANO AS BINANO,  NUMBAGIMSIZ.ADRESNO AS ADRESNO,
                             FN_NUMADRES( NUMBAGIMSIZ.ID) AS BEYANADRES, R.MOBILREKLAM,
                             (SELECT SUM(VT.TOPLAM)-SUM(VT.IPTALTOPLAM) FROM V_BVKTAHAKKUKDETAY VT 
                                     WHERE VT.BVKBEYANID = B.ID
                                           AND VT.BEYANALTSIRA = R.REKLAMSIRA AND VT.SBTVERGIKALEMIID = V.ID) AS TAHAKKUKTOPLAM,

                             (SELECT SUM (VTH.TAHSILATTOPLAM) FROM V_BVKTAHAKKUKTAHSILATDETAY VTH
                                     WHERE VTH.BVKBEYANID = B.ID AND VTH.BEYANALTSIRA = R.REKLAMSIRA AND VTH.SBTVERGIKALEMIID = V.ID)
                                     AS TAHSILATTOPLAM 

                      FROM   BVKBEYANKAPSAMREKLAM R, SBTVERGIKALEMI V,  SBTFIYATGRUBU F,
                             BVKBEYAN B, BVKSICIL S, NUMBINA NUMB, NUMBAGIMSIZBOLUM NUMBAGIMSIZ
                      WHERE  R.BVKBEYANID = B.ID
                             AND B.BVKSICILID = S.ID
                             AND B.NUMBAGIMSIZBOLUMID= NUMBAGIMSIZ.ID
                             AND NUMBAGIMSIZ.NUMBINAID = NUMB.ID
                             AND R.SBTFIYATGRUBUID =  F.ID
                             AND R.SBTVERGIKALEMIID = V.ID
                    ";
            return vt;
        }
    }
}
