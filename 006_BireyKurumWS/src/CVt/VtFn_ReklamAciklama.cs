using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    /// <summary>
    /// Creates FN_REKLAMACIKLAMA, a short text for the advertisement that an accrual line belongs
    /// to: the sizes, count and note of the BVKBEYANKAPSAMREKLAM row with the declaration and
    /// REKLAMSIRA equal to the line's BEYANALTSIRA; an empty string when there is no single such
    /// row.
    /// </summary>
    public class VtFn_ReklamAciklama : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vtFonk = new VtFunction();
            vtFonk.ObjeAd = "FN_REKLAMACIKLAMA";
            vtFonk.Sql = @"CREATE OR REPLACE FUNCTION FN_REKLAMACIKLAMA( pBVKBEYANID number, pBEYANALTSIRA number)
                        RETURN varchar2
                        AS  xAciklama Varchar2(250);
                        BEGIN
                            xAciklama := '';
                            BEGIN
                            SELECT SUBSTR('EBAT:' || R.EBAT1 || 'X' || R.EBAT2 || ' ADET:' || R.ADET ||
                                          CASE WHEN R.ACIKLAMA IS NULL THEN '' ELSE ' ' || R.ACIKLAMA END, 1, 250)
                              INTO xAciklama
                              FROM BVKBEYANKAPSAMREKLAM R
                             WHERE R.BVKBEYANID = pBVKBEYANID AND R.REKLAMSIRA = pBEYANALTSIRA;
                            EXCEPTION WHEN OTHERS THEN xAciklama := '';
                            END;
                           RETURN xAciklama ;
                        END;";
            return vtFonk;
        }
    }
}
