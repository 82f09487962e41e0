/*
 * Builds and runs Oracle report queries over documents and archive locations. Each public method
 * takes an EbysSorguKriteri and returns a DataSet holding one named DataTable. The document
 * reports first gather optional filters into a string of trailing AND terms. They then build a
 * base SELECT limited to numbered documents (SAYI>0) and to a scope: a unit archive, a personal
 * archive, or a signer. Finally they append the filter string and sort by SAYIYILI and then SAYI,
 * both descending. Unit ID lists pass through IdListesiTemizleBosluk before they are placed inside
 * IN(...), and every query runs through VtIslem.ExecuteReader.
 */
using System;
using System.Data;
using System.Linq;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CInterface;

namespace Ebys.WS.CRapor
{
    public partial class RaporlarCI
    {



        /// <summary>
        /// Lists the documents filed in the archives of the given units. The document view is
        /// joined to its archive records, so a document with several archive records in the listed
        /// units appears once per record. Each of those rows carries its own EBYSEVRAKARSIVID and
        /// EBYSARSIVKONUMID.
        /// </summary>
        public static DataSet BirimArsivindekiEvrakRapor(EbysSorguKriteri gelenDegiskenler)
        {
            DataSet dataSet = new DataSet();

            // sqlSartCumleciVt receives the base SELECT later. Every term added to SartCumlesiSonu
            // starts with " AND ", so the whole string can be appended directly after the WHERE
            // clause with no joining logic.
            string sqlSartCumleciVt = "";
            string SartCumlesiSonu = "";
            // The start and end bounds each add their own inclusive comparison, so either one can
            // be given alone. When both are given, ISLEMTARIHI is bounded on both sides.
            if (gelenDegiskenler.BslIslemTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
            }
            if (gelenDegiskenler.BtsIslemTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
            }

            // Numeric filters treat any value greater than 0 as set. A value of 0 or below leaves
            // the column unrestricted.
            if (gelenDegiskenler.KurumTipi > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.KURUMTIP=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KurumTipi);
            }
            if (gelenDegiskenler.SdpID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EBYSSDPID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SdpID);
            }
            if (gelenDegiskenler.KurumID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EBYSKURUMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KurumID);
            }
            // Text filters are substring matches. The column is uppercased with Oracle NLS_UPPER
            // under Turkish sort rules and the input with ToUpper, and the input is wrapped in
            // %...%. A search for 'abc' therefore matches any name that contains ABC, whatever its
            // case.
            if (gelenDegiskenler.KurumIcerik != "")
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND NLS_UPPER(E.EBYSKURUMADI,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacir(gelenDegiskenler.KurumIcerik.ToUpper()) + "%'";
            }
            // The incoming document date must equal EVRAKTARIHI; unlike the processing and
            // numbering dates, this is not a range.
            if (gelenDegiskenler.GelenEvrakTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EVRAKTARIHI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelenEvrakTarihi);
            }
            // Unlike the text searches around it, the incoming document number must match EVRAKNO
            // exactly, not as a substring.
            if (gelenDegiskenler.GelenEvrakNo != "")
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EVRAKNO=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelenEvrakNo);
            }
            if (gelenDegiskenler.Konusu != "")
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND NLS_UPPER(E.KONUSU,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacir(gelenDegiskenler.Konusu.ToUpper()) + "%'";
            }
            if (gelenDegiskenler.Ozet != "")
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND NLS_UPPER(E.OZET,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacir(gelenDegiskenler.Ozet.ToUpper()) + "%'";
            }

            if (gelenDegiskenler.EvrakTurID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EBYSBELGETURID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EvrakTurID);
            }
            if (gelenDegiskenler.GelisTipiID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.GELISTIPI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelisTipiID);
            }
            if (gelenDegiskenler.AciliyetID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.ACILIYET=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.AciliyetID);
            }
            if (gelenDegiskenler.GizlilikID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.GIZLILIK=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GizlilikID);
            }
            if (gelenDegiskenler.SayiYili > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.SAYIYILI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SayiYili);
            }

            // Numbering-date bounds compare SAYITARIHI, a different column from the ISLEMTARIHI
            // bounds above, and both ends are inclusive.
            if (gelenDegiskenler.BslNumaratajTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.SAYITARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslNumaratajTarihi);
            }
            if (gelenDegiskenler.BtsNumaratajTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.SAYITARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsNumaratajTarihi);
            }

            // Only BslSayi is used, and it matches SAYI exactly rather than starting a range.
            if (gelenDegiskenler.BslSayi > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.SAYI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslSayi);
            }

            if (gelenDegiskenler.KayitYapanID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KayitYapanID);
            }
            // Reading Length requires Icerik to be non-null. A one-character value is ignored: 'x'
            // adds nothing, while 'xy' adds the test. The text is cast to RAW bytes and
            // dbms_lob.instr looks for its first occurrence from byte 1, so this match is byte for
            // byte and, unlike the NLS_UPPER searches, case-sensitive.
            if (gelenDegiskenler.Icerik.Length > 1)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND dbms_lob.instr (E.ICERIK,utl_raw.cast_to_raw ('" + TirnakKacir(gelenDegiskenler.Icerik) + "'),1,1) > 0";
            }
            // OCR text is kept in a separate table keyed by EBYSEVRAKID. EXISTS keeps one row per
            // document even when several OCR rows match. The same non-null requirement and
            // two-character minimum apply as for Icerik.
            if (gelenDegiskenler.Ocr.Length > 1)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND  EXISTS(SELECT * FROM DORLEZADOC.EBYSOCR T  WHERE T.EBYSEVRAKID=E.ID AND NLS_UPPER(T.OCRICERIK,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacir(gelenDegiskenler.Ocr.ToUpper()) + "%')";
            }




            // The base query begins here. The filter string is appended only after the unit,
            // location and access terms; every one of them is a plain AND term after WHERE.
            sqlSartCumleciVt = " SELECT E.*,'0' AS SEC,K.ID AS EBYSEVRAKARSIVID,K.EBYSARSIVKONUMID";
            sqlSartCumleciVt = sqlSartCumleciVt + " FROM V_EBYSEVRAK E,EBYSEVRAKARSIV K";
            sqlSartCumleciVt = sqlSartCumleciVt + " WHERE  E.ID=K.EBYSEVRAKID AND  E.SAYI>0 ";
            // This restricts the archive record's unit, not the document's own unit, to the listed
            // IDs.
            sqlSartCumleciVt = sqlSartCumleciVt + " AND  K.EBYSBIRIMID IN(" + IdListesiTemizleBosluk(gelenDegiskenler.BirimIDler) + ")";
            // The location filter also applies to the archive record, so only records stored in
            // that location produce rows.
            if (gelenDegiskenler.EbysArsivKonumID > 0)
            {
                sqlSartCumleciVt = sqlSartCumleciVt + " AND K.EBYSARSIVKONUMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysArsivKonumID);
            }
            // This makes an extra database call before the main query. If the person has any
            // access rows, a document is kept only when its GIZLILIK equals the GIZLILIK of one of
            // those rows. A person with no access rows gets no confidentiality restriction.
            if (VtIslem.ExecuteReader("SELECT * FROM EBYSPERSONELBELGEERISIM T  WHERE T.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID)).Rows.Count>0)
            {
                sqlSartCumleciVt = sqlSartCumleciVt + " AND  EXISTS(SELECT * FROM EBYSPERSONELBELGEERISIM T  WHERE T.GIZLILIK=E.GIZLILIK AND "+
                  " T.EBYSPERSONELID IN("+gelenDegiskenler.PersonelID.ToString()+"))";
            }
            // The filters go after the scope terms and before ORDER BY, which must remain last.
            sqlSartCumleciVt += SartCumlesiSonu;
            // Newest year comes first, then the highest number within each year. For example, the
            // year-number pairs (Y,15), (Y,3) and (Y-1,900) are returned in that order.
            sqlSartCumleciVt += " ORDER BY E.SAYIYILI DESC,E.SAYI DESC";



            DataTable dataTable = new DataTable("GELEN_ARSIV");
            dataTable = VtIslem.ExecuteReader(sqlSartCumleciVt);

            // The name is set on the table that ExecuteReader actually returned, so callers can
            // find it in the DataSet as GELEN_ARSIV.
            dataTable.TableName = "GELEN_ARSIV";
            dataSet.Tables.Add(dataTable);

            return dataSet;
        }






        /// <summary>
        /// Lists archived documents together with the name of their archive location. Each document
        /// is joined to its archive records and to the location of each record. The EXISTS term
        /// requires an archive record in one of the listed units. When BirimIDler is non-empty, the
        /// joined record itself must also be in those units, so only locations inside the requested
        /// units appear.
        /// </summary>
        public static DataSet BirimArsiviTasnifRapor(EbysSorguKriteri gelenDegiskenler)
        {
            DataSet dataSet = new DataSet();

            string sqlSartCumleciVt = "";
            string SartCumlesiSonu = "";
            // This filter block repeats the unit archive report clause for clause, so any change
            // to a filter must be made in each copy.
            if (gelenDegiskenler.BslIslemTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
            }
            if (gelenDegiskenler.BtsIslemTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
            }

            if (gelenDegiskenler.KurumTipi > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.KURUMTIP=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KurumTipi);
            }
            if (gelenDegiskenler.SdpID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EBYSSDPID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SdpID);
            }
            if (gelenDegiskenler.KurumID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EBYSKURUMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KurumID);
            }
            if (gelenDegiskenler.KurumIcerik != "")
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND NLS_UPPER(E.EBYSKURUMADI,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacir(gelenDegiskenler.KurumIcerik.ToUpper()) + "%'";
            }
            if (gelenDegiskenler.GelenEvrakTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EVRAKTARIHI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelenEvrakTarihi);
            }
            if (gelenDegiskenler.GelenEvrakNo != "")
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EVRAKNO=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelenEvrakNo);
            }
            if (gelenDegiskenler.Konusu != "")
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND NLS_UPPER(E.KONUSU,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacir(gelenDegiskenler.Konusu.ToUpper()) + "%'";
            }
            if (gelenDegiskenler.Ozet != "")
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND NLS_UPPER(E.OZET,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacir(gelenDegiskenler.Ozet.ToUpper()) + "%'";
            }

            if (gelenDegiskenler.EvrakTurID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EBYSBELGETURID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EvrakTurID);
            }
            if (gelenDegiskenler.GelisTipiID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.GELISTIPI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelisTipiID);
            }
            if (gelenDegiskenler.AciliyetID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.ACILIYET=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.AciliyetID);
            }
            if (gelenDegiskenler.GizlilikID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.GIZLILIK=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GizlilikID);
            }
            if (gelenDegiskenler.SayiYili > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.SAYIYILI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SayiYili);
            }


            if (gelenDegiskenler.BslNumaratajTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.SAYITARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslNumaratajTarihi);
            }
            if (gelenDegiskenler.BtsNumaratajTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.SAYITARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsNumaratajTarihi);
            }

            if (gelenDegiskenler.BslSayi > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.SAYI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslSayi);
            }

            if (gelenDegiskenler.KayitYapanID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KayitYapanID);
            }
            if (gelenDegiskenler.Icerik.Length > 1)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND dbms_lob.instr (E.ICERIK,utl_raw.cast_to_raw ('" + TirnakKacir(gelenDegiskenler.Icerik) + "'),1,1) > 0";
            }
            if (gelenDegiskenler.Ocr.Length > 1)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND  EXISTS(SELECT * FROM DORLEZADOC.EBYSOCR T  WHERE T.EBYSEVRAKID=E.ID AND NLS_UPPER(T.OCRICERIK,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacir(gelenDegiskenler.Ocr.ToUpper()) + "%')";
            }


            // K.ADI comes out as KONUM, the name of the location of each joined archive record.
            sqlSartCumleciVt = "  SELECT E.*,K.ADI AS KONUM,'0' AS SEC";
            sqlSartCumleciVt = sqlSartCumleciVt + "  FROM V_EBYSEVRAK E,EBYSEVRAKARSIV A,EBYSARSIVKONUM K";
            sqlSartCumleciVt = sqlSartCumleciVt + " WHERE    E.ID=A.EBYSEVRAKID "
            + "            AND A.EBYSARSIVKONUMID=K.ID  AND E.SAYI>0 ";
            // The subquery is left open here so that the optional unit check on the outer alias A
            // can be placed inside it. The closing parenthesis is added further down.
            sqlSartCumleciVt = sqlSartCumleciVt + " AND  EXISTS(SELECT * FROM EBYSEVRAKARSIV T  WHERE T.EBYSEVRAKID=E.ID "
                + " AND  T.EBYSBIRIMID IN(" + IdListesiTemizleBosluk(gelenDegiskenler.BirimIDler) + ")";
            // A refers to the outer archive row, so this correlated term decides which archive
            // row, and therefore which location, each output row shows. It does more than decide
            // whether the document qualifies.
            if (gelenDegiskenler.BirimIDler != "" && gelenDegiskenler.BirimIDler != null)
            {
                sqlSartCumleciVt = sqlSartCumleciVt + " AND A.EBYSBIRIMID IN(" + IdListesiTemizleBosluk(gelenDegiskenler.BirimIDler) + ")";
            }
            // This closes the EXISTS opened above. The filter string must come after it so that
            // its AND terms apply to the outer query.
            sqlSartCumleciVt = sqlSartCumleciVt + " )";
            sqlSartCumleciVt += SartCumlesiSonu;
            sqlSartCumleciVt += " ORDER BY E.SAYIYILI DESC,E.SAYI DESC";



            DataTable dataTable = new DataTable("GELEN_ARSIV");
            dataTable = VtIslem.ExecuteReader(sqlSartCumleciVt);

            dataTable.TableName = "GELEN_ARSIV";
            dataSet.Tables.Add(dataTable);

            return dataSet;
        }




        /// <summary>
        /// Lists archive locations with their name, TASFIYETARIHI and a value that the database
        /// function FN_EBYSARSIVKONUMHIYARASI computes from each location ID. Every location row
        /// with an ID greater than 0 is returned.
        /// </summary>
        public static DataSet KlasorTasnifRapor(EbysSorguKriteri gelenDegiskenler)
        {
            DataSet dataSet = new DataSet();

            string sqlSartCumleciVt = "";
            string SartCumlesiSonu = "";



            // There is no ORDER BY, so rows come back in whatever order the database produces.
            sqlSartCumleciVt = " SELECT ADI,TASFIYETARIHI,FN_EBYSARSIVKONUMHIYARASI(ID) AS HIYARASI,'0' AS SEC FROM EBYSARSIVKONUM WHERE ID>0";



            DataTable dataTable = new DataTable("KLASOR_TASFIYE");
            dataTable = VtIslem.ExecuteReader(sqlSartCumleciVt);

            // Unlike the document reports, this table is named KLASOR_TASFIYE, and callers must
            // look it up under that name.
            dataTable.TableName = "KLASOR_TASFIYE";
            dataSet.Tables.Add(dataTable);

            return dataSet;
        }




        /// <summary>
        /// Lists the documents in the personal archive of PersonelID. Membership is tested with
        /// EXISTS instead of a join, so a document filed in several of the person's folders still
        /// appears only once. Only document view columns are returned.
        /// </summary>
        public static DataSet KisiselArsivindekiEvrakRapor(EbysSorguKriteri gelenDegiskenler)
        {
            DataSet dataSet = new DataSet();

            string sqlSartCumleciVt = "";
            string SartCumlesiSonu = "";
            // This filter block matches the other archive reports line for line, so any change to
            // it has to be repeated in each report.
            if (gelenDegiskenler.BslIslemTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
            }
            if (gelenDegiskenler.BtsIslemTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
            }

            if (gelenDegiskenler.KurumTipi > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.KURUMTIP=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KurumTipi);
            }
            if (gelenDegiskenler.SdpID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EBYSSDPID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SdpID);
            }
            if (gelenDegiskenler.KurumID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EBYSKURUMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KurumID);
            }
            if (gelenDegiskenler.KurumIcerik != "")
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND NLS_UPPER(E.EBYSKURUMADI,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacir(gelenDegiskenler.KurumIcerik.ToUpper()) + "%'";
            }
            if (gelenDegiskenler.GelenEvrakTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EVRAKTARIHI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelenEvrakTarihi);
            }
            if (gelenDegiskenler.GelenEvrakNo != "")
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EVRAKNO=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelenEvrakNo);
            }
            if (gelenDegiskenler.Konusu != "")
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND NLS_UPPER(E.KONUSU,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacir(gelenDegiskenler.Konusu.ToUpper()) + "%'";
            }
            if (gelenDegiskenler.Ozet != "")
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND NLS_UPPER(E.OZET,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacir(gelenDegiskenler.Ozet.ToUpper()) + "%'";
            }

            if (gelenDegiskenler.EvrakTurID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EBYSBELGETURID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EvrakTurID);
            }
            if (gelenDegiskenler.GelisTipiID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.GELISTIPI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelisTipiID);
            }
            if (gelenDegiskenler.AciliyetID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.ACILIYET=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.AciliyetID);
            }
            if (gelenDegiskenler.GizlilikID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.GIZLILIK=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GizlilikID);
            }
            if (gelenDegiskenler.SayiYili > 0)
            {
                // In the personal archive report the year must match SAYIYILI exactly, as in the
                // other reports.
                SartCumlesiSonu = SartCumlesiSonu + " AND E.SAYIYILI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SayiYili);
            }

            if (gelenDegiskenler.BslNumaratajTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.SAYITARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslNumaratajTarihi);
            }
            if (gelenDegiskenler.BtsNumaratajTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.SAYITARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsNumaratajTarihi);
            }

            if (gelenDegiskenler.BslSayi > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.SAYI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslSayi);
            }

            if (gelenDegiskenler.KayitYapanID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KayitYapanID);
            }
            if (gelenDegiskenler.Icerik.Length > 1)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND dbms_lob.instr (E.ICERIK,utl_raw.cast_to_raw ('" + TirnakKacir(gelenDegiskenler.Icerik) + "'),1,1) > 0";
            }
            if (gelenDegiskenler.Ocr.Length > 1)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND  EXISTS(SELECT * FROM DORLEZADOC.EBYSOCR T  WHERE T.EBYSEVRAKID=E.ID AND NLS_UPPER(T.OCRICERIK,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacir(gelenDegiskenler.Ocr.ToUpper()) + "%')";
            }


            // Only E.* is selected: there are no archive, location or SEC columns, unlike the unit
            // archive reports.
            sqlSartCumleciVt = " SELECT E.*";
            sqlSartCumleciVt = sqlSartCumleciVt + " FROM V_EBYSEVRAK E";
            sqlSartCumleciVt = sqlSartCumleciVt + " WHERE   E.SAYI>0 ";
            // PersonelID is written in as its ToString text. The subquery stays open so that the
            // optional folder filter applies to the same personal archive row T.
            sqlSartCumleciVt = sqlSartCumleciVt + " AND  EXISTS(SELECT * FROM EBYSEVRAKKISISELARSIV T  WHERE T.EBYSEVRAKID=E.ID "
                + " AND  T.EBYSPERSONELID IN(" + gelenDegiskenler.PersonelID.ToString() + ")";
            // When a folder ID greater than 0 is given, the document must be filed by this person
            // in that folder. Otherwise, any of the person's folders counts.
            if (gelenDegiskenler.EbysKiseselArsivKlasorID > 0)
            {
                sqlSartCumleciVt = sqlSartCumleciVt + " AND T.EBYSKISISELARSIVID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysKiseselArsivKlasorID);
            }
            // This closes the EXISTS before the shared filters are appended to the outer query.
            sqlSartCumleciVt = sqlSartCumleciVt + " )";
            sqlSartCumleciVt += SartCumlesiSonu;
            sqlSartCumleciVt += " ORDER BY E.SAYIYILI DESC,E.SAYI DESC";



            DataTable dataTable = new DataTable("GELEN_ARSIV");
            dataTable = VtIslem.ExecuteReader(sqlSartCumleciVt);

            dataTable.TableName = "GELEN_ARSIV";
            dataSet.Tables.Add(dataTable);

            return dataSet;
        }






        /// <summary>
        /// Lists documents that PersonelID has acted on: EBYSEVRAKHAVALEPERSONEL rows with
        /// DURUMU=1, joined to EBYSEVRAK and its SDP and unit rows. Code columns get readable
        /// labels. A document with several such rows for the person appears once per row, each with
        /// that row's IMZATIP and DURUMTARIH.
        /// </summary>
        public static DataSet ImzaladıgımEvraklarRapor(EbysSorguKriteri gelenDegiskenler)
        {
            DataSet dataSet = new DataSet();

            string sqlSartCumleciVt = "";
            string SartCumlesiSonu = "";
            // This filter block is a subset of the archive reports' block. Konusu is placed
            // earlier, and signature-date bounds are added further down.
            if (gelenDegiskenler.BslIslemTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
            }
            if (gelenDegiskenler.BtsIslemTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
            }
            if (gelenDegiskenler.KurumTipi > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.KURUMTIP=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KurumTipi);
            }
            if (gelenDegiskenler.SdpID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EBYSSDPID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SdpID);
            }
            if (gelenDegiskenler.KurumID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EBYSKURUMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KurumID);
            }
            if (gelenDegiskenler.KurumIcerik != "")
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND NLS_UPPER(E.EBYSKURUMADI,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacir(gelenDegiskenler.KurumIcerik.ToUpper()) + "%'";
            }
            if (gelenDegiskenler.Konusu != "")
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND NLS_UPPER(E.KONUSU,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacir(gelenDegiskenler.Konusu.ToUpper()) + "%'";
            }
            if (gelenDegiskenler.GelenEvrakTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EVRAKTARIHI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelenEvrakTarihi);
            }
            if (gelenDegiskenler.GelenEvrakNo != "")
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EVRAKNO=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelenEvrakNo);
            }

            if (gelenDegiskenler.EvrakTurID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.EBYSBELGETURID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EvrakTurID);
            }
            if (gelenDegiskenler.GelisTipiID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.GELISTIPI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelisTipiID);
            }
            if (gelenDegiskenler.AciliyetID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.ACILIYET=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.AciliyetID);
            }
            if (gelenDegiskenler.GizlilikID > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.GIZLILIK=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GizlilikID);
            }




            if (gelenDegiskenler.BslNumaratajTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.SAYITARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslNumaratajTarihi);
            }
            if (gelenDegiskenler.BtsNumaratajTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.SAYITARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsNumaratajTarihi);
            }

            // The signature-date bounds apply to DURUMTARIH on the routing row, not to any
            // document date, and both ends are inclusive.
            if (gelenDegiskenler.BslImzaTarihiTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND I.DURUMTARIH>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslImzaTarihiTarihi);
            }
            if (gelenDegiskenler.BtsImzaTarihiTarihi != null)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND I.DURUMTARIH<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsImzaTarihiTarihi);
            }
            if (gelenDegiskenler.BslSayi > 0)
            {
                SartCumlesiSonu = SartCumlesiSonu + " AND E.SAYI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslSayi);
            }

         // DECODE maps each listed code to a label and gives NULL for any code not listed; for
         // example, GIZLILIK 7 leaves GIZLILIKADI empty. OLUSTURAN and SAYIBILGISI join the user
         // name, the date as DD.MM.YYYY and the time, and the C# \r\n puts real line breaks and
         // spaces into them. If no user row matches, Oracle treats the NULL name as empty in ||.
         // The inner joins drop documents that have no matching SDP or unit row.
         sqlSartCumleciVt = " SELECT E.*,    DECODE(E.IMZATUR,1,'Islak',2,'Elektronik') AS IMZATURU,"+
                        "DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,"+
                        "DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,"+
                        "DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,"+
                        "(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' \r\n                        "+
                        "Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' \r\n                        "+
                        "Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,"+
                        "(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)||' \r\n                        "+
                        "Tarih:'||TO_CHAR(E.SAYITARIHI,'DD.MM.YYYY')||' \r\n                        "+
                        "Saat :'||E.SAYISAATI AS SAYIBILGISI,P.TAMKODU||' ('||P.ADI||') ' AS SDP,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI"+
                        ",(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID) AS BIRIMADI,DECODE(E.GONDERIMTIPI,1,'Kurum İçi',2,'Kurum Dışı') AS GONDERIMTIPIADI,DECODE(I.TUR,1,'ONAY',2,'PARAF',3,'UYGUN GÖRÜŞ',4,'OLUR') AS IMZATIP,I.DURUMTARIH"+
                        " FROM EBYSEVRAK E,EBYSSDP P,EBYSBIRIM B,EBYSEVRAKHAVALEPERSONEL I"+
                        " WHERE E.EBYSSDPID=P.ID AND"+
                        " E.ID=I.EBYSEVRAKID AND I.DURUMU=1 AND"+
                        "  E.EBYSBIRIMID=B.ID AND "+
                        "  E.EVRAKTIPI>1 AND "+
                        "  E.SAYI>0 ";
            // Here the shared filters are appended before the unit, send-type and person terms.
            // All of them are ANDed, so their order does not change the result; only ORDER BY must
            // come last.
            sqlSartCumleciVt += SartCumlesiSonu;
            // The unit filter applies to the document's own EBYSBIRIMID, and it is skipped when
            // the list is empty or null.
            if (gelenDegiskenler.BirimIDler != "" && gelenDegiskenler.BirimIDler != null)
            {
                sqlSartCumleciVt = sqlSartCumleciVt + " AND E.EBYSBIRIMID IN(" + IdListesiTemizleBosluk(gelenDegiskenler.BirimIDler) + ")";
            }
            if (gelenDegiskenler.GidenGonderimTipi > 0)
            {
                sqlSartCumleciVt = sqlSartCumleciVt + " AND E.GONDERIMTIPI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GidenGonderimTipi);
            }
            sqlSartCumleciVt = sqlSartCumleciVt + " AND I.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            sqlSartCumleciVt += " ORDER BY E.SAYIYILI DESC,E.SAYI DESC";



            DataTable dataTable = new DataTable("GELEN_ARSIV");
            dataTable = VtIslem.ExecuteReader(sqlSartCumleciVt);

            // The table name GELEN_ARSIV is the same one the archive reports use, so callers read
            // every document report the same way.
            dataTable.TableName = "GELEN_ARSIV";
            dataSet.Tables.Add(dataTable);

            return dataSet;
        }

        /// <summary>
        /// Keeps only digits, commas and whitespace, and drops every other character. For example,
        /// '12, 7;x' becomes '12, 7' because the semicolon and the letter are removed. A null input
        /// comes back as null. An input with no digits, commas or whitespace becomes an empty
        /// string, which leaves the IN() list empty.
        /// </summary>
        private static string IdListesiTemizleBosluk(string idler)
        {
            if (idler == null)
                return idler;
            // char.IsWhiteSpace also keeps tabs and newlines. char.IsDigit accepts any Unicode
            // decimal digit, not only 0 to 9.
            return new string(idler.Where(k => char.IsDigit(k) || k == ',' || char.IsWhiteSpace(k)).ToArray());
        }
    }
}
