/*
 * Finds tecil (deferral) records whose installments are counted as missed, for a tecil type, an
 * optional range of register codes and optional date ranges, and returns them as a DataTable named
 * TECILAKSATANLAR. The method first reads the general tecil parameters to get the tax item id. It
 * then runs one query for the candidate tecil headers and joins them to their register records.
 * For each header it runs a second query that counts that declaration's debt rows. Only headers
 * whose count reaches the requested installment count are copied into the result.
 */
using Kent.Common;
using System.Data;

namespace Tecil.WS.CIslem
{
    public class TecilIptalCI
    {
        /// <summary>
        /// Returns an empty table with the same columns when no header matches or no header reaches
        /// the threshold. The work costs one database round trip per candidate header.
        /// </summary>
        public DataTable AksatilanTaksitler(Tecil.Lib.CInterface.TecilIptalType pIslem)
        {
            // The parameters are read once, and VergiKalemiIdTecil is used by both the header
            // query and every per-header debt query.
            Tecil.Lib.CLib.TecilGenelParametreCL tecilgenelparametrecl = new TecilGenelParametreCI().Oku();

            #region kolonlar
            // These column names and types are the contract for callers. CEPTEL is stored as a
            // long, so the value goes through KentLong rather than being kept as text.
            DataTable dt = new DataTable();
            dt.Columns.Add("KODU", typeof(long));
            dt.Columns.Add("ADI", typeof(string));
            dt.Columns.Add("SOYADI", typeof(string));
            dt.Columns.Add("ISLEMNO", typeof(long));
            dt.Columns.Add("AKSATILANTAKSITSAYISI", typeof(int));
            dt.Columns.Add("BVKTAHAKKUKTECILBASLIKID", typeof(long));
            dt.Columns.Add("BVKBEYANID", typeof(long));
            dt.Columns.Add("SICILID", typeof(long));
            dt.Columns.Add("CEPTEL", typeof(long));
            dt.TableName = "TECILAKSATANLAR";
            #endregion

            string komut = "";
            // The base query selects tecil headers of the requested type that have no application
            // cancellation, with BASVURUIPTAL equal to 0 or NULL.
            komut = " SELECT TB.BVKSICILID, TB.ISLEMNO, TB.BVKBEYANID, TB.ID TECILBASLIKID, S.ID AS SICILID, S.KODU, S.ADI, S.SOYADI ,s.CEPTEL\r\n                      FROM BVKTAHAKKUKTECILBASLIK TB, BVKSICIL S \r\n\t\t              WHERE TB.TECILTIPI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIslem.TecilTipi) + "\r\n                            AND   TB.BVKSICILID = S.ID \r\n                            AND ( TB.BASVURUIPTAL = 0  OR TB.BASVURUIPTAL IS NULL ) ";
            // A code of 0 or less leaves that end of the register-code range open, so with both
            // codes at 0 every register is included.
            if(pIslem.BslSicilKodu >0)
            {
                komut += " AND S.KODU >=  " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIslem.BslSicilKodu);
            }
            if (pIslem.BtsSicilKodu > 0)
            {
                komut += " AND S.KODU <=  " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIslem.BtsSicilKodu);
            }
            // The EXISTS subquery keeps a header only if its declaration has at least one debt row
            // for the tecil tax item. The date filters appended below go inside this subquery.
            komut+= " AND EXISTS ( SELECT V.BVKTAHAKKUKDETAYID \r\n                                    FROM V_BVKBORC V, BVKTAHAKKUKBASLIK B \r\n                                    WHERE V.BVKTAHAKKUKBASLIKID = B.ID \r\n                                         AND B.BVKBEYANID = TB.BVKBEYANID \r\n                                         AND V.SBTVERGIKALEMIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(tecilgenelparametrecl.VergiKalemiIdTecil);
            if (ObjeDonustur.KentIsDate(pIslem.BslVadeTarihi))
            {
                komut += " AND V.VADETARIHI >=  " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIslem.BslVadeTarihi);
            }
            if (ObjeDonustur.KentIsDate(pIslem.BtsVadeTarihi))
            {
                komut += " AND V.VADETARIHI <=  " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIslem.BtsVadeTarihi);
            }
            if (ObjeDonustur.KentIsDate(pIslem.BslDilekceTarihi))
            {
                // TB here is the outer header, so the petition-date range filters headers through
                // the subquery's correlation.
                komut += " AND TB.ISLEMTARIHI >=  " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIslem.BslDilekceTarihi);
            }
            if (ObjeDonustur.KentIsDate(pIslem.BtsDilekceTarihi))
            {
                komut += " AND TB.ISLEMTARIHI <=  " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIslem.BtsDilekceTarihi);
            }
            // This closes the EXISTS. From here on, filters apply to the header itself.
            komut += "             ) ";
            // When both flags are set, both conditions are added, so TAKSITSAYISI must equal 1 and
            // 2 at once and no header is returned.
            if (pIslem.PesinTekmi)
            {
                komut += "AND TB.TAKSITSAYISI=1  ";
            }
            if (pIslem.PesinCiftmi)
            {
                komut += "AND TB.TAKSITSAYISI=2  ";
            }
            komut += @" ORDER BY S.KODU,TB.BASVURUTARIHI, TB.ISLEMNO ";

            DataTable dttecil = null;
            dttecil = BelmeRo.WS.Vt.VtIslem.ExecuteReader(komut);
            long beyanID = 0;
            foreach (DataRow drtecil in dttecil.Rows)
            {
               // taksit aksatıyor mu

                beyanID = ObjeDonustur.KentLong(drtecil["BVKBEYANID"]);

                komut = "";
                // The per-declaration count uses the same tax item and due-date range, but not the
                // petition-date range, which applies only to header selection.
                komut = " SELECT BVKTAHAKKUKDETAYID \r\n                               FROM V_BVKBORC V \r\n                               WHERE V.BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(beyanID) + "\r\n                                     AND V.SBTVERGIKALEMIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(tecilgenelparametrecl.VergiKalemiIdTecil);
                if (ObjeDonustur.KentIsDate(pIslem.BslVadeTarihi))
                {
                    komut += " AND V.VADETARIHI >=  " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIslem.BslVadeTarihi);
                }
                if (ObjeDonustur.KentIsDate(pIslem.BtsVadeTarihi))
                {
                    komut += " AND V.VADETARIHI <=  " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIslem.BtsVadeTarihi);
                }

                komut += " ORDER BY V.TAKSITNO ";

                DataTable dborc = null;
                dborc = BelmeRo.WS.Vt.VtIslem.ExecuteReader(komut);
                int aksaksayisi = 0;
                // The loop adds one per row, so aksaksayisi ends up equal to the number of debt
                // rows returned.
                if (dborc.Rows.Count > 0)
                {
                    for (int k = 0; k < dborc.Rows.Count; k++)
                    {
                       aksaksayisi += 1;
                    }
                }

                // For example, with TaksitSayisi = 2, a declaration with 3 matching debt rows is
                // added with AKSATILANTAKSITSAYISI = 3, while one with 1 row is skipped. With
                // TaksitSayisi of 0 or less, every header is added, even one with 0 rows.
                if (aksaksayisi >= pIslem.TaksitSayisi)
                {
                    DataRow drNew = dt.NewRow();
                    drNew["KODU"] = ObjeDonustur.KentLong(drtecil["KODU"]);
                    drNew["ADI"] = ObjeDonustur.KentString(drtecil["ADI"]);
                    drNew["SOYADI"] = ObjeDonustur.KentString(drtecil["SOYADI"]);
                    drNew["ISLEMNO"] = ObjeDonustur.KentLong(drtecil["ISLEMNO"]);
                    drNew["AKSATILANTAKSITSAYISI"] = ObjeDonustur.KentInt(aksaksayisi);
                    drNew["BVKTAHAKKUKTECILBASLIKID"] = ObjeDonustur.KentLong(drtecil["TECILBASLIKID"]);
                    drNew["BVKBEYANID"] = ObjeDonustur.KentLong(drtecil["BVKBEYANID"]);
                    drNew["SICILID"] = ObjeDonustur.KentLong(drtecil["SICILID"]);
                    drNew["CEPTEL"] = ObjeDonustur.KentLong(drtecil["CEPTEL"]);
                    dt.Rows.Add(drNew);
                }

            }

            return dt;
        
        }
    }
}
