/*
 * Reads, numbers, saves, deletes and steps through licence application rows in the Oracle table
 * RHBASVURU, building SQL text with SqlVtIslem.SqlKolonEkle and running it through VtIslem or a
 * VtBaglan connection. The report and list methods return a DataSet holding one table named
 * RHBASVURU. OkuId fills an RhBasvuruCL entity column by column, passing each assignment to
 * SetDegisenler and loading linked records through other CI classes; OkuKey and Kayit both build
 * on it. Kayit gets a new ID and code from VtDorlezaId for new records, writes the entity with its
 * own generated statement, and logs before and after images. Iptal stamps the audit columns, then
 * deletes the document rows before the application row.
 */
using BireyKurum.WS.CIslem;
using BelmeRo.WS.Vt;
using Kent.Common;
using Numarataj.WS.CIslem;
using Oracle.DataAccess.Client;
using System.Collections.Generic;
using System.Data;
using ZabitaRuhsat.Lib.CLib;
using BelmeRo.Lib.Vt;

namespace ZabitaRuhsat.WS.CIslem
{
    /// <summary>
    /// Holds no fields, so instances carry no state between calls; each method opens and closes its
    /// own connection or goes through the static VtIslem helpers.
    /// </summary>
    public class RhBasvuruCI
    {
        #region Rapor
        /// <summary>
        /// Returns the application whose ID is paramRaporID, joined to the sicil, activity type and
        /// independent unit tables with Oracle (+) outer joins, so the row still comes back when
        /// any of those references is empty. The CASE turns TUR codes 1 to 5 into label text and
        /// has no ELSE, so any other code gives NULL.
        /// </summary>
        public DataSet RuhsatYazdir(long paramRaporID)
        {

            DataSet objDs = new DataSet();

            // A.ADI is returned a second time as FIRMAUNVANI and the activity type name as
            // FALIYETTURUADI, so the printed report can use these column names next to the raw A.*
            // columns.
            string SQL = @"SELECT A.*,A.ADI AS FIRMAUNVANI,C.ADI AS FALIYETTURUADI,
                            CASE A.TUR when 1 then 'İş Yeri Ruhsatı' when 2 then 'Tatil Günleri Çalışma Ruhsatı'  when 3 then 'Akaryakıt Ruhsatı'  when 4 then 'Gsm Ruhsatı' when 5 then 'Gayri Sıhhi Ruhsatı' end as TUR
            FROM RHBASVURU A,BVKSICIL B,SBTFAALIYETTURU C,NUMBAGIMSIZBOLUM D
            WHERE A.BVKSICILID=B.ID(+) AND A.BAGIMSIZBOLUMID=D.ID(+) AND A.SBTFAALIYETTURUID=C.ID(+)"
                            + "  AND A.ID=" + SqlVtIslem.SqlKolonEkle(paramRaporID)
                            + "ORDER BY A.YILI,A.KODU DESC";

            DataTable objDt = new DataTable("RHBASVURU");
            objDt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(SQL);
            // The table created above is replaced by the one ExecuteReader returns, so the name is
            // set again here to keep the DataSet table reachable as "RHBASVURU".
            objDt.TableName = "RHBASVURU";
            objDs.Tables.Add(objDt);

            return objDs;
        }
        #endregion
        #region Web servis yardımcısı metotlar


