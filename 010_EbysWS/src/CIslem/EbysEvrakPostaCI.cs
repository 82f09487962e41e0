/*
 * Reads, saves and deletes document mail records in table EBYSEVRAKPOSTA with SQL built as
 * strings, and returns them as EbysEvrakPostaBean objects or as DataSets for grids. Reads go
 * through VtIslem.ExecuteReader and copy columns into the bean; OkuKey and PostaEvrakIDOku first
 * look up an ID and then hand it to OkuId. Kayit is the main write path: for a bean with Id 0 it
 * inserts the row and logs it, then calls PostaYaziIsleriHavale and PostaDetayKayit, which read or
 * reference that new row, so the insert has to come first; every call then ends with the bean's
 * own update statement. Iptal stamps, logs and deletes a row. Each write method opens its own
 * VtBaglan, and several steps use the static VtIslem calls instead of that opened connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using BelmeRo.Lib.CIstek;

namespace Ebys.WS.CIslem
{
    /// <summary>
    /// Kodlarin dokumu kurum servis calisma alanidir
    /// EbysEvrakPostaCI sinifi
    /// </summary>
    public class EbysEvrakPostaCI
    {
        #region Goruntuleme
        /// <summary>
        /// Daha önce tanimlanmis posta bilgilerini listelemek amaciyla kullanilir
        /// </summary>
        /// <param name="paramAramaTuru">Arama Türü:1-Hepsi,2-Kodu</param>
        /// <param name="paramKodu">Aranan kayit kodu</param>
        /// <param name="paramAdi">Aranan kayit ismi</param>
        /// <returns>Posta bilgilerini dataset tipinde dondurur</returns>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            // Starting from ID>0 lets each optional filter be appended with AND; only search type
            // 2 adds a TIP filter on paramKodu, and any other value lists every row.
            string selectStr = "SELECT  * FROM EBYSEVRAKPOSTA  WHERE ID>0";
            if (paramAramaTuru == 2)
            { selectStr = selectStr + " AND TIP=" + SqlVtIslem.SqlKolonEkle(paramKodu); }

            selectStr = selectStr + "ORDER BY ADI";
            // The table returned by ExecuteReader replaces the one built here, so its name has to
            // be set again before it goes into the DataSet.
            DataTable dt = new DataTable("EBYSEVRAKPOSTA"); dt = VtIslem.ExecuteReader(selectStr);
            dt.TableName = "EBYSEVRAKPOSTA"; ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Evraka ait posta detay bilgilerini listelemek amaciyla kullanilir
        /// </summary>
        /// <param name="paramEvrakID">Evrak ID</param>
        /// <returns>Posta detay bilgilerini dataset tipinde dondurur</returns>
        public DataSet PostaBilgisi(long paramEvrakID)
        {
            DataSet ds = new DataSet();
            // DECODE turns the numeric mail type into a label (for example 6 gives 'KEP'), and NVL
            // makes a missing status count as 0, shown as 'Gönderilmedi'; a code not listed comes
            // back as null.
            string selectStr = "SELECT ADI,YER,ADRES,KEPADRES,DECODE(POSTATUR,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS POSTATUR,DECODE(nvl(POSTADURUMU,0),1,'Gönderildi',0,'Gönderilmedi') AS POSTADURUMU,POSTATARIHI,POSTASAAT,ACIKLAMA FROM EBYSEVRAKPOSTADETAY WHERE ID>0";
            // With an ID of 0 or less no document filter is added, and detail rows of all
            // documents are returned.
            if (paramEvrakID > 0) { selectStr += " AND EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID); }

            selectStr = selectStr + "ORDER BY ID";

            DataTable dt = new DataTable("EBYSEVRAKPOSTA"); dt = VtIslem.ExecuteReader(selectStr);
            // The table is named EBYSEVRAKPOSTA even though its rows come from the detail table,
            // so callers look it up by that name.
            dt.TableName = "EBYSEVRAKPOSTA"; ds.Tables.Add(dt);
            return ds;
        }
        #endregion
        #region Okuma Yapadigim Method'lar
        /// <summary>
        /// Evraka ait posta bilgilerini getirmek amaciyla kullanilir
        /// </summary>
        /// <param name="paramEvrakId">Evrak ID</param>
        /// <returns>posta bilgilerini sinif nesnesi olarak dondurur</returns>
        public EbysEvrakPostaBean OkuId(long paramEvrakId)
        {
            EbysEvrakPostaBean opEbysEvrakPosta = new EbysEvrakPostaBean();
            // The subquery adds the accepting user's name from SERVISKULLANICI beside each row;
            // rows are matched on EBYSEVRAKID, so one call can return several mail rows of one
            // document.
            string selectStr = "SELECT A.*,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.POSTAKABULKULLANICIID) AS POSTAKABULKULLANICIADI FROM EBYSEVRAKPOSTA A WHERE A.ID>0 " +
                               " AND A.EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(paramEvrakId);

            DataTable dt = null; dt = VtIslem.ExecuteReader(selectStr);
            if (dt.Rows.Count > 0)
            {
                // Every row writes into the same bean, so its fields end up holding the last row
                // returned; the query has no ORDER BY, so which row comes last is up to the
                // database.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    opEbysEvrakPosta.KayitVarmi = true;
                    // Each assignment expression yields the value just set, and that value is also
                    // passed to SetDegisenler.
                    opEbysEvrakPosta.SetDegisenler(
                    opEbysEvrakPosta.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));

                    opEbysEvrakPosta.SetDegisenler(
                    opEbysEvrakPosta.EbysEvrakId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSEVRAKID"]));

                    opEbysEvrakPosta.SetDegisenler(
                    opEbysEvrakPosta.PostaTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["POSTATARIHI"]));

                    opEbysEvrakPosta.SetDegisenler(
                    opEbysEvrakPosta.PostaSaati = ObjeDonustur.KentDbString(dt.Rows[i]["POSTASAATI"]));

                    opEbysEvrakPosta.SetDegisenler(
                    opEbysEvrakPosta.EbysBirimId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSBIRIMID"]));

                    opEbysEvrakPosta.SetDegisenler(
                    opEbysEvrakPosta.PostaKabul = ObjeDonustur.KentDbLong(dt.Rows[i]["POSTAKABUL"]));

                    opEbysEvrakPosta.SetDegisenler(
                    opEbysEvrakPosta.PostaKabulKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["POSTAKABULKULLANICIID"]));

                    opEbysEvrakPosta.SetDegisenler(
                    opEbysEvrakPosta.PostaKabulTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["POSTAKABULTARIH"]));

                    opEbysEvrakPosta.SetDegisenler(
                    opEbysEvrakPosta.PostaKabulSaati = ObjeDonustur.KentDbString(dt.Rows[i]["POSTAKABULSAAT"]));

                    opEbysEvrakPosta.SetDegisenler(
                    opEbysEvrakPosta.PostaKabulAciklamasi = ObjeDonustur.KentDbString(dt.Rows[i]["POSTAKABULACIKLAMASI"]));

                    opEbysEvrakPosta.SetDegisenler(
                    opEbysEvrakPosta.PostaKabulKullaniciAdi = ObjeDonustur.KentDbString(dt.Rows[i]["POSTAKABULKULLANICIADI"]));

                    opEbysEvrakPosta.SetDegisenler(
                    opEbysEvrakPosta.Gosterme = ObjeDonustur.KentDbLong(dt.Rows[i]["GOSTERME"]));

                    opEbysEvrakPosta.SetDegisenler(
                    opEbysEvrakPosta.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));

                    opEbysEvrakPosta.SetDegisenler(
                    opEbysEvrakPosta.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));

                    opEbysEvrakPosta.SetDegisenler(
                    opEbysEvrakPosta.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));

                    opEbysEvrakPosta.SetDegisenler(
                    opEbysEvrakPosta.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));

                    opEbysEvrakPosta.SetDegisenler(
                    opEbysEvrakPosta.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
                // The whole result table is kept on the bean, so callers can reach every row and
                // not only the last one copied into the fields.
                opEbysEvrakPosta.DtEbysEvrakPosta = dt;
            }
            // With no matching row the bean comes back as newly built: KayitVarmi is not set here
            // and no table is attached.
            return opEbysEvrakPosta;
        }

        /// <summary>
        /// Daha önce tanimlanmis posta bilgilerini getirmek amaciyla kullanilir
        /// </summary>
        /// <param name="kodu">Posta no</param>
        /// <param name="evrakTipi">Evrak tipi</param>
        /// <param name="yili">Yili</param>
        /// <param name="birimID">Birim ID</param>
        /// <returns>posta bilgilerini sinif nesnesi olarak dondurur</returns>
        public EbysEvrakPostaBean OkuKey(long kodu, long evrakTipi, long yili, long birimID)
        {
            EbysEvrakPostaBean opDefter = new EbysEvrakPostaBean();
            // Matches a mail record by document type, year, unit and post number.
            string selectStr = "SELECT * FROM EBYSEVRAKPOSTA ";
            selectStr = selectStr + " WHERE EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(evrakTipi);
            selectStr = selectStr + " AND YILI=" + SqlVtIslem.SqlKolonEkle(yili);
            selectStr = selectStr + " AND EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(birimID);
            selectStr = selectStr + " AND POSTANO=" + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dt = null; dt = VtIslem.ExecuteReader(selectStr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each matching row's ID is passed to OkuId and the result replaces the bean,
                    // so with several matches the last one wins; with none, the empty bean built
                    // at the start is returned.
                    opDefter = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }
            }
            return opDefter;
        }

        public EbysEvrakPostaBean PostaEvrakIDOku(long EvrakID)
        {
            EbysEvrakPostaBean opDefter = new EbysEvrakPostaBean();
            // MAX is an aggregate, so the query returns one row even when the document has no mail
            // record; OkuId then receives whatever KentDbLong makes of that null ID.
            string selectStr = "SELECT MAX(ID) AS ID FROM EBYSEVRAKPOSTA ";
            selectStr = selectStr + " WHERE EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(EvrakID);

            DataTable dt = null; dt = VtIslem.ExecuteReader(selectStr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    opDefter = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }
            }
            return opDefter;
        }

        #endregion
        #region Guncelleme
        /// <summary>
        /// Evrak posta kaydini yapar
        /// </summary>
        /// <param name="paramDefter">EbysEvrakPostaBean</param>
        /// <param name="paramIstek">ServisIstek</param>
        public EbysEvrakPostaBean Kayit(EbysEvrakPostaBean paramDefter, ServisIstek paramIstek)
        {

            string strSql = "";
            EbysEvrakPostaBean opOut = new EbysEvrakPostaBean();

            opOut = new EbysEvrakPostaBean();
            // opOut now refers to the caller's own bean, so every change below, including the new
            // Id, is also visible through paramDefter, and the helper calls later rely on that.
            opOut = paramDefter;
            opOut.SetDegisenler(
            opOut.LinkId = paramIstek.LinkNo);
            opOut.SetDegisenler(
            opOut.SonKayitKullaniciId = paramIstek.KullaniciId);
            opOut.SetDegisenler(
            opOut.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record user and date go to SetDegisenlerBosalt while the last-record
            // fields above go through SetDegisenler; the insert below writes the first-record
            // values.
            opOut.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            opOut.SetDegisenlerBosalt("ILKKAYITTARIHI");
            opOut.KayitEdildimi = false;

            BelmeRo.WS.Vt.VtBaglan vt = new BelmeRo.WS.Vt.VtBaglan();
            vt.Open();
            // Post date and time come from the server clock on every save, updates included, not
            // from the request's SistemTarih; the time is a long-time string in the current
            // culture's format.
            opOut.PostaTarihi = DateTime.Now;
            opOut.PostaSaati = DateTime.Now.ToLongTimeString();
            // An Id of 0 means a new record; the insert, log, routing and detail rows below run
            // only in that case.
            if (ObjeDonustur.KentLong(opOut.Id) == 0)
            {
                KentIdReturn kentReturn = new KentIdReturn();

                // VtDorlezaId is given ID 0 in IdArttirKeyYok mode along with the listed columns,
                // and the key it returns in PkValue becomes the bean's Id.
                kentReturn = VtIslem.VtDorlezaId("EBYSEVRAKPOSTA",
                    new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null,
                    new List<KentColumn>
                    {
                        new KentColumn { ColAd = "EBYSBIRIMID", ColValue = opOut.EbysBirimId },
                        new KentColumn { ColAd="EBYSEVRAKID", ColValue=opOut.EbysEvrakId},
                        new KentColumn { ColAd = "POSTATARIHI", ColValue = opOut.PostaTarihi },
                        new KentColumn { ColAd = "POSTASAATI", ColValue = opOut.PostaSaati },

                        new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                        new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                        new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                        new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih}
                    });
                opOut.SetDegisenler(
                opOut.Id = kentReturn.PkValue);

                // PostaTarihi was set earlier without SetDegisenler; assigning it to itself here
                // passes the value through SetDegisenler as well.
                opOut.SetDegisenler(
                opOut.PostaTarihi = opOut.PostaTarihi);

                // Log action 1 with code 340 records the insert under the new key.
                EbysLogCI.Kayit(1, 340, kentReturn.PkValue, "EBYSEVRAKPOSTA", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak Posta",
                    paramIstek.KullaniciId, paramIstek.LinkNo);


                
                // This must run after the insert, because its INSERT ... SELECT reads the mail row
                // by paramDefter.Id, which holds the new key since paramDefter and opOut are the
                // same object.
                PostaYaziIsleriHavale(paramDefter, paramIstek);
                // Institution type 3 gets a single detail row with institution ID 0 and the name
                // from IslemKurumAdi; the first argument 1 is stored as the detail's PostaTur.
                if (paramDefter.IslemKurumTipi == 3)
                    PostaDetayKayit(1, opOut.Id, paramDefter.EbysEvrakId, 0, paramDefter.IslemKurumAdi, paramIstek);
                else
                {
                    // Any other type gets one detail row for each row of DtEbysKurumBilgisi, using
                    // its EBYSKURUMID and KURUMADI.
                    for (Int32 i = 0; i < paramDefter.DtEbysKurumBilgisi.Rows.Count; i++)
                    {
                        // Rows whose KAYITTUR is 2 get no detail row.
                        if (ObjeDonustur.KentLong(paramDefter.DtEbysKurumBilgisi.Rows[i]["KAYITTUR"]) == 2)
                            continue;
                        PostaDetayKayit(1, opOut.Id, paramDefter.EbysEvrakId, ObjeDonustur.KentLong(paramDefter.DtEbysKurumBilgisi.Rows[i]["EBYSKURUMID"]), ObjeDonustur.KentString(paramDefter.DtEbysKurumBilgisi.Rows[i]["KURUMADI"]), paramIstek);
            }
                } 
            }

            // New and existing records both end here, with the statement built by GetUpdate run on
            // this method's own connection.
            strSql = opOut.GetUpdate();
            vt.CmdIslem.CommandText = strSql;
            vt.CmdIslem.ExecuteNonQuery();
            // A positive PostaKabul also logs code 341 for the sending, for new and existing
            // records alike.
            if (ObjeDonustur.KentLong(opOut.PostaKabul) > 0)            
                EbysLogCI.Kayit(1, 341, opOut.Id, "EBYSEVRAKPOSTA", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak Posta Gönderim",
                    paramIstek.KullaniciId, paramIstek.LinkNo);
            // KayitEdildimi becomes true only after the update has run; an exception before this
            // point leaves it false on the caller's bean.
            opOut.KayitEdildimi = true;
            vt.Close();
            return opOut;
        }

        /// <summary>
        /// Creates one mail detail row, with Id 0, for the given mail record, document and
        /// institution through EbysEvrakPostaDetayCI.Kayit.
        /// </summary>
        private void PostaDetayKayit(long paramPostaTur, long paramPostaID, long paramEvrakID, long paramKurumID, string paramKurumAdi, ServisIstek paramIstek)
        {

            EbysEvrakPostaDetayType opDocumentServisInput = new EbysEvrakPostaDetayType();
            EbysEvrakPostaDetayType opBilgisi = new EbysEvrakPostaDetayType();

            opDocumentServisInput.EbysEvrakPostaDetayBilgisi.SetDegisenler(
            opDocumentServisInput.EbysEvrakPostaDetayBilgisi.Id = 0);

            opDocumentServisInput.EbysEvrakPostaDetayBilgisi.SetDegisenler(
            opDocumentServisInput.EbysEvrakPostaDetayBilgisi.EbysEvrakPostaId = paramPostaID);


            opDocumentServisInput.EbysEvrakPostaDetayBilgisi.SetDegisenler(
            opDocumentServisInput.EbysEvrakPostaDetayBilgisi.EbysEvrakId = paramEvrakID);

            opDocumentServisInput.EbysEvrakPostaDetayBilgisi.SetDegisenler(
            opDocumentServisInput.EbysEvrakPostaDetayBilgisi.EbysKurumId = paramKurumID);

            opDocumentServisInput.EbysEvrakPostaDetayBilgisi.SetDegisenler(
            opDocumentServisInput.EbysEvrakPostaDetayBilgisi.Adi = paramKurumAdi);

            opDocumentServisInput.EbysEvrakPostaDetayBilgisi.SetDegisenler(
            opDocumentServisInput.EbysEvrakPostaDetayBilgisi.PostaTur = paramPostaTur);
                        
            EbysEvrakPostaDetayCI cSrvEvrakGelen = new EbysEvrakPostaDetayCI();
            try
            {
                opBilgisi.EbysEvrakPostaDetayBilgisi = cSrvEvrakGelen.Kayit(opDocumentServisInput.EbysEvrakPostaDetayBilgisi, paramIstek);

            }
            catch (Exception cx)
            {
                // The rethrow keeps only the message, so callers get a plain Exception without the
                // original type or stack trace.
                throw new Exception(cx.Message);
            }
        }

        #endregion
        #region Silme
        /// <summary>
        /// Stamps, logs and deletes the mail row with paramDefter.Id; with an Id of 0 or less
        /// nothing is done and an empty bean is returned.
        /// </summary>
        public EbysEvrakPostaBean Iptal(EbysEvrakPostaBean paramDefter, ServisIstek paramIstek)
        {
            string strSql = ""; 
            string strLog = "";
            EbysEvrakPostaBean opOut = new EbysEvrakPostaBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                // The current record is read first and, when it exists, its log text is built
                // before the row changes.
                opOut = OkuId(paramDefter.Id);
                if (opOut.KayitVarmi)
                    strLog = opOut.GetLog();
                BelmeRo.WS.Vt.VtBaglan vt = new BelmeRo.WS.Vt.VtBaglan();
                vt.Open();
                try
                {
                    // Stamps the last-record user and date on the row before the delete; this
                    // statement runs through VtIslem and not through the opened vt.
                    strSql = string.Format(@"UPDATE EBYSEVRAKPOSTA
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(strSql);
                }
                catch (Oracle.DataAccess.Client.OracleException cp)
                {
                    // A database error in the stamp ends the cancel: the message is put on the
                    // caller's bean and that bean is returned, with nothing logged or deleted.
                    paramDefter.SonucAciklama = cp.Message;
                    vt.Close();
                    return (paramDefter);
                }
                try
                {
                    // The delete log (action 2, code 340) is written before the DELETE runs.
                    EbysLogCI.Kayit(2, 340, paramDefter.Id, "EBYSEVRAKPOSTA", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak Posta",
                        paramIstek.KullaniciId, paramIstek.LinkNo);

                    strSql = "DELETE FROM EBYSEVRAKPOSTA WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vt.CmdIslem.CommandText = strSql;
                    vt.CmdIslem.ExecuteNonQuery();
                }
                catch (Oracle.DataAccess.Client.OracleException cx)
                {
                    // GetHata maps the Oracle error number to a message; when it returns null, the
                    // fixed text 'İptal edilemiyor' is used instead.
                    opOut.SonucAciklama = Kent.Common.KentHata.GetHata(cx.Number) ?? "İptal edilemiyor";
                    vt.Close();
                    return (opOut);
                }
                // On success a fresh bean is returned with only IptalEdildimi set, not the deleted
                // record.
                opOut = new EbysEvrakPostaBean();
                opOut.IptalEdildimi = true;
                vt.Close();
            }
            return opOut;
        }
        #endregion
        #region Zimmet
        /// <summary>
        /// Routes a saved mail record to a unit by copying it into EBYSEVRAKHAVALEBIRIM with one
        /// INSERT ... SELECT; the returned bean is always empty.
        /// </summary>
        public EbysEvrakPostaBean PostaYaziIsleriHavale(EbysEvrakPostaBean paramDefter, ServisIstek paramIstek)
        {
            string strSql = "";
            EbysEvrakPostaBean opOut = new EbysEvrakPostaBean();
            BelmeRo.WS.Vt.VtBaglan vt = new BelmeRo.WS.Vt.VtBaglan();
            string ebysbirimsikrari = "";
            string strSqlOzellikEkle = "";
            string strSqlOzellikAdiEkle = "";
            // When flagged as not the writing office, the target unit is the mail row's own
            // EBYSBIRIMID, the same as the sending unit; otherwise it is the unit with
            // YAZIISLERI=1, which must be a single row for the scalar subquery to work.
            if (paramDefter.PostaServisiYaziIsleriDegil == 1)
            {
                ebysbirimsikrari = "EBYSBIRIMID";
                // Automatic acceptance adds status columns filled at once: status 1, SYSDATE with
                // an HH24:MI time, the delivering person's name, a fixed note and the current user
                // as status user.
                if (paramDefter.OtomatikZimmetAl == 1)
                {
                    strSqlOzellikAdiEkle = ",DURUMU,DURUMTARIH,DURUMSAAT,POSTATESLIMTARIH,POSTATESLIMSAAT,POSTATESLIMEDEN,POSTATESLIMACIKLAMASI,DURUMUKULLANICIID";
                    // Single quotes in the name are doubled so it stays one SQL string literal,
                    // and a null name becomes an empty string.
                    strSqlOzellikEkle = ",1,SYSDATE,TO_CHAR(SYSDATE,'HH24:MI'),SYSDATE,TO_CHAR(SYSDATE,'HH24:MI'),'" + (paramDefter.OtomatikZimmetKisiAdiSoyadi ?? "").Replace("'", "''") + "','Otomatik Posta Kabul'," + paramIstek.KullaniciId.ToString() + "";
                }
            }
            else
            {
                ebysbirimsikrari = "(SELECT ID FROM EBYSBIRIM WHERE YAZIISLERI=1)";
            }


            vt.Open();
            strSql = "INSERT INTO EBYSEVRAKHAVALEBIRIM(ID,EBYSEVRAKID,HAVALEEDENBIRIMID,EBYSBIRIMID,GONDER,HAVALETARIHI,HAVALESAAT,GEREGIBILGI,HAVALEACIKLAMASI,ILKKAYITKULLANICIID,ILKKAYITTARIHI" + strSqlOzellikAdiEkle + ")";
            // The new ID is MAX(ID)+1 computed inside the statement, so an empty table starts at
            // 1; GONDER is fixed at 1 and GEREGIBILGI at 3, and POSTAILEGIDENVRAKLAR becomes the
            // routing note.
            strSql = strSql + " SELECT (SELECT NVL(MAX(ID),0)+1 FROM EBYSEVRAKHAVALEBIRIM),EBYSEVRAKID,EBYSBIRIMID," + ebysbirimsikrari + ",1,POSTATARIHI,POSTASAATI,3,POSTAILEGIDENVRAKLAR,ILKKAYITKULLANICIID,ILKKAYITTARIHI" + strSqlOzellikEkle + "  FROM EBYSEVRAKPOSTA ";
            // Only the mail row with paramDefter.Id is copied; if none matches, nothing is
            // inserted.
            strSql = strSql + " WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
            vt.CmdIslem.CommandText = strSql;
            vt.CmdIslem.ExecuteNonQuery();
            vt.Close();

            return opOut;
        }
        #endregion
    }
}
