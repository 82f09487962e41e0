/*
 * Reads, lists, saves and deletes delegation rows in the EBYSVEKALET table, and lists their audit
 * rows from the log schema's copy of that table. The list methods build SQL text, run it through
 * the shared reader and wrap the resulting DataTable in a DataSet under a fixed table name. OkuId
 * maps one row onto a bean whose every assignment is passed to SetDegisenler; OkuKey and Kayit
 * both reuse OkuId. Kayit first inserts a row to obtain a generated ID when the bean holds no
 * record yet, then writes the bean's changed fields with an UPDATE. Iptal stamps the last editor,
 * writes a log entry and then deletes the row.
 */
namespace Ebys.WS.CIslem
{
    /// <summary>
    /// EbysVekalet Data Access Layer
    /// </summary>
    public class EbysVekaletCI
    {
        /// <summary>
        /// Returns the delegations given by one person, newest ID first, with the giver's and
        /// receiver's full names and pictures and the creator's user name fetched per row by scalar
        /// subqueries.
        /// </summary>
        public System.Data.DataSet gridDoldur(int paramAramaTuru,
            long paramKodu, string paramAdi, long aramaKulllaniciID, long aramPersonelID)
        {
            System.Data.DataSet Ds = new System.Data.DataSet();
            // The A.ID>0 condition gives the query a WHERE clause, so every later filter can
            // simply be appended with AND.
            string sqlCumle = @"SELECT  A.*,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)  AS OLUSTURAN, 
            (SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=A.VERENPERSONELID)  AS VERENADI,
            (SELECT RESIM FROM EBYSPERSONEL WHERE ID=A.VERENPERSONELID)  AS VERENRESIM,
            (SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=A.ALANPERSONELID)  AS ALANADI,
            (SELECT RESIM FROM EBYSPERSONEL WHERE ID=A.ALANPERSONELID)  AS ALANRESIM
            FROM EBYSVEKALET  A WHERE A.ID>0";
            // This person filter is appended on every call, unlike in VekaletLog, where a zero ID
            // skips the filter.
            sqlCumle += " AND  A.VERENPERSONELID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(aramPersonelID);
            sqlCumle += " ORDER BY A.ID DESC";
            System.Data.DataTable Dt = new System.Data.DataTable("EBYSVEKALET");
            // The reader returns its own table, which replaces the one created above, so the name
            // is set again afterwards for callers that look the table up as EBYSVEKALET.
            Dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
            Dt.TableName = "EBYSVEKALET";
            Ds.Tables.Add(Dt);
            return Ds;
        }
       

