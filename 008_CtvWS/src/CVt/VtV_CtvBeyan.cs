/*
 * Describes the V_CTVBEYAN view as a VtView whose Sql holds the whole CREATE OR REPLACE statement,
 * so running it again replaces the view instead of failing on an existing name. The view joins
 * each BVKBEYANDETAYCTV row to its declaration, owner record, building, unit and optional code
 * tables.
 */
using BelmeRo.Lib.Vt;

namespace Ctv.WS.CVt
{
    public class VtV_CtvBeyan : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // The joins on B, S, NUMBAGIMSIZ and NUMB are inner, so a detail row appears only when
            // all four matches exist. The four (+) joins to ES, K, M and FT are Oracle outer
            // joins, so a missing code gives nulls in those columns instead of dropping the row.
            // Oracle's || treats null as empty, so with no ES row EMLAKSICILADI comes out as a
            // single space, not null. BVKBEYANID is selected twice, the second time as CTVBEYANID.
            VtView vtView = new VtView
            {
                ObjeAd = "V_CTVBEYAN",
                Sql = @"CREATE OR REPLACE VIEW V_CTVBEYAN
                      AS
                        SELECT                                                     /* + PARALLEL */
                         C.BVKBEYANID,
                          C.BVKBEYANID AS CTVBEYANID,
                          B.NUMBAGIMSIZBOLUMID,
                          C.MUKELLEFIYETBASLAMATARIHI,
                          C.KULLANIMABASLAMATARIHI,
                          C.OGRENCISAYISI,
                          C.YATAKKAPASITESI,
                          C.KULLANIMALANI,
                          C.KOLTUKSAYISI,
                          C.PERSONELSAYISI,
                          C.GRUP,
                          C.DERECE,
                          C.HISSEPAY,
                          C.HISSEPAYDA,
                          C.MUAFIYETTUTARI,
                          C.CILT,
                          C.SAHIFE,
                          C.SBTMUAFIYETID,
                          M.KODU AS MUAFIYETKODU,
                          M.ADI AS MUAFIYETADI,
                          M.INDIRIMORANI AS MUAFIYETINDIRIMORANI,
                          M.INDIRIMTUTARI AS MUAFIYETINDIRIMTUTARI,
                          C.SBTFAALIYETTURUID,
                          FT.KODU AS FAALIYETKODU,
                          FT.ADI AS FAALIYETADI,
                          C.SBTKULLANIMAMACIID,
                          K.KODU AS SBTKULLANIMAMACIKODU,
                          K.ADI AS KULLANIMAMACIADI,
                          K.HESAPYAPILACAKMI,
                          B.BVKSICILID,
                          S.KODU AS SICILKODU,
                          S.ADI AS SICILADI,
                          S.SOYADI AS SICILSOYADI,
                          S.YETKILISI AS SICILFIRMAYETKILISI,
                          S.TCKIMLIKNO,
                          S.VERGIDAIRESI,
                          S.VERGINO,
                          S.BABAADI,
                          S.ANAADI,
                          S.DOGUMYERI,
                          S.DOGUMTARIHI,
                          FN_BVKBEYANKAPANMISMI (B.ID) AS BEYANKAPANMISMI,
                          FN_BVKBEYANKAPANISTARIHI (B.ID) AS BEYANKAPANISTARIHI,
                          B.BEYANSIRA,
                          B.SICILBEYANSIRA,
                          B.SBTBOLGEID,
                          B.BEYANTIPI,
                          FN_BVKBEYANBOLUMTIPI (B.BEYANTIPI) AS BOLUMTIPI,
                          B.ACIKLAMA BEYANACIKLAMA,
                          B.BEYANTARIHI,
                          NUMB.BINANO AS BINANO,
                          NUMBAGIMSIZ.ADRESNO AS ADRESNO,
                          FN_NUMADRES (NUMBAGIMSIZ.ID) AS BEYANADRES,
                          ES.KODU EMLAKSICILKODU,
                          ES.ADI || ' ' || ES.SOYADI EMLAKSICILADI
                     FROM BVKBEYANDETAYCTV C,
                          SBTKULLANIMAMACI K,
                          SBTFAALIYETTURU FT,
                          SBTMUAFIYET M,
                          BVKBEYAN B,
                          BVKSICIL S,
                          BVKSICIL ES,
                          NUMBINA NUMB,
                          NUMBAGIMSIZBOLUM NUMBAGIMSIZ
                    WHERE     C.BVKBEYANID = B.ID
                          AND B.BVKSICILID = S.ID
                          AND C.BVKEMLAKSICILID = ES.ID(+)
                          AND B.NUMBAGIMSIZBOLUMID = NUMBAGIMSIZ.ID
                          AND NUMBAGIMSIZ.NUMBINAID = NUMB.ID
                          AND C.SBTKULLANIMAMACIID = K.ID(+)
                          AND C.SBTMUAFIYETID = M.ID(+)
                          AND C.SBTFAALIYETTURUID = FT.ID(+)"
            };
            // Returned as VtObje, the same type as the table descriptions, so VtOlustur can list
            // views and tables together.
            return vtView;
        }
    }
}
