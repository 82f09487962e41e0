/*
 * Lists, reads, saves, deletes and steps through rows of the EBYSKURUMDAGITIMSABLOM table. Reads
 * build SQL text and either fill a DataTable through VtIslem.ExecuteReader or open a VtBaglan
 * connection and read one KODU value with an OracleDataReader. OkuKey finds a row by KODU and
 * hands its ID to OkuId, so both return a bean filled the same way. Kayit reads the stored row
 * through OkuId before changing an existing bean, inserts through VtIslem.VtDorlezaId when the
 * bean is new, and then always runs the bean's own update text. Iptal stamps the last-change user
 * and date, logs, then deletes; KayitKonumlan gives the first, previous, next or last KODU.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;

namespace Ebys.WS.CIslem
{
    /// <summary>
    /// Has no fields; every method works only on its arguments and the database, opening and
    /// closing its own connection where it needs one.
    /// </summary>
    public class EbysKurumDagitimSablonCI
    {
        #region Grid

        /// <summary>
        /// Verilen parametre değerlerine göre EBYSKURUMDAGITIMSABLOM tablosundan verileri dataset olarak return eder.
        /// </summary>
        /// <param name="paramAramaTuru"></param>
        /// <param name="paramKodu"></param>
        /// <param name="paramAdi"></param>
        /// <returns></returns>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            // Length of the search text, used as the substring length so only the first N
            // characters of ADI are compared.
            int YAZI_UZUNLUK = 0;
            DataSet Ds = new DataSet();
            DataTable dtEbysKurumDagitimSablon = new DataTable("EBYSKURUMDAGITIMSABLOM");

            // The "WHERE 1 = 1 " base lets every optional filter start with AND, and its trailing
            // space keeps the later ORDER BY apart when no filter is added.
            string metin = "SELECT  * FROM " + "EBYSKURUMDAGITIMSABLOM WHERE 1 = 1 ";

            // Any other search type, or an empty name, lists every row; paramKodu is not used in
            // this query. With type 2, paramAdi must not be null because its Length is read.
            if (paramAramaTuru == 2) //Adi
            {
                if (paramAdi.Length > 0)
                {
                    YAZI_UZUNLUK = paramAdi.Length;
                    // Example: "abc" gives SubStr(ADI, 0, 3) LIKE 'ABC%'; Oracle treats start 0 as
                    // 1. The input is upper-cased while ADI is compared as stored, and single
                    // quotes are doubled, so "o'k" becomes 'O''K%'.
                    metin += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(YAZI_UZUNLUK) + ") LIKE '" + (paramAdi).ToUpper().Replace("'", "''") + "%' ";
                }
            }
            metin += "ORDER BY ADI";

            // The reader's result replaces the table created above, so its name is set again on
            // the next line; callers find it in the DataSet under this name.
            dtEbysKurumDagitimSablon = VtIslem.ExecuteReader(metin);
            dtEbysKurumDagitimSablon.TableName = "EBYSKURUMDAGITIMSABLOM";

            Ds.Tables.Add(dtEbysKurumDagitimSablon);

            return Ds;
        }

        #endregion Grid

        #region Oku Section

        /// <summary>
        /// EBYSKURUMDAGITIMSABLOM tablosundaki bilgiyi ID sutun değerine göre okur.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EbysKurumDagitimSablonBean OkuId(long id)
        {
            // KayitVarmi is set to true only when a row is found, so callers use it to tell a
            // missing ID from a hit.
            EbysKurumDagitimSablonBean ebysKurumDagitimSablon = new EbysKurumDagitimSablonBean();

            // ID>0 and KODU>0 mean rows with a non-positive key are never returned, even when the
            // requested id matches.
            string metin = "SELECT *"
                            + " FROM EBYSKURUMDAGITIMSABLOM "
                            + " WHERE ID>0"
                            + " AND KODU>0"
                            + " AND ID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dtEbysKurumDagitimSablon = null;
            dtEbysKurumDagitimSablon = VtIslem.ExecuteReader(metin);

            if (dtEbysKurumDagitimSablon.Rows.Count > 0)
            {
                // If several rows matched, each pass overwrites the fields and the last row wins;
                // the whole result table is also kept on the bean.
                for (int i = 0; i < dtEbysKurumDagitimSablon.Rows.Count; i++)
                {
                    ebysKurumDagitimSablon.KayitVarmi = true;

                    // The assignment sets the property and passes the same value on to
                    // SetDegisenler in one expression; every column below follows that pattern.
                    ebysKurumDagitimSablon.SetDegisenler(ebysKurumDagitimSablon.Id = ObjeDonustur.KentDbLong(dtEbysKurumDagitimSablon.Rows[i]["ID"]));
                    ebysKurumDagitimSablon.SetDegisenler(ebysKurumDagitimSablon.Kodu = ObjeDonustur.KentDbLong(dtEbysKurumDagitimSablon.Rows[i]["KODU"]));
                    ebysKurumDagitimSablon.SetDegisenler(ebysKurumDagitimSablon.Adi = ObjeDonustur.KentDbString(dtEbysKurumDagitimSablon.Rows[i]["ADI"]));
                    ebysKurumDagitimSablon.SetDegisenler(ebysKurumDagitimSablon.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtEbysKurumDagitimSablon.Rows[i]["ILKKAYITKULLANICIID"]));
                    ebysKurumDagitimSablon.SetDegisenler(ebysKurumDagitimSablon.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtEbysKurumDagitimSablon.Rows[i]["SONKAYITKULLANICIID"]));
                    ebysKurumDagitimSablon.SetDegisenler(ebysKurumDagitimSablon.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtEbysKurumDagitimSablon.Rows[i]["ILKKAYITTARIHI"]));
                    ebysKurumDagitimSablon.SetDegisenler(ebysKurumDagitimSablon.SonKayitTarihi = ObjeDonustur.KentDbDate(dtEbysKurumDagitimSablon.Rows[i]["SONKAYITTARIHI"]));
                    ebysKurumDagitimSablon.SetDegisenler(ebysKurumDagitimSablon.LinkId = ObjeDonustur.KentDbLong(dtEbysKurumDagitimSablon.Rows[i]["LINKID"]));

                    ebysKurumDagitimSablon.DtEbysKurumDagitimSablon = dtEbysKurumDagitimSablon;
                }
            }

            return ebysKurumDagitimSablon;
        }

        /// <summary>
        /// EBYSKURUMDAGITIMSABLOM tablosundaki bilgiyi KODU(Kurum Kodu) sutun değerine göre okur.
        /// </summary>
        /// <param name="kodu"></param>
        /// <returns></returns>
        public EbysKurumDagitimSablonBean OkuKey(long kodu)
        {
            // Returned unchanged, with KayitVarmi not set, when no row has this KODU.
            EbysKurumDagitimSablonBean ebysKurumDagitimSablon = new EbysKurumDagitimSablonBean();

            string metin = "SELECT *"
                            + " FROM EBYSKURUMDAGITIMSABLOM "
                            + " WHERE ID>0"
                            + " AND KODU>0"
                            + " AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dtEbysKurumDagitimSablon = null;
            dtEbysKurumDagitimSablon = VtIslem.ExecuteReader(metin);

            if (dtEbysKurumDagitimSablon.Rows.Count > 0)
            {
                for (int i = 0; i < dtEbysKurumDagitimSablon.Rows.Count; i++)
                {
                    // The KODU query only yields the ID; the bean is then filled by a second query
                    // in OkuId, and with duplicate KODU values the last row read wins.
                    ebysKurumDagitimSablon = OkuId(ObjeDonustur.KentDbLong(dtEbysKurumDagitimSablon.Rows[i]["ID"]));
                }
            }

            return ebysKurumDagitimSablon;
        }

        /// <summary>
        /// Ebys Kurum Dağıtım Şablon tablosundan SonKod bilgilerini getirir.
        /// </summary>
        /// <param name="paramIslemTuru"></param>
        /// <returns></returns>
        public EbysKurumDagitimSablonBean OkuSonKod(string paramIslemTuru)
        {
            string sql = "";

            EbysKurumDagitimSablonBean ebysKurumDagitimSablon = new EbysKurumDagitimSablonBean();

            VtBaglan baglan = new VtBaglan();
            baglan.Open();

            // Only "SONKOD" builds a query; any other value leaves the command text empty.
            // Example: stored KODU values 3 and 7 give 8; on an empty table NVL turns the null MAX
            // into 0 and the result is 1.
            if (paramIslemTuru == "SONKOD")
                sql = "Select NVL(MAX(KODU),0)+1 AS KODU"
                    + " FROM "
                    + " EBYSKURUMDAGITIMSABLOM "
                    + " WHERE ID > 0"
                    + " AND KODU > 0 ";

            baglan.CmdIslem.CommandText = sql;
            OracleDataReader dr = baglan.CmdIslem.ExecuteReader();
            if (dr.HasRows)
                if (dr.Read())
                {
                    ebysKurumDagitimSablon.Kodu = ObjeDonustur.KentDbLong(dr["KODU"]);
                    // The query's result is at least 1, so KayitVarmi is true whenever a row is
                    // read.
                    if (ebysKurumDagitimSablon.Kodu > 0)
                        ebysKurumDagitimSablon.KayitVarmi = true;
                }

            // The reader is released before the connection is closed.
            dr.Dispose();
            dr.Close();
            baglan.Close();
            return ebysKurumDagitimSablon;
        }

        #endregion Oku Section

        #region Kayit Section

        /// <summary>
        /// The insert path runs only when KayitVarmi is false and Id is 0; every other combination
        /// goes straight to the update. The returned bean is the caller's own object, changed in
        /// place.
        /// </summary>
        public EbysKurumDagitimSablonBean Kayit(EbysKurumDagitimSablonBean paramDefter, ServisIstek paramIstek)
        {
            string text = "";
            string textLog = "";
            string textLogOnceki = "";
            EbysKurumDagitimSablonBean defterOnceki = new EbysKurumDagitimSablonBean();
            EbysKurumDagitimSablonBean defter = new EbysKurumDagitimSablonBean();

            int log_type = 2;           //1=Insert 2=Update

            #region Obje Log

            // The stored copy is read before any change so its GetLog text reflects the values
            // before this save.
            if (paramDefter.KayitVarmi)
                if (paramDefter.Id > 0)
                {
                    defterOnceki = OkuId(paramDefter.Id);
                    textLogOnceki = defterOnceki.GetLog();
                }

            defter = new EbysKurumDagitimSablonBean();
            // defter now refers to the caller's paramDefter, so every change below is visible
            // through the argument as well.
            defter = paramDefter;

            // Link, user and date of the request are stamped on every save, new or existing.
            defter.SetDegisenler(defter.LinkId = paramIstek.LinkNo);
            defter.SetDegisenler(defter.SonKayitKullaniciId = paramIstek.KullaniciId);
            defter.SetDegisenler(defter.SonKayitTarihi = paramIstek.SistemTarih);

            // The first-record user and date columns are passed to SetDegisenlerBosalt after the
            // stamps above; on the insert path those columns are given to VtDorlezaId instead.
            defter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            defter.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // Stays false if the update below throws, since it is set to true only after
            // execution.
            defter.KayitEdildimi = false;

            #endregion Obje Log

            VtBaglan baglan = new VtBaglan();
            baglan.Open();


            if (defter.KayitVarmi == false && ObjeDonustur.KentLong(defter.Id) == 0)
            {
                KentIdReturn kentIdReturn = new KentIdReturn();

                // Table, ID column, IdArttirKeyArttir, KODU and the remaining columns go to
                // VtDorlezaId; its PkValue and UiValue are written back into Id and Kodu below, so
                // the update that follows targets the new row.
                kentIdReturn = VtIslem.VtDorlezaId(
                       "EBYSKURUMDAGITIMSABLOM"
                       , new KentColumn() { ColAd = "ID", ColValue = 0 }
                       , KentIdIslemTuru.IdArttirKeyArttir
                       , new List<KentColumn>()
                    {
                        new KentColumn() {ColAd = "KODU",ColValue = defter.Kodu }
                    }
                        , new List<KentColumn>()
                    {
                        new KentColumn() {ColAd = "ADI",ColValue = defter.Adi},
                        new KentColumn() {ColAd = "ILKKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                        new KentColumn() {ColAd = "ILKKAYITTARIHI",ColValue = paramIstek.SistemTarih},
                        new KentColumn() {ColAd = "SONKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                        new KentColumn() {ColAd = "SONKAYITTARIHI",ColValue = paramIstek.SistemTarih}
                   });

                defter.SetDegisenler(defter.Id = kentIdReturn.PkValue);
                defter.SetDegisenler(defter.Kodu = ObjeDonustur.KentLong(kentIdReturn.UiValue));

                // The first argument is 1 here and 2 in Iptal; it is written only for a new row.
                EbysLogCI.Kayit(1, 560, kentIdReturn.PkValue, "EBYSKURUMDAGITIMSABLOM", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Kurum Dağıtım Şablonu Tanımlama", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            // The bean's own update text runs on the connection opened above, for new and existing
            // rows alike.
            text = defter.GetUpdate();

            baglan.CmdIslem.CommandText = text;
            baglan.CmdIslem.ExecuteNonQuery();

            #region Obje Loglama

            // The log text is built after execution, so it holds the values just written.
            textLog = defter.GetLog();      //add log_ details
            defter.KayitEdildimi = true;

            baglan.Close();

            #endregion Obje Loglama
            return defter;
        }

        #endregion Kayit Section

        #region Iptal Section

        /// <summary>
        /// EBYSKURUMDAGITIMSABLOM tablosundan id"ye göre siler.
        /// </summary>
        /// <param name="paramDefter"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public EbysKurumDagitimSablonBean Iptal(EbysKurumDagitimSablonBean paramDefter, ServisIstek paramIstek)
        {
            // A non-positive Id skips all work and returns a fresh bean with IptalEdildimi not
            // set.
            string text = "";
            string textLog = "";

            EbysKurumDagitimSablonBean defter = new EbysKurumDagitimSablonBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                #region Update

                VtBaglan baglan = new VtBaglan();
                baglan.Open();

                // The row is stamped with the request's user and date before it is deleted.
                text = String.Format(
                    "UPDATE EBYSKURUMDAGITIMSABLOM"
                    + @" SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}"
                    + " WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id),
                    SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                    SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                    );

                try
                {
                    // Runs through VtIslem rather than the opened baglan; on failure the Oracle
                    // message is put on the caller's paramDefter and that object is returned.
                    VtIslem.ExecuteNonQuery(text);
                }
                catch (OracleException e)
                {
                    paramDefter.SonucAciklama = e.Message;
                    baglan.Close();
                    return paramDefter;
                }

                #endregion Update

                try
                {
                    // The log entry is written before the delete inside the same try; if the
                    // delete fails, the message comes from KentHata.GetHata by error number, or
                    // the fixed text when that yields null.
                    EbysLogCI.Kayit(2, 560, paramDefter.Id, "EBYSKURUMDAGITIMSABLOM", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Kurum Dağıtım Şablonu Tanımlama", paramIstek.KullaniciId, paramIstek.LinkNo);
                    //Data
                    text = "DELETE FROM EBYSKURUMDAGITIMSABLOM"
                        + " WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);

                    baglan.CmdIslem.CommandText = text;
                    baglan.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException e)
                {
                    defter.SonucAciklama = KentHata.GetHata(e.Number) ?? "İptal edilemiyor";
                    baglan.Close();
                    return defter;
                }

                #region Obje Sonuc

                // On success a new bean with only IptalEdildimi set is returned, not the caller's
                // object.
                defter = new EbysKurumDagitimSablonBean();
                defter.IptalEdildimi = true;

                #endregion Obje Sonuc

                baglan.Close();
            }

            return defter;
        }

        #endregion Iptal Section

        #region UTILS Section

        /// <summary>
        /// Ebys Kurum Dağıtım Şablon tablosundaki kayıt bilgilerini okunur.
        /// </summary>
        /// <param name="paramIslemTuru"></param>
        /// <param name="paramKodu"></param>
        /// <returns></returns>
        public EbysKurumDagitimSablonBean KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            // Example with KODU values 2, 5 and 9 and paramKodu 5: KAYITILK gives 2, KAYITONCEKI
            // 2, KAYITSONRAKI 9, KAYITSON 9; paramKodu is used only by the previous and next
            // modes.
            string sql = "";

            EbysKurumDagitimSablonBean ebysKurumDagitimSablon = new EbysKurumDagitimSablonBean();

            VtBaglan baglan = new VtBaglan();
            baglan.Open();

            if (paramIslemTuru == "KAYITILK")
                sql = "Select MIN(KODU) AS KODU"
                    + " FROM "
                    + " EBYSKURUMDAGITIMSABLOM "
                    + " WHERE ID > 0"
                    + " AND KODU > 0 ";

            // Unlike the other modes this one has no KODU > 0 filter, so it can return 0 or a
            // negative KODU, which leaves KayitVarmi false.
            if (paramIslemTuru == "KAYITONCEKI")
                sql = "Select MAX(KODU) AS KODU"
                    + " FROM "
                    + " EBYSKURUMDAGITIMSABLOM"
                    + " WHERE ID > 0"
                    + " AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);

            // Past either end, such as next after 9, the aggregate still returns one row holding
            // NULL; KayitVarmi is set only if the converted value is positive.
            if (paramIslemTuru == "KAYITSONRAKI")
                sql = "Select MIN(KODU) AS KODU"
                    + " FROM "
                    + " EBYSKURUMDAGITIMSABLOM"
                    + " WHERE ID > 0"
                    + " AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSON")
                sql = "Select MAX(KODU) AS KODU"
                    + " FROM "
                    + " EBYSKURUMDAGITIMSABLOM"
                    + " WHERE ID > 0"
                    + " AND KODU > 0 ";

            // A mode other than the four above leaves the command text empty.
            baglan.CmdIslem.CommandText = sql;
            OracleDataReader dr = baglan.CmdIslem.ExecuteReader();
            if (dr.HasRows)
                if (dr.Read())
                {
                    ebysKurumDagitimSablon.Kodu = ObjeDonustur.KentDbLong(dr["KODU"]);
                    if (ebysKurumDagitimSablon.Kodu > 0)
                        ebysKurumDagitimSablon.KayitVarmi = true;
                }

            dr.Dispose();
            dr.Close();
            baglan.Close();
            return ebysKurumDagitimSablon;
        }

        #endregion UTILS Section
    }
}