        /// <summary>
        /// Returns audit entries in ascending log time, narrowed by each filter that is set: a
        /// positive ID, giver or logging user, and a lower and/or upper log date.
        /// </summary>
        public System.Data.DataSet VekaletLog(long paramID ,
                                            long paramPersonelID , 
                                            System.DateTime? paramTarih1, 
                                             System.DateTime? paramTarih2, 
                                            long paramKullaniciID
            )
        {
            int RetSonuc = 0;
            System.Data.DataSet Ds = new System.Data.DataSet();
            // DECODE turns LOGISLEMTURU 1, 2 and 3 into labels for new record, update and delete,
            // and gives NULL for any other value; the log time is returned as formatted text
            // rather than as a date.
            string sqlCumle = @"SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
                            A.ID,
                            (SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=A.VERENPERSONELID) AS VERENPERSONEL,
                            (SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=A.ALANPERSONELID) AS ALANPERSONEL,
                            A.BASLAMATARIHI,
                            A.BITISTARIHI,
                            A.BASLAMASAATI,
                            A.BITISSAATI,
                            A.ACIKLAMA,
                            A.IPTALTARIHI,
                            A.IPTALSAATI,
                            A.IPTALACIKLAMA,
                            A.GORMETARIHI,
                            A.GORMESAATI,
                            (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.VEKALETVERENKULLANICIID) AS VEKALETVERENKULLANICI
                            FROM DORLEZALOG.EBYSVEKALET A WHERE A.ID>0";            

            // A zero or negative value means no filter, so calling with all zeros and null dates
            // returns the whole log.
            if (Kent.Common.ObjeDonustur.KentLong(paramID) > 0)
            {
                sqlCumle = sqlCumle + " AND A.ID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramID);
            }
            if (Kent.Common.ObjeDonustur.KentLong(paramPersonelID) > 0)
            {
                sqlCumle = sqlCumle + " AND A.VERENPERSONELID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramPersonelID);
            }
            if (Kent.Common.ObjeDonustur.KentDate(paramTarih1).HasValue)
            {
                // TRUNC cuts each log time to midnight, so a bound given as a midnight date
                // includes the whole of that day; with both bounds on the same day, every entry
                // from that day is kept.
                sqlCumle = sqlCumle + " AND TRUNC(A.LOGISLEMTARIHI)>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTarih1);
            }
            if (Kent.Common.ObjeDonustur.KentDate(paramTarih2).HasValue)
            {
                sqlCumle = sqlCumle + " AND TRUNC(A.LOGISLEMTARIHI)<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTarih2);
            }
            if (Kent.Common.ObjeDonustur.KentLong(paramKullaniciID) > 0)
            {
                sqlCumle = sqlCumle + " AND A.LOGKULLANICIID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            }
            sqlCumle += " ORDER BY A.LOGISLEMTARIHI";

            System.Data.DataTable Dt = new System.Data.DataTable("LOG");
            Dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
            Dt.TableName = "LOG";
            Ds.Tables.Add(Dt);
            return Ds;
        }




        /// <summary>
        /// Returns a new bean filled from the row with the given ID; when no row matches, the bean
        /// is returned as its constructor leaves it and DtEbysVekalet is not set.
        /// </summary>
        public Ebys.Lib.CLib.EbysVekaletBean OkuId(long id)
        {
            Ebys.Lib.CLib.EbysVekaletBean Defter = new Ebys.Lib.CLib.EbysVekaletBean();
            System.Data.DataTable Dt = null;
            string sqlCumle = "SELECT * FROM EBYSVEKALET  WHERE ID>0 " +
                                                        " AND ID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);

            Dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);

            if (Dt.Rows.Count > 0)
            {
                // Every field of each row is copied in turn, so if several rows ever matched, the
                // values of the last row would remain on the bean.
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    Defter.KayitVarmi = true;
                    // Each assignment expression yields the assigned value, which is passed to
                    // SetDegisenler, so every loaded column is also recorded on the bean.
                    Defter.SetDegisenler(Defter.Id = Kent.Common.ObjeDonustur.KentDbLong(Dt.Rows[i]["ID"]));
                    Defter.SetDegisenler(Defter.VerenPersonelId = Kent.Common.ObjeDonustur.KentDbLong(Dt.Rows[i]["VERENPERSONELID"]));
                    Defter.SetDegisenler(Defter.AlanPersonelId = Kent.Common.ObjeDonustur.KentDbLong(Dt.Rows[i]["ALANPERSONELID"]));
                    Defter.SetDegisenler(Defter.VerenBirimId = Kent.Common.ObjeDonustur.KentDbLong(Dt.Rows[i]["VERENPERSONELBIRIMID"]));
                    Defter.SetDegisenler(Defter.BaslamaTarihi = Kent.Common.ObjeDonustur.KentDbDate(Dt.Rows[i]["BASLAMATARIHI"]));
                    Defter.SetDegisenler(Defter.BitisaTarihi = Kent.Common.ObjeDonustur.KentDbDate(Dt.Rows[i]["BITISTARIHI"]));
                    Defter.SetDegisenler(Defter.BalamaSaati = Kent.Common.ObjeDonustur.KentDbString(Dt.Rows[i]["BASLAMASAATI"]));
                    Defter.SetDegisenler(Defter.BitisSaati = Kent.Common.ObjeDonustur.KentDbString(Dt.Rows[i]["BITISSAATI"]));
                    Defter.SetDegisenler(Defter.Aciklama = Kent.Common.ObjeDonustur.KentDbString(Dt.Rows[i]["ACIKLAMA"]));
                    Defter.SetDegisenler(Defter.IptalTarihi = Kent.Common.ObjeDonustur.KentDbDate(Dt.Rows[i]["IPTALTARIHI"]));
                    Defter.SetDegisenler(Defter.IptalSaati = Kent.Common.ObjeDonustur.KentDbString(Dt.Rows[i]["IPTALSAATI"]));
                    Defter.SetDegisenler(Defter.IptalAciklama = Kent.Common.ObjeDonustur.KentDbString(Dt.Rows[i]["IPTALACIKLAMA"]));
                    Defter.SetDegisenler(Defter.GormeTarihi = Kent.Common.ObjeDonustur.KentDbDate(Dt.Rows[i]["GORMETARIHI"]));
                    Defter.SetDegisenler(Defter.GormeSaati = Kent.Common.ObjeDonustur.KentDbString(Dt.Rows[i]["GORMESAATI"]));
                    Defter.SetDegisenler(Defter.VekaletVerenKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(Dt.Rows[i]["VEKALETVERENKULLANICIID"]));
                    Defter.SetDegisenler(Defter.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(Dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    Defter.SetDegisenler(Defter.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(Dt.Rows[i]["SONKAYITKULLANICIID"]));
                    Defter.SetDegisenler(Defter.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(Dt.Rows[i]["ILKKAYITTARIHI"]));
                    Defter.SetDegisenler(Defter.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(Dt.Rows[i]["SONKAYITTARIHI"]));
                    Defter.SetDegisenler(Defter.LinkId = Kent.Common.ObjeDonustur.KentDbLong(Dt.Rows[i]["LINKID"]));
                }
                // The raw table is kept on the bean as well, for callers that need columns not
                // mapped above.
                Defter.DtEbysVekalet = Dt;
            }
            return Defter;
        }
        /// <summary>
        /// Finds the row whose KODU equals the key and then loads it again through OkuId, so the
        /// result comes from a second query by ID.
        /// </summary>
        public Ebys.Lib.CLib.EbysVekaletBean OkuKey(long kodu)
        {
            Ebys.Lib.CLib.EbysVekaletBean Defter = new Ebys.Lib.CLib.EbysVekaletBean();
            System.Data.DataTable Dt = null;
            // KODU>0 means a key of zero or less never matches, and an empty bean is returned.
            string sqlCumle = "SELECT * FROM EBYSVEKALET WHERE ID>0 AND KODU>0 AND KODU= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kodu);
            Dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    // With several matching rows, each is loaded in turn and the bean for the last
                    // one is returned.
                    Defter = OkuId(Kent.Common.ObjeDonustur.KentDbLong(Dt.Rows[i]["ID"]));
                }
            }
            return Defter;
        }
        
