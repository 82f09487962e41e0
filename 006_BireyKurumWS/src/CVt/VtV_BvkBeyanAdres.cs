/*
 * Defines an Oracle view of declarations with BEYANSEKLI 1. Each row joins the declaration's
 * register details, closing flag and date, and closing reason. It also joins the building,
 * independent unit and address text of the unit named by HEDEFID.
 */
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtV_BvkBeyanAdres : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtView vt = new VtView();
            vt.ObjeAd = "V_BVKBEYANADRES";
            // The joins are inner, so a declaration whose register, unit or building row is
            // missing does not appear. HEDEFID is joined as a NUMBAGIMSIZBOLUM id.
            // FN_BVKBEYANKAPANMISMI, FN_BVKBEYANKAPANISTARIHI and FN_NUMADRES are called once per
            // row. KAPANISNEDENI is NULL when no closing header with ISLEMNO 1 exists. The query
            // fails at run time if a declaration has more than one such header.
            vt.Sql = @"CREATE OR REPLACE VIEW V_BVKBEYANADRES
            AS
                    SELECT /* + PARALLEL */      
                             B.ID AS BVKBEYANID, B.SBTBOLGEID, B.HEDEFID, B.DETAYKOD, B.BEYANTIPI, B.BEYANSIRA, B.BEYANSEKLI, 
                             B.BEYANTARIHI, B.KABULTARIHI,  B.ACIKLAMA, B.BEYANVERILISSEKLI,                         
                             B.BVKSICILID, S.KODU AS SICILKODU, S.ADI AS SICILADI, S.SOYADI AS SICILSOYADI,
                             S.YETKILISI AS SICILFIRMAYETKILISI, S.TCKIMLIKNO, S.VERGIDAIRESI, S.VERGINO,
                             S.BABAADI, S.ANAADI, S.DOGUMYERI, S.DOGUMTARIHI ,
                             
                             FN_BVKBEYANKAPANMISMI( B.ID ) AS BEYANKAPANMISMI, 
                             FN_BVKBEYANKAPANISTARIHI( B.ID) AS BEYANKAPANISTARIHI,                             
                             (SELECT KAPANISNEDENI FROM BVKBEYANKAPANISBASLIK 
                                     WHERE B.ID = BVKBEYANKAPANISBASLIK.BVKBEYANID 
                                           AND BVKBEYANKAPANISBASLIK.ISLEMNO = 1 ) AS KAPANISNEDENI,
                             
                             NUMB.ID AS BINAID, NUMB.BINANO AS BINANO, NUMB.KPSKODU AS BINAKPSKODU,  
                             
                             NUMBAGIMSIZ.ID  AS BAGBOLUMID, NUMBAGIMSIZ.KPSKODU AS BAGBOLUMKPSKODU,
                             NUMBAGIMSIZ.ADRESNO AS ADRESNO,
                             
                             FN_NUMADRES( NUMBAGIMSIZ.ID) AS BEYANADRES
                             
                      FROM  BVKBEYAN B, BVKSICIL S, NUMBINA NUMB, NUMBAGIMSIZBOLUM NUMBAGIMSIZ
                      WHERE  B.BVKSICILID = S.ID
                             AND B.BEYANSEKLI = 1
                             AND B.HEDEFID = NUMBAGIMSIZ.ID
                             AND NUMBAGIMSIZ.NUMBINAID = NUMB.ID

            ";
            return vt;
        }
    }
}