        /// <summary>
        /// Lists applications of type paramTur that no RHISYERI row refers to through RHBASVURUID,
        /// newest VERILISTARIH first. The ID&gt;0 filter leaves out rows with a zero or negative
        /// ID.
        /// </summary>
        public DataSet RuhsatBasvuruListesi(long paramTur)
        {
            DataSet objDs = new DataSet();
            
            string SQL = @"SELECT * FROM RHBASVURU R WHERE ID>0"
                         + " AND R.TUR=" + SqlVtIslem.SqlKolonEkle(paramTur)
                         + " AND  NOT EXISTS(SELECT * FROM RHISYERI T WHERE T.RHBASVURUID=R.ID)"
                         + "ORDER BY VERILISTARIH DESC";

            DataTable objDt = new DataTable("RHBASVURU");
            objDt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(SQL);
            objDt.TableName = "RHBASVURU";
            objDs.Tables.Add(objDt);

            return objDs;
        }
        /// <summary>
        /// Lists every application whose BVKSICILID equals paramSicilID, adding the sicil's TC
        /// number and authorised person. TUR is turned into the same label text as in RuhsatYazdir,
        /// and rows are ordered by year and then by code descending.
        /// </summary>
        public DataSet OncekiRuhsatListesi(long paramSicilID)
        {
            DataSet objDs = new DataSet();

            string SQL = @" SELECT A.ID,A.KODU,A.VERILISTARIH,A.YILI,B.TCKIMLIKNO,B.YETKILISI,A.ADI AS FIRMAADI,
                            CASE A.TUR when 1 then 'İş Yeri Ruhsatı' when 2 then 'Tatil Günleri Çalışma Ruhsatı'  when 3 then 'Akaryakıt Ruhsatı'  when 4 then 'Gsm Ruhsatı' when 5 then 'Gayri Sıhhi Ruhsatı' end as TUR,A.ISYERIADRES
            FROM RHBASVURU A,BVKSICIL B,NUMBAGIMSIZBOLUM D
            WHERE A.BVKSICILID=B.ID(+) AND A.BAGIMSIZBOLUMID=D.ID(+) "
                        + "  AND A.BVKSICILID=" + SqlVtIslem.SqlKolonEkle(paramSicilID)
                        + "ORDER BY A.YILI,A.KODU DESC";

            DataTable objDt = new DataTable("RHBASVURU");
            objDt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(SQL);
            objDt.TableName = "RHBASVURU";
            objDs.Tables.Add(objDt);

            return objDs;
        }
        #endregion
        #region Id den Okuma
        /// <summary>
        /// Kayıt listesini id li döner
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public RhBasvuruCL OkuId(long id)
        {
            // When no row matches, the returned entity keeps its default values and KayitVarmi
            // stays false. Kayit, Iptal and OkuKey use this object to tell whether the record
            // exists.
            RhBasvuruCL objRhBasvuru = new RhBasvuruCL();


            string SQL = "Select * FROM RHBASVURU A WHERE A.ID > 0 " +
                         " AND A.ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable objDt = null;

            objDt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(SQL);
            if (objDt.Rows.Count > 0)
            {
                // Rows are copied in order, so if more than one row came back, the values of the
                // last row remain. Every assignment is wrapped in SetDegisenler, the same call
                // Kayit uses before GetUpdate builds its statement.
                for (int i = 0; i < objDt.Rows.Count; i++)
                {
                    objRhBasvuru.KayitVarmi = true;
                    ObjeDonustur.KentDbLong(objDt.Rows[i]["ID"]);
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.Id = ObjeDonustur.KentDbLong(objDt.Rows[i]["ID"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.Yili = ObjeDonustur.KentDbLong(objDt.Rows[i]["YILI"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.Kodu = ObjeDonustur.KentDbLong(objDt.Rows[i]["KODU"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.Tur = ObjeDonustur.KentDbLong(objDt.Rows[i]["TUR"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.VerilisTarihi = ObjeDonustur.KentDbDate(objDt.Rows[i]["VERILISTARIH"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.Adi = ObjeDonustur.KentDbString(objDt.Rows[i]["ADI"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.BvkSicilId = ObjeDonustur.KentDbLong(objDt.Rows[i]["BVKSICILID"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.IsyeriSahibininAdresi = ObjeDonustur.KentDbString(objDt.Rows[i]["ISYERISAHIPADRES"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.BasvuruYetkilisi = ObjeDonustur.KentDbString(objDt.Rows[i]["ISYERIYETKILISI"])
                );
                    // The column is named MAHALEID here, and Kayit blanks the same column name
                    // when NumMahalleId is zero, so both places must change together.
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.NumMahalleId = ObjeDonustur.KentDbLong(objDt.Rows[i]["MAHALEID"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.NumCsbmId = ObjeDonustur.KentDbLong(objDt.Rows[i]["CSBMID"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.NumBinaId = ObjeDonustur.KentDbLong(objDt.Rows[i]["BINAID"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.NumBagimsizBolumId = ObjeDonustur.KentDbLong(objDt.Rows[i]["BAGIMSIZBOLUMID"])
                );
                    // Runs a separate NumBagimsizBolumCI.OkuId query with the unit's ID, so each
                    // OkuId call costs several database round trips. It also runs when the column
                    // is empty.
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.BagimsizBolumBilgisi = new NumBagimsizBolumCI().OkuId(ObjeDonustur.KentDbLong(objDt.Rows[i]["BAGIMSIZBOLUMID"]))
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.Alani = ObjeDonustur.KentDbDecimal(objDt.Rows[i]["ALANI"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.Parsel = ObjeDonustur.KentDbString(objDt.Rows[i]["PARSEL"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.Ada = ObjeDonustur.KentDbString(objDt.Rows[i]["ADA"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.Pafta = ObjeDonustur.KentDbString(objDt.Rows[i]["PAFTA"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.Blok = ObjeDonustur.KentDbString(objDt.Rows[i]["BLOK"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.EvTelefonu = ObjeDonustur.KentDbString(objDt.Rows[i]["EVTEL"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.IsTelefonu = ObjeDonustur.KentDbString(objDt.Rows[i]["ISTEL"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.Faxs = ObjeDonustur.KentDbString(objDt.Rows[i]["FAKS"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.EPosta = ObjeDonustur.KentDbString(objDt.Rows[i]["EPOSTA"])
                );
                    // Loads the linked registry record through BvkSicilCI.OkuId, using the same
                    // BVKSICILID value that was read just above.
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.SicilBilgisi = new BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(objDt.Rows[i]["BVKSICILID"]))
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.GsmTelefon = ObjeDonustur.KentDbString(objDt.Rows[i]["GSM"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.WebAdresi = ObjeDonustur.KentDbString(objDt.Rows[i]["WEB"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.IsyeriAdresi = ObjeDonustur.KentDbString(objDt.Rows[i]["ISYERIADRES"])
                );
                    // Takes the first table of the DataSet that RhBasvuruBelgeCI.gridDoldur
                    // returns for this application's ID, so the received documents travel with the
                    // entity.
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.AlinanBelgeListesi = new RhBasvuruBelgeCI().gridDoldur(ObjeDonustur.KentDbLong(objDt.Rows[i]["ID"])).Tables[0]
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(objDt.Rows[i]["ILKKAYITKULLANICIID"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.SonKayitKullaniciId = ObjeDonustur.KentDbLong(objDt.Rows[i]["SONKAYITKULLANICIID"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.IlkKayitTarihi = ObjeDonustur.KentDbDate(objDt.Rows[i]["ILKKAYITTARIHI"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.SonKayitTarihi = ObjeDonustur.KentDbDate(objDt.Rows[i]["SONKAYITTARIHI"])
                );
                    objRhBasvuru.SetDegisenler(
                objRhBasvuru.LinkId = ObjeDonustur.KentDbLong(objDt.Rows[i]["LINKID"])
                );
                }
            }

            return objRhBasvuru;
        }

        /// <summary>
        /// Tür, yıl ve koda göre kaydı döner
        /// </summary>
        /// <param name="tur"></param>
        /// <param name="yil"></param>
        /// <param name="kodu"></param>
        /// <returns></returns>
        public RhBasvuruCL OkuKey(long tur, long yil, long kodu)
        {
            // Resolves the business key (type, year, code) to an ID and then calls OkuId for the
            // full load. If nothing matches, the empty entity with KayitVarmi false is returned.
            RhBasvuruCL objRhBasvuru = new RhBasvuruCL();

            string SQL = "Select ID "
                        + "FROM RHBASVURU "
                        + "WHERE ID > 0"
                        + " AND  TUR = " + SqlVtIslem.SqlKolonEkle(tur)
                        + " AND YILI= " + SqlVtIslem.SqlKolonEkle(yil)
                        + " AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable objDt = null;

            objDt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(SQL);
            if (objDt.Rows.Count > 0)
            {
                for (int i = 0; i < objDt.Rows.Count; i++)
                {
                    objRhBasvuru = OkuId(ObjeDonustur.KentLong(objDt.Rows[i]["ID"]));
                }
            }

            return objRhBasvuru;
        }
        /// <summary>
        /// Girilen yil için son kodunu döyürür.
        /// </summary>
        /// <param name="paramTur"></param>
        /// <param name="Yil"></param>
        /// <returns></returns>
        public long OkuSonKod(long paramTur, long Yil)
        {
            // Gives the next free code for a type and year. NVL makes an empty set start at 1, and
            // rows with KODU 0 or below are not counted.
            RhBasvuruCL objSicil = new RhBasvuruCL();

            VtBaglan objVtBaglan = new VtBaglan();

            objVtBaglan.Open();

            long lkodu = 0;

            // Example: for type 1 in year 2 with codes 3 and 7, MAX is 7 and SONKODU is 8. With no
            // rows, NVL(NULL,0)+1 gives 1.
            string SQL = "Select NVL(MAX(KODU),0)+1 AS SONKODU" +
                         " FROM RHBASVURU" +
                         " WHERE ID > 0 AND KODU > 0"
                         + " AND TUR=" + SqlVtIslem.SqlKolonEkle(paramTur)
                         + " AND YILI=" + SqlVtIslem.SqlKolonEkle(Yil);

            objVtBaglan.CmdIslem.CommandText = SQL;

            OracleDataReader objOraDr = objVtBaglan.CmdIslem.ExecuteReader();

            // An aggregate with no GROUP BY always returns one row, so Read normally succeeds and
            // lkodu takes the computed value. It keeps 0 only if no row is read.
            if (objOraDr.HasRows)
            {
                if (objOraDr.Read())
                {
                    lkodu = ObjeDonustur.KentLong(objOraDr["SONKODU"]);
                }
            }

            objOraDr.Dispose();
            objOraDr.Close();

            objVtBaglan.Close();

            return lkodu;
        }
        #endregion
        #region Kayıt
        /// <summary>
        /// Inserts or updates one application and writes a log entry with the stored image before
        /// the change and the image after it. It returns the same object the caller passed in, with
        /// Id, Kodu and the audit fields filled.
        /// </summary>
        public RhBasvuruCL Kayit(RhBasvuruCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string SQL = "";
            string LogOnce = "";
            string LogSonra = "";

            RhBasvuruCL objSicil = new RhBasvuruCL();

            // Starts as Update and switches to Insert only when a new ID is allocated below. The
            // log entry records whichever value it ends up with.
            int TransactionTuru = (int)BelmeRo.WS.Vt.VtIslemTur.Update;

            /**********/
            /*Log Icin*/
            /**********/
            if (paramSicil.KayitVarmi && paramSicil.Id > 0)
            {
                // The before image is read from the database rather than taken from paramSicil, so
                // the log compares the stored row with the new values.
                objSicil = OkuId(paramSicil.Id);
                LogOnce = objSicil.GetLog();
            }
            #region Başvuru Kaydı
            objSicil = new RhBasvuruCL();

            // objSicil now refers to the caller's object itself, so every later change, including
            // the new Id and Kodu, is also seen by the caller. The empty entity created just above
            // is discarded.
            objSicil = paramSicil;

            /*Zorunlu Alanlar*/
            objSicil.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            // The first record columns are given to SetDegisenlerBosalt here. Their values reach
            // the database only in the extra column list of the VtDorlezaId call for new records.
            objSicil.SetDegisenlerBosalt("ILKKAYITTARIHI");
            objSicil.SetDegisenler(objSicil.LinkId = paramIstek.LinkNo);
            objSicil.SetDegisenler(objSicil.SonKayitKullaniciId = paramIstek.KullaniciId);
            objSicil.SetDegisenler(objSicil.SonKayitTarihi = paramIstek.SistemTarih);

            #region Boş Değişken Alanları

            // Foreign key IDs that are zero are passed to SetDegisenlerBosalt by column name,
            // using the same column names that OkuId reads.
            if (objSicil.BvkSicilId == 0)
                objSicil.SetDegisenlerBosalt("BVKSICILID");
            if (objSicil.NumMahalleId == 0)
                objSicil.SetDegisenlerBosalt("MAHALEID");
            if (objSicil.NumCsbmId == 0)
                objSicil.SetDegisenlerBosalt("CSBMID");
            if (objSicil.NumBinaId == 0)
                objSicil.SetDegisenlerBosalt("BINAID");
            if (objSicil.NumBagimsizBolumId == 0)
                objSicil.SetDegisenlerBosalt("BAGIMSIZBOLUMID");
            #endregion

            // Stays false until the update and the log write have both run; it is set to true only
            // after LogYaz, so an exception in between leaves it false.
            objSicil.KayitEdildimi = false;

            VtBaglan objVtBaglan = new VtBaglan();

            objVtBaglan.Open();

            BelmeRo.WS.Vt.Log objLog = new BelmeRo.WS.Vt.Log();
            objLog.KentNesneId = paramIstek.KentNesneId;
            objLog.LinkId = paramIstek.LinkNo;
            objLog.Tablo = objSicil.TabloAdi;


            // A record counts as new only when KayitVarmi is false and Id is 0. An object that has
            // an Id but KayitVarmi false takes the update path.
            if (!objSicil.KayitVarmi && ObjeDonustur.KentLong(objSicil.Id) == 0)
            {
                KentIdReturn objReturn = new KentIdReturn();

                // Called with the IdArttirKeyArttir mode and the key columns TUR, YILI and KODU.
                // Its PkValue becomes the new Id and its UiValue the new Kodu, so a code the
                // caller chose may be replaced.
                objReturn = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("RHBASVURU",
                                                                    new KentColumn
                                                                    {
                                                                        ColAd = "ID",
                                                                        ColValue = 0
                                                                    },
                                                                    BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyArttir,
                                                                    new List<KentColumn>()
                                                                    {
                                                                        new KentColumn{ ColAd="TUR",ColValue=objSicil.Tur},
                                                                        new KentColumn{ ColAd="YILI",ColValue=objSicil.Yili},
                                                                        new KentColumn{ ColAd="KODU",ColValue=objSicil.Kodu},
                                                                    },
                                                                    new List<KentColumn>()
                                                                    {
new KentColumn{
// The registry link and all four audit columns are passed as initial values together with the new
// ID.
ColAd="BVKSICILID",
ColValue=objSicil.BvkSicilId},
new KentColumn{
ColAd="ILKKAYITKULLANICIID",
ColValue=paramIstek.KullaniciId},
new KentColumn{
ColAd="ILKKAYITTARIHI",
ColValue=paramIstek.SistemTarih},
new KentColumn{
ColAd="SONKAYITKULLANICIID",
ColValue=paramIstek.KullaniciId},
new KentColumn{
ColAd="SONKAYITTARIHI",
ColValue=paramIstek.SistemTarih},
                                                                    });
                objSicil.SetDegisenler(objSicil.Id = objReturn.PkValue);
                objSicil.SetDegisenler(objSicil.Kodu = ObjeDonustur.KentLong(objReturn.UiValue));

                TransactionTuru = (int)BelmeRo.WS.Vt.VtIslemTur.Insert;
            }


            // Runs on both paths. For a new record it targets the ID just obtained, and for an
            // existing one it writes the changed columns of the passed entity.
            SQL = objSicil.GetUpdate();

            objVtBaglan.CmdIslem.CommandText = SQL;
            objVtBaglan.CmdIslem.ExecuteNonQuery();

            // The after image is taken once the statement has run, so it includes the generated Id
            // and Kodu and the audit fields set above.
            LogSonra = objSicil.GetLog();

            objLog.TabloKayitId = objSicil.Id;
            objLog.Islem = (BelmeRo.WS.Vt.VtIslemTur)TransactionTuru;
            objLog.VeriOncekiKayit = LogOnce;
            objLog.VeriSonrakiKayit = LogSonra;
            objLog.LogYaz();

            objSicil.KayitEdildimi = true;

            #endregion
            objVtBaglan.Close();

            return objSicil;
        }
        /// <summary>
        /// Deletes the application and its document rows. It does anything only when Id &gt; 0;
        /// otherwise it returns an empty entity with IptalEdildimi left at its default.
        /// </summary>
        public RhBasvuruCL Iptal(RhBasvuruCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string SQL = "";
            string LogOnce = "";

            RhBasvuruCL objSicil = new RhBasvuruCL();

            /**********/
            /*Log Icin*/
            /**********/
            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                objSicil = OkuId(paramSicil.Id);
                if (objSicil.KayitVarmi)
                    LogOnce = objSicil.GetLog();


                #region Başvuru Silme 

                VtBaglan objVtBaglan = new VtBaglan();

                objVtBaglan.Open();

                try
                {
                    // Stamps the cancelling user and the date onto the row before the delete. This
                    // statement runs through VtIslem.ExecuteNonQuery, not through objVtBaglan.
                    SQL = string.Format(@"UPDATE RHBASVURU
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                    BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(SQL);
                }
                catch (OracleException objHata)
                {
                    // If an Oracle error occurs, the Oracle message is placed on the caller's
                    // object and returned at once, so neither delete below runs.
                    paramSicil.SonucAciklama = objHata.Message;
                    return paramSicil;
                }
                // Document rows are deleted before the application row they reference, so no
                // RHBASVURUBELGE row is left pointing at a deleted ID.
                SQL = "Delete FROM RHBASVURUBELGE WHERE RHBASVURUID > 0" +
                         " AND RHBASVURUID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);

                objVtBaglan.CmdIslem.CommandText = SQL;
                objVtBaglan.CmdIslem.ExecuteNonQuery();

                SQL = "Delete FROM RHBASVURU WHERE ID > 0" +
                         " AND ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);

                objVtBaglan.CmdIslem.CommandText = SQL;
                objVtBaglan.CmdIslem.ExecuteNonQuery();

                // On success a fresh entity is returned with only IptalEdildimi set to true; no
                // fields of the deleted record come back.
                objSicil = new RhBasvuruCL();
                objSicil.IptalEdildimi = true;

                objVtBaglan.Close();
                #endregion
            }
            return objSicil;
        }
        /// <summary>
        /// Konumlandırmadaki kayıtları çeker.Sonraki önceki ilk ve son kayıt.
        /// </summary>
        /// <param name="paramIslemTuru"></param>
        /// <param name="paramTuru"></param>
        /// <param name="paramYili"></param>
        /// <param name="paramKodu"></param>
        /// <returns></returns>
        public RhBasvuruCL KayitKonumlan(string paramIslemTuru, long paramTuru, long paramYili, long paramKodu)
        {
            // Finds the first, previous, next or last code within one type and year. Only Kodu and
            // KayitVarmi are filled, so a full record needs a later OkuKey call with that code.
            RhBasvuruCL objSicil = new RhBasvuruCL();

            VtBaglan objVtBaglan = new VtBaglan();

            objVtBaglan.Open();
            string SQL = "";
            // Only the four exact strings KAYITILK, KAYITONCEKI, KAYITSONRAKI and KAYITSON pick a
            // query. Example with codes 2, 5 and 9 and paramKodu 5: previous gives 2, next gives
            // 9, first gives 2 and last gives 9.
            if (paramIslemTuru == "KAYITILK")
            {
                SQL = "Select MIN(KODU) AS KODU" +
                      " FROM RHBASVURU " +
                      " WHERE ID > 0" +
                      " AND  KODU > 0" +
                      " AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYili) +
                      " AND TUR=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }
            if (paramIslemTuru == "KAYITONCEKI")
            {
                SQL = "Select MAX(KODU) AS KODU" +
                      " FROM RHBASVURU " +
                      " WHERE ID > 0" +
                      " AND  KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu) +
                      " AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYili) +
                      " AND TUR=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }
            if (paramIslemTuru == "KAYITSONRAKI")
            {
                SQL = "Select MIN(KODU) AS KODU" +
                      " FROM RHBASVURU " +
                      " WHERE ID > 0" +
                      " AND  KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu) +
                      " AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYili) +
                      " AND TUR=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }
            if (paramIslemTuru == "KAYITSON")
            {
                SQL = "Select MAX(KODU) AS KODU" +
                      " FROM RHBASVURU " +
                      " WHERE ID > 0" +
                      " AND  KODU > 0" +
                      " AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYili) +
                      " AND TUR=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }

            objVtBaglan.CmdIslem.CommandText = SQL;

            OracleDataReader objOraDr = objVtBaglan.CmdIslem.ExecuteReader();

            // An aggregate always returns one row, and MIN or MAX is NULL when no code qualifies.
            // The converted value is then tested with Kodu > 0, which sets KayitVarmi only when a
            // real code was found.
            if (objOraDr.HasRows)
            {
                if (objOraDr.Read())
                {
                    objSicil.Kodu = ObjeDonustur.KentLong(objOraDr["KODU"]);
                    if (objSicil.Kodu > 0)
                    {
                        objSicil.KayitVarmi = true;
                    }
                }
            }

            objOraDr.Dispose();
            objOraDr.Close();
            objVtBaglan.Close();

            return objSicil;
        }
        #endregion
    }
}
