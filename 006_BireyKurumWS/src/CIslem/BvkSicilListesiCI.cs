/*
 * Runs read-only Oracle queries for the registry search screen and returns each result as a
 * DataTable. SicilListesi builds one SELECT from a BvkBeyanSicilSorguKriteri, where each criterion
 * either narrows the rows or is skipped. The other two methods return code lists for group and
 * professional chamber. Each method runs its query through VtIslem.ExecuteReader and names the
 * resulting table after its source table.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CInterface;
using System.Data;

namespace BireyKurum.WS.CIslem
{
    public class BvkSicilListesiCI
    {
        internal static DataTable SicilListesi(BvkBeyanSicilSorguKriteri kriter)
        {
            // Each numeric criterion is skipped when it equals -33 and otherwise must match its
            // column exactly. Each text criterion is skipped when it is null or blank after
            // trimming. Otherwise both sides are upper-cased with Turkish linguistic rules and
            // matched as a substring, so Adi "ay" matches ADI "AYŞE". GercekKisiTuzelKisi is
            // matched against YETKILISI. MUKELLEFTIPI maps NULL or 0 to 'TANIMSIZ', 1 to 'GERÇEK'
            // and 2 to 'TÜZEL', and any other value to NULL. The LEFT JOIN keeps records with no
            // group, and their SICILGRUB is NULL.
            string sqlString =
                $@"SELECT 
                                            S.ID, S.KODU,
                                            CASE
                                            WHEN NVL(S.MUKELLEFTIPI,0) = 0 THEN 'TANIMSIZ'
                                            WHEN S.MUKELLEFTIPI = 1 THEN 'GERÇEK'
                                            WHEN S.MUKELLEFTIPI = 2 THEN 'TÜZEL'
                                            END AS MUKELLEFTIP, 
                                            G.ADI SICILGRUB, S.TCKIMLIKNO,S.ADI, S.SOYADI,S.YETKILISI, S.DUZADRES, S.BABAADI, S.ANAADI,S.DOGUMYERI, S.DOGUMTARIHI
                                            FROM BVKSICIL S
                                            LEFT JOIN SBTSICILGRUP G ON S.SBTSICILGRUPID = G.ID
                                            WHERE ({SqlVtIslem.SqlKolonEkle(kriter.SicilGrup)} = -33 OR {SqlVtIslem.SqlKolonEkle(kriter.SicilGrup)} = S.SBTSICILGRUPID)
                                            AND ({SqlVtIslem.SqlKolonEkle(kriter.SicilNo)} = -33 OR {SqlVtIslem.SqlKolonEkle(kriter.SicilNo)} = S.KODU)
                                            AND ({SqlVtIslem.SqlKolonEkle(kriter.VergiNo)} = -33 OR {SqlVtIslem.SqlKolonEkle(kriter.VergiNo)} = S.VERGINO)
                                            AND ({SqlVtIslem.SqlKolonEkle(kriter.TCKimlikNo)} = -33 OR {SqlVtIslem.SqlKolonEkle(kriter.TCKimlikNo)} = S.TCKIMLIKNO)
                                            AND (NVL(LENGTH(TRIM({SqlVtIslem.SqlKolonEkle(kriter.Adi)})),0) = 0 OR nls_upper(S.ADI, 'NLS_SORT = XTURKISH') LIKE '%' || nls_upper({SqlVtIslem.SqlKolonEkle(kriter.Adi)}, 'NLS_SORT = XTURKISH') || '%')
                                            AND (NVL(LENGTH(TRIM({SqlVtIslem.SqlKolonEkle(kriter.Soyadi)})),0) = 0 OR nls_upper(S.SOYADI, 'NLS_SORT = XTURKISH') LIKE '%' || nls_upper({SqlVtIslem.SqlKolonEkle(kriter.Soyadi)}, 'NLS_SORT = XTURKISH') || '%')
                                            AND (NVL(LENGTH(TRIM({SqlVtIslem.SqlKolonEkle(kriter.GercekKisiTuzelKisi)})),0) = 0 OR nls_upper(S.YETKILISI, 'NLS_SORT = XTURKISH') LIKE '%' || nls_upper({SqlVtIslem.SqlKolonEkle(kriter.GercekKisiTuzelKisi)}, 'NLS_SORT = XTURKISH') || '%')
                                            AND (NVL(LENGTH(TRIM({SqlVtIslem.SqlKolonEkle(kriter.BabaAdi)})),0) = 0 OR nls_upper(S.BABAADI, 'NLS_SORT = XTURKISH') LIKE '%' || nls_upper({SqlVtIslem.SqlKolonEkle(kriter.BabaAdi)}, 'NLS_SORT = XTURKISH') || '%')
                                            AND (NVL(LENGTH(TRIM({SqlVtIslem.SqlKolonEkle(kriter.AnaAdi)})),0) = 0 OR nls_upper(S.ANAADI, 'NLS_SORT = XTURKISH') LIKE '%' || nls_upper({SqlVtIslem.SqlKolonEkle(kriter.AnaAdi)}, 'NLS_SORT = XTURKISH') || '%')
                                            AND ({SqlVtIslem.SqlKolonEkle(kriter.MeslekOdasi)} = -33 OR {SqlVtIslem.SqlKolonEkle(kriter.MeslekOdasi)} = S.SBTMESLEKODAID)
                                            ORDER BY KODU";
            var d= VtIslem.ExecuteReader(sqlString);
            // Gives the result the source table's name so callers can tell the returned tables
            // apart.
            d.TableName = "BVKSICIL";
            return d;
        }

        internal static DataTable SicilGrupListesi()
        {
            var d=VtIslem.ExecuteReader("SELECT ID,KODU,ADI FROM SBTSICILGRUP ORDER BY KODU");
            d.TableName = "SBTSICILGRUP";
            return d;
        }

        internal static DataTable MeslekOdaListesi()
        {
            var d=VtIslem.ExecuteReader("SELECT ID,KODU,ADI FROM SBTMESLEKODA ORDER BY KODU");
            d.TableName = "SBTMESLEKODA";
            return d;
        }
    }
}