        /// <summary>
        /// Saves a delegation: a bean without a record is inserted first to get its ID, then the
        /// bean's changed fields are written by an UPDATE, and the same bean is returned with
        /// KayitEdildimi set.
        /// </summary>
        public Ebys.Lib.CLib.EbysVekaletBean Kayit(Ebys.Lib.CLib.EbysVekaletBean paramDefter, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string sqlGuncelle = "";
            string eskiData = "";
            string sqlLogInsert = "";
            Ebys.Lib.CLib.EbysVekaletBean Defter = new Ebys.Lib.CLib.EbysVekaletBean();
            int logIslemTuru = 2;
            if (paramDefter.KayitVarmi == true && paramDefter.Id > 0)
            {
                // The stored state is read only for an existing record with a positive ID.
                Defter = OkuId(paramDefter.Id);
                eskiData = Defter.GetLog();
            }
            Defter = new Ebys.Lib.CLib.EbysVekaletBean();
            Defter = paramDefter;
            // The link number, last editor and system time come from the request and pass through
            // SetDegisenler, so they are included in the UPDATE built below.
            Defter.SetDegisenler(Defter.LinkId = paramIstek.LinkNo);
            Defter.SetDegisenler(Defter.SonKayitKullaniciId = paramIstek.KullaniciId);
            Defter.SetDegisenler(Defter.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record columns are passed to SetDegisenlerBosalt; they are written only in
            // the insert column list further down.
            Defter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            Defter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            Defter.KayitEdildimi = false;

            // This connection is used only for the UPDATE; the insert and the log entry go through
            // static helpers.
            BelmeRo.WS.Vt.VtBaglan Vtbaglan = new BelmeRo.WS.Vt.VtBaglan();
            Vtbaglan.Open();

            #region Personel Vekalet Verme
            // The insert path runs only when the bean reports no record and its ID converts to
            // zero.
            if (Defter.KayitVarmi == false && Kent.Common.ObjeDonustur.KentLong(Defter.Id) == 0)
            {
                // Looks for a user linked to the giving person in EBYSBIRIMYETKI other than the
                // requester; the first such row is used, and without one the requester becomes
                // VekaletVerenKullaniciId.
                string sqlVekaletVerenKullaniciGetir = @"SELECT KULLANICIID  FROM EBYSBIRIMYETKI WHERE EBYSPERSONELID=" + Defter.VerenPersonelId;
                sqlVekaletVerenKullaniciGetir = sqlVekaletVerenKullaniciGetir + " AND KULLANICIID!=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId);
                System.Data.DataTable Dt = new System.Data.DataTable("KULLANICI");
                Dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlVekaletVerenKullaniciGetir);
                if (Dt.Rows.Count > 0)
                {
                    Defter.VekaletVerenKullaniciId = Kent.Common.ObjeDonustur.KentLong(Dt.Rows[0]["KULLANICIID"]);
                }
                else
                {
                    Defter.VekaletVerenKullaniciId = Kent.Common.ObjeDonustur.KentLong(paramIstek.KullaniciId);
                }
                BelmeRo.WS.Vt.KentIdReturn dataReturnu = new BelmeRo.WS.Vt.KentIdReturn();
                // Inserts the row with only the columns listed, sending ID as 0, and returns the
                // generated key in PkValue; the dates, hours and descriptions are written by the
                // UPDATE that follows.
                dataReturnu = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("EBYSVEKALET", new BelmeRo.WS.Vt.KentColumn()
                {
                    ColAd = "ID",
                    ColValue = 0
                },
                    BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyYok,
                    null, new System.Collections.Generic.List<BelmeRo.WS.Vt.KentColumn>() {
                                       new BelmeRo.WS.Vt.KentColumn()
                                        {
                                            ColAd = "VERENPERSONELID",
                                            ColValue = Defter.VerenPersonelId
                                        },
                                        new BelmeRo.WS.Vt.KentColumn()
                                        {
                                            ColAd = "ALANPERSONELID",
                                            ColValue = Defter.AlanPersonelId
                                        },
                                         new BelmeRo.WS.Vt.KentColumn()
                                        {
                                            ColAd = "VERENPERSONELBIRIMID",
                                            ColValue = Defter.VerenBirimId
                                        },
                                        new BelmeRo.WS.Vt.KentColumn()
                                        {
                                            ColAd = "VEKALETVERENKULLANICIID", 
                                            ColValue = Defter.VekaletVerenKullaniciId
                                        },

                                        new BelmeRo.WS.Vt.KentColumn()
                                        {
                                            ColAd = "ILKKAYITKULLANICIID",
                                            ColValue = paramIstek.KullaniciId
                                        },
                                         new BelmeRo.WS.Vt.KentColumn()
                                        {
                                            ColAd = "ILKKAYITTARIHI",
                                            ColValue = paramIstek.SistemTarih
                                        },
                                        
                                            new BelmeRo.WS.Vt.KentColumn()
                                        {
                                            ColAd = "SONKAYITKULLANICIID",
                                            ColValue = paramIstek.KullaniciId
                                        },
                                        new BelmeRo.WS.Vt.KentColumn()
                                        {
                                            ColAd = "SONKAYITTARIHI",
                                            ColValue = paramIstek.SistemTarih
                                        }
                                    });
                // Storing the new ID on the bean makes the UPDATE below target the row just
                // inserted.
                Defter.SetDegisenler(Defter.Id = dataReturnu.PkValue);
                // The log entry for the new ID is written before the UPDATE runs.
                Ebys.WS.CIslem.EbysLogCI.Kayit(1L, 820L, dataReturnu.PkValue, "EBYSVEKALET", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Vekalet", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            #endregion

            #region Kayit

            // The UPDATE is built from the bean's changed fields and runs on both paths, for new
            // and for existing records.
            sqlGuncelle = Defter.GetUpdate();

            Vtbaglan.CmdIslem.CommandText = sqlGuncelle;
            Vtbaglan.CmdIslem.ExecuteNonQuery();

            sqlLogInsert = Defter.GetLog();
            // KayitEdildimi is set only after the UPDATE has run without throwing.
            Defter.KayitEdildimi = true;

            #endregion

            Vtbaglan.Close();
            return Defter;

        }

        /// <summary>
        /// Deletes a delegation by ID after stamping its last editor and writing a log entry; a
        /// bean with no positive ID returns a fresh bean without touching the database.
        /// </summary>
        public Ebys.Lib.CLib.EbysVekaletBean Iptal(Ebys.Lib.CLib.EbysVekaletBean paramDefter, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string sqlGuncelle = "";
            string eskiData = "";
            Ebys.Lib.CLib.EbysVekaletBean Defter = new Ebys.Lib.CLib.EbysVekaletBean();
            if (Kent.Common.ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                BelmeRo.WS.Vt.VtBaglan Vtbaglan = new BelmeRo.WS.Vt.VtBaglan();
                Vtbaglan.Open();
                
                try
                {
                    // The requester and the system time are written as the last editor before
                    // removal; this statement runs through the static helper rather than through
                    // Vtbaglan.
                    sqlGuncelle = string.Format(@"UPDATE EBYSVEKALET
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramDefter.Id),
                           BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                           BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sqlGuncelle);

                }
                catch (Oracle.DataAccess.Client.OracleException exn)
                {                    
                    // When the stamp fails, the Oracle message is placed on the caller's bean,
                    // nothing is logged or deleted, and the connection is closed before returning.
                    paramDefter.SonucAciklama = exn.Message;
                    Vtbaglan.Close();
                    return paramDefter;
                }


                try
                {
                    // The log call and the DELETE share one try block, so an Oracle error from
                    // either of them ends in the catch below.
                    Ebys.WS.CIslem.EbysLogCI.Kayit(2L, 820L, paramDefter.Id, "EBYSVEKALET", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Vekalet", paramIstek.KullaniciId, paramIstek.LinkNo);                    
                    sqlGuncelle = @"DELETE FROM EBYSVEKALET WHERE ID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    Vtbaglan.CmdIslem.CommandText = sqlGuncelle;
                    Vtbaglan.CmdIslem.ExecuteNonQuery();
                }
                catch (Oracle.DataAccess.Client.OracleException exn)
                {
                    // The text is looked up by the Oracle error number, with the fixed message
                    // used when the lookup yields null, and it is returned on a fresh bean rather
                    // than on the caller's.
                    Defter.SonucAciklama = Kent.Common.KentHata.GetHata(exn.Number) ?? "İptal edilemiyor";
                    Vtbaglan.Close();
                    return Defter;
                }
                // On success the caller gets a new bean whose only set flag is IptalEdildimi.
                Defter = new Ebys.Lib.CLib.EbysVekaletBean();
                Defter.IptalEdildimi = true;
                Vtbaglan.Close();
            }
            return Defter;
        }
        
    }
}
