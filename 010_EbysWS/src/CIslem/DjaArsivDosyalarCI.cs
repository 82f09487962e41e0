/*
 * Keeps archive file records of documents in DORLEZADOC.EBYSDJADOSYALAR in step with files in a
 * disk archive whose root folder is the DOSYAKAYITKONUMU value in EBYSPARAMETRE. File bytes live
 * either in the ICERIK BLOB column or on disk under that root plus the row's relative ARSIVPATH.
 * The readers combine the two by overwriting or filling ICERIK from disk. DosyaKlasorOlustur moves
 * content the other way: it writes each row's bytes into a dated folder, stores the relative path,
 * and can then null ICERIK. Kayit and the other writers keep the audit columns from the
 * ServisIstek request. Iptal removes both the row and its disk file.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;

namespace Ebys.WS.CIslem
{
    /// <summary>
    /// Service for archive file records in DORLEZADOC.EBYSDJADOSYALAR: it lists them for grids,
    /// loads content from the ICERIK column or from the disk archive, writes and deletes records,
    /// and copies a document's files into a dated folder.
    /// </summary>
    public class DjaArsivDosyalarCI
    {
        #region Grid Fonksiyonları
        /// <summary>
        /// Lists a document's file rows from one source table, joined to EBYSDJAEVRAK for SAYI,
        /// with cancelled rows included and the ICERIK column filled from disk where an archive
        /// path exists.
        /// </summary>
        public DataSet ArsivGridDoldur(int paramAramaTuru, long paramBelgeID, string paramTabloAdi, long paramIptaliGetir)
        {
            DataSet dst = new DataSet();
            string strSql = @"SELECT  A.*,'1' AS TUMSEC,E.SAYI 
            FROM DORLEZADOC.EBYSDJADOSYALAR A,EBYSDJAEVRAK E
            WHERE A.BELGEID=E.ID  AND  A.ID>0";


            strSql += " AND A.BELGEID=" + SqlVtIslem.SqlKolonEkle(paramBelgeID);
            strSql += " AND A.TABLO=" + SqlVtIslem.SqlKolonEkle(paramTabloAdi);
            strSql += "ORDER BY A.ID";

            DataTable dtb = new DataTable("EBYSDJADOSYALAR");
            dtb = VtIslem.ExecuteReader(strSql); dtb.TableName = "EBYSDJADOSYALAR";
            // The SAYI test uses only the first row, but every row shares one BELGEID and so one
            // EBYSDJAEVRAK row; a document with SAYI of zero or less returns ICERIK as stored in
            // the table.
            if (dtb.Rows.Count > 0)
            {
                if (ObjeDonustur.KentLong(dtb.Rows[0]["SAYI"]) > 0)
                {
                    // Read once per call. ARSIVPATH values written by DosyaKlasorOlustur start
                    // with a backslash, so a root of "D:\Arsiv" and a path of
                    // "\Y\3\7\g.5\b.12.PDF" join to "D:\Arsiv\Y\3\7\g.5\b.12.PDF".
                    string DosyaKonumu = DosyaKayitKonumu();
                    for (int i = 0; i < dtb.Rows.Count; i++)
                    {
                        // A row with an empty ARSIVPATH is skipped, so the base folder path
                        // itself is never read.
                        if (ObjeDonustur.KentString(dtb.Rows[i]["ARSIVPATH"]).Length > 0)
                        {
                            // File.ReadAllBytes throws when the file does not exist, and the
                            // exception leaves the method without a DataSet.
                            byte[] byts = File.ReadAllBytes(DosyaKonumu + ObjeDonustur.KentString(dtb.Rows[i]["ARSIVPATH"]));
                            // A zero-length file leaves whatever ICERIK the query returned in
                            // place instead of replacing it with an empty array.
                            if (byts.Length != 0)
                            {
                                dtb.Rows[i]["ICERIK"] = byts;
                            }
                        }
                    }
                }
            }


            dst.Tables.Add(dtb);
            return dst;
        }

        /// <summary>
        /// Builds an attachment list for a document from two sources. Its stored files (TIP 1, not
        /// cancelled) come first, ordered by ID inside the subquery, and its physical attachments
        /// (TIP 2) follow through UNION ALL.
        /// </summary>
        public DataSet ArsivEkDoldur(int paramAramaTuru, long paramBelgeID)
        {
            DataSet dst = new DataSet();
            string strSql = @"SELECT * FROM (SELECT '1' AS TUMSEC,'0' AS SEC,A.ID,A.BELGEID,A.ACIKLAMA,A.UZANTI,1 AS TIP,A.ICERIK,A.ARSIVPATH,'Belge' AS USTYAZIEKMI,A.BELGEGUID,E.SAYI
            FROM DORLEZADOC.EBYSDJADOSYALAR A,EBYSDJAEVRAK E
            WHERE A.BELGEID=E.ID  AND  A.ID>0 ";

            strSql += " AND A.BELGEID=" + SqlVtIslem.SqlKolonEkle(paramBelgeID);
            // The NVL keeps rows whose IPTAL is NULL, so only rows explicitly marked 1 are
            // dropped.
            strSql += " AND NVL(A.IPTAL,0)!=1 ORDER BY A.ID) A";

            //Fiziksel eklere farklı tip numarası atandı
            strSql += " UNION ALL";
            // Physical attachment rows carry NULL content and an empty ARSIVPATH. The column list
            // matches the first SELECT position by position so the UNION ALL lines up, and the
            // disk loop below passes over these rows.
            strSql += @" SELECT  '' AS TUMSEC,'0' AS SEC,A.ID,A.EBYSDJAEVRAKID AS BELGEID,A.ADI AS ACIKLAMA,'' AS UZANTI,2 AS TIP,NULL AS ICERIK,'' AS ARSIVPATH,'Fiziksel Ek'AS USTYAZIEKMI,'' AS BELGEGUID,E.SAYI
                FROM EBYSDJAEVRAKFIZIKIEKLER A,EBYSDJAEVRAK E
                WHERE A.EBYSDJAEVRAKID=E.ID  AND  A.ID>0";

            strSql += " AND A.EBYSDJAEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramBelgeID);

            DataTable dtb = new DataTable("EBYSDJADOSYALAR");
            dtb = VtIslem.ExecuteReader(strSql); dtb.TableName = "EBYSDJADOSYALAR";
            if (dtb.Rows.Count > 0)
            {
                if (ObjeDonustur.KentLong(dtb.Rows[0]["SAYI"]) > 0)
                {
                    string DosyaKonumu = DosyaKayitKonumu();
                    for (int i = 0; i < dtb.Rows.Count; i++)
                    {
                        // The threshold here is more than 10 characters, stricter than the
                        // non-empty test in ArsivGridDoldur, so very short paths are left unread.
                        if (ObjeDonustur.KentString(dtb.Rows[i]["ARSIVPATH"]).Length > 10)
                        {
                            byte[] byts = File.ReadAllBytes(DosyaKonumu + ObjeDonustur.KentString(dtb.Rows[i]["ARSIVPATH"]));
                            if (byts.Length != 0)
                            {
                                dtb.Rows[i]["ICERIK"] = byts;
                            }
                        }
                    }
                }
            }

            dst.Tables.Add(dtb);
            return dst;
        }
        #endregion

        #region  Oku Fonksiyonları
        /// <summary>
        /// Loads one record by primary key into a bean and marks each loaded value through
        /// SetDegisenler. When ICERIK is NULL in the table, it reads the content from the disk
        /// archive instead.
        /// </summary>
        public DjaArsivDosyalarBean OkuId(long id)
        {
            DjaArsivDosyalarBean Bilgi = new DjaArsivDosyalarBean();
            string strSql = @"SELECT * 
            FROM DORLEZADOC.EBYSDJADOSYALAR  
            WHERE ID>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dtb = null;
            dtb = VtIslem.ExecuteReader(strSql);
            if (dtb.Rows.Count > 0)
            {
                // The ID condition yields at most one row. With no row, KayitVarmi stays at its
                // default and the bean is returned unfilled.
                for (int i = 0; i < dtb.Rows.Count; i++)
                {
                    Bilgi.KayitVarmi = true;
                    Bilgi.Id = ObjeDonustur.KentDbLong(dtb.Rows[i]["ID"]); Bilgi.SetDegisenler(Bilgi.Id);
                    Bilgi.BelgeId = ObjeDonustur.KentDbLong(dtb.Rows[i]["BELGEID"]); Bilgi.SetDegisenler(Bilgi.BelgeId);
                    Bilgi.Toblo = ObjeDonustur.KentDbString(dtb.Rows[i]["TABLO"]); Bilgi.SetDegisenler(Bilgi.Toblo);
                    Bilgi.DosyaAdi = ObjeDonustur.KentDbString(dtb.Rows[i]["DOSYAADI"]); Bilgi.SetDegisenler(Bilgi.DosyaAdi);
                    Bilgi.DosyaTamAdi = ObjeDonustur.KentDbString(dtb.Rows[i]["DOSYATAMADI"]); Bilgi.SetDegisenler(Bilgi.DosyaTamAdi);
                    Bilgi.Uzantisi = ObjeDonustur.KentDbString(dtb.Rows[i]["UZANTI"]); Bilgi.SetDegisenler(Bilgi.Uzantisi);
                    Bilgi.IslemTarihi = ObjeDonustur.KentDbDate(dtb.Rows[i]["ISLEMTARIHI"]); Bilgi.SetDegisenler(Bilgi.IslemTarihi);
                    Bilgi.Boyut = ObjeDonustur.KentDbLong(dtb.Rows[i]["BOYUT"]); Bilgi.SetDegisenler(Bilgi.Boyut);
                    Bilgi.Path = ObjeDonustur.KentDbString(dtb.Rows[i]["PATH"]); Bilgi.SetDegisenler(Bilgi.Path);

                    // A non-null BLOB is used as is. A NULL one means the content was moved to
                    // disk, so the full path is rebuilt in SQL below.
                    if (!(Convert.IsDBNull(dtb.Rows[i]["ICERIK"])))
                    { Bilgi.Icerik = (byte[])dtb.Rows[i]["ICERIK"]; Bilgi.SetDegisenler(Bilgi.Icerik); }
                    else
                    {
                        // The subquery concatenates the archive root with this row's relative
                        // ARSIVPATH inside Oracle, giving the same path that ArsivGridDoldur
                        // builds in C#.
                        string sqlDynamic = "SELECT (SELECT DOSYAKAYITKONUMU FROM EBYSPARAMETRE)||ARSIVPATH FROM DORLEZADOC.EBYSDJADOSYALAR WHERE ID=" + SqlVtIslem.SqlKolonEkle(id);
                        DataTable dtbDynamic = VtIslem.ExecuteReader(sqlDynamic);
                        // Rows[0] exists because the same ID was just read. A combined path of 10
                        // characters or less leaves Icerik untouched.
                        if (ObjeDonustur.KentString(dtbDynamic.Rows[0].ItemArray[0]).Length > 10)
                        {
                            byte[] blbIcerikDynamic = File.ReadAllBytes(ObjeDonustur.KentString(dtbDynamic.Rows[0].ItemArray[0]));
                            // Files of 0 to 2 bytes count as no content, so Icerik is set to null
                            // rather than to the short array.
                            if (blbIcerikDynamic.Length > 2)
                            { Bilgi.Icerik = blbIcerikDynamic; Bilgi.SetDegisenler(Bilgi.Icerik); }
                            else
                            { Bilgi.Icerik = null; Bilgi.SetDegisenler(Bilgi.Icerik); }
                        }
                    }

                    Bilgi.Iptal = ObjeDonustur.KentDbLong(dtb.Rows[i]["IPTAL"]); Bilgi.SetDegisenler(Bilgi.Iptal);
                    Bilgi.Aciklama = ObjeDonustur.KentDbString(dtb.Rows[i]["ACIKLAMA"]); Bilgi.SetDegisenler(Bilgi.Aciklama);
                    Bilgi.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtb.Rows[i]["ILKKAYITKULLANICIID"]); Bilgi.SetDegisenler(Bilgi.IlkKayitKullaniciId);
                    Bilgi.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtb.Rows[i]["SONKAYITKULLANICIID"]); Bilgi.SetDegisenler(Bilgi.SonKayitKullaniciId);
                    Bilgi.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtb.Rows[i]["ILKKAYITTARIHI"]); Bilgi.SetDegisenler(Bilgi.IlkKayitTarihi);
                    Bilgi.SonKayitTarihi = ObjeDonustur.KentDbDate(dtb.Rows[i]["SONKAYITTARIHI"]); Bilgi.SetDegisenler(Bilgi.SonKayitTarihi);
                    Bilgi.LinkId = ObjeDonustur.KentDbLong(dtb.Rows[i]["LINKID"]); Bilgi.SetDegisenler(Bilgi.LinkId);
                }
                // The raw table is kept on the bean, so callers can also reach columns not copied
                // into properties.
                Bilgi.DtDjaArsivDosyalar = dtb;
                GC.Collect();
            }

            return Bilgi;
        }

        /// <summary>
        /// Loads by document ID and skips cancelled rows. Unlike OkuId(long), it never falls back
        /// to disk: a NULL ICERIK becomes a null Icerik.
        /// </summary>
        public DjaArsivDosyalarBean OkuId(long belgeId, string ustyazi)
        {
            DjaArsivDosyalarBean Bilgi = new DjaArsivDosyalarBean();
            string strSql = @"SELECT * 
            FROM DORLEZADOC.EBYSDJADOSYALAR  
            WHERE ID>0 AND NVL(IPTAL,0)!=1 AND  
            BELGEID= " + SqlVtIslem.SqlKolonEkle(belgeId);


            DataTable dtb = null;
            dtb = VtIslem.ExecuteReader(strSql);
            if (dtb.Rows.Count > 0)
            {
                // Every row overwrites the same bean, so with several files the returned
                // properties are those of the highest-numbered row returned last, while
                // DtDjaArsivDosyalar holds all of them.
                for (int i = 0; i < dtb.Rows.Count; i++)
                {
                    Bilgi.KayitVarmi = true;
                    Bilgi.Id = ObjeDonustur.KentDbLong(dtb.Rows[i]["ID"]); Bilgi.SetDegisenler(Bilgi.Id);
                    Bilgi.BelgeId = ObjeDonustur.KentDbLong(dtb.Rows[i]["BELGEID"]); Bilgi.SetDegisenler(Bilgi.BelgeId);
                    Bilgi.Toblo = ObjeDonustur.KentDbString(dtb.Rows[i]["TABLO"]); Bilgi.SetDegisenler(Bilgi.Toblo);
                    Bilgi.DosyaAdi = ObjeDonustur.KentDbString(dtb.Rows[i]["DOSYAADI"]); Bilgi.SetDegisenler(Bilgi.DosyaAdi);
                    Bilgi.DosyaTamAdi = ObjeDonustur.KentDbString(dtb.Rows[i]["DOSYATAMADI"]); Bilgi.SetDegisenler(Bilgi.DosyaTamAdi);
                    Bilgi.Uzantisi = ObjeDonustur.KentDbString(dtb.Rows[i]["UZANTI"]); Bilgi.SetDegisenler(Bilgi.Uzantisi);
                    Bilgi.IslemTarihi = ObjeDonustur.KentDbDate(dtb.Rows[i]["ISLEMTARIHI"]); Bilgi.SetDegisenler(Bilgi.IslemTarihi);
                    Bilgi.Boyut = ObjeDonustur.KentDbLong(dtb.Rows[i]["BOYUT"]); Bilgi.SetDegisenler(Bilgi.Boyut);
                    Bilgi.Path = ObjeDonustur.KentDbString(dtb.Rows[i]["PATH"]); Bilgi.SetDegisenler(Bilgi.Path);
                    if (!(Convert.IsDBNull(dtb.Rows[i]["ICERIK"]))) 
                    { Bilgi.Icerik = (byte[])dtb.Rows[i]["ICERIK"]; Bilgi.SetDegisenler(Bilgi.Icerik); }
                    else 
                    { Bilgi.Icerik = null; Bilgi.SetDegisenler(Bilgi.Icerik); }
                    Bilgi.Aciklama = ObjeDonustur.KentDbString(dtb.Rows[i]["ACIKLAMA"]); Bilgi.SetDegisenler(Bilgi.Aciklama);
                    Bilgi.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtb.Rows[i]["ILKKAYITKULLANICIID"]); Bilgi.SetDegisenler(Bilgi.IlkKayitKullaniciId);
                    Bilgi.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtb.Rows[i]["SONKAYITKULLANICIID"]); Bilgi.SetDegisenler(Bilgi.SonKayitKullaniciId);
                    Bilgi.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtb.Rows[i]["ILKKAYITTARIHI"]); Bilgi.SetDegisenler(Bilgi.IlkKayitTarihi);
                    Bilgi.SonKayitTarihi = ObjeDonustur.KentDbDate(dtb.Rows[i]["SONKAYITTARIHI"]); Bilgi.SetDegisenler(Bilgi.SonKayitTarihi);
                    Bilgi.LinkId = ObjeDonustur.KentDbLong(dtb.Rows[i]["LINKID"]); Bilgi.SetDegisenler(Bilgi.LinkId);
                }
                Bilgi.DtDjaArsivDosyalar = dtb;
            }

            return Bilgi;
        }

        /// <summary>
        /// Picks the non-cancelled files of a document and reloads each through OkuId(long), so
        /// content is also read from disk when ICERIK is NULL.
        /// </summary>
        public DjaArsivDosyalarBean OkuUstYazi(long belgeID)
        {
            DjaArsivDosyalarBean Bilgi = new DjaArsivDosyalarBean();
            string strSql = @"SELECT * 
            FROM DORLEZADOC.EBYSDJADOSYALAR 
            WHERE ID>0 AND 
            NVL(IPTAL,0)!=1 AND 
            BELGEID= " + SqlVtIslem.SqlKolonEkle(belgeID);


            DataTable dtb = null;
            dtb = VtIslem.ExecuteReader(strSql);
            if (dtb.Rows.Count > 0)
            {
                for (int i = 0; i < dtb.Rows.Count; i++)
                {
                    // Each iteration replaces the bean, so the result is the last row's record.
                    // With no rows, an empty bean with KayitVarmi unset is returned.
                    Bilgi = OkuId(ObjeDonustur.KentDbLong(dtb.Rows[i]["ID"]));
                }
            }

            return Bilgi;
        }
        #endregion

        #region İşlem Fonksiyonları
        /// <summary>
        /// Saves a record. A record not yet in the table is first inserted with a fresh ID, GUID
        /// and audit columns, then the bean's changed columns and its content BLOB are written by
        /// one update.
        /// </summary>
        public DjaArsivDosyalarBean Kayit(DjaArsivDosyalarBean paramDefter, ServisIstek paramIstek, byte[] paramIcerik)
        {
            string strIslem = ""; DjaArsivDosyalarBean Bilgi = new DjaArsivDosyalarBean();
            Bilgi = paramDefter;

            // Kullanıcı Bilgileri
            Bilgi.LinkId = paramIstek.LinkNo; Bilgi.SetDegisenler(Bilgi.LinkId);
            Bilgi.SonKayitKullaniciId = paramIstek.KullaniciId; Bilgi.SetDegisenler(Bilgi.SonKayitKullaniciId);
            Bilgi.SetDegisenler(Bilgi.SonKayitTarihi = paramIstek.SistemTarih);
            // The creation columns are passed to SetDegisenlerBosalt here, while the insert branch
            // below writes ILKKAYITKULLANICIID and ILKKAYITTARIHI directly, and only for new
            // records.
            Bilgi.SetDegisenlerBosalt("ILKKAYITKULLANICIID"); Bilgi.SetDegisenlerBosalt("ILKKAYITTARIHI");
            Bilgi.KayitEdildimi = false;

            // Both conditions must hold to insert. A bean with KayitVarmi false but a nonzero Id
            // goes straight to the update.
            if (!Bilgi.KayitVarmi && ObjeDonustur.KentLong(Bilgi.Id) == 0)
            {
                KentIdReturn Dly = new KentIdReturn();
                // The GUID is stored without dashes, so BELGEGUID is 32 hex characters.
                // DosyaKlasorOlustur later uses it as the start of each file name.
                Dly = VtIslem.VtDorlezaId("DORLEZADOC.EBYSDJADOSYALAR", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>{
                     new KentColumn(){ColAd="BELGEGUID" , ColValue= System.Guid.NewGuid().ToString().Replace("-", "") },
                    new KentColumn(){ColAd="TABLO" , ColValue=Bilgi.Toblo},
                    new KentColumn(){ColAd="BELGEID" , ColValue=Bilgi.BelgeId},
                    new KentColumn(){ColAd="ILKKAYITKULLANICIID" , ColValue=paramIstek.KullaniciId},
                    new KentColumn(){ColAd="ILKKAYITTARIHI" , ColValue= paramIstek.SistemTarih},
                    new KentColumn(){ColAd="SONKAYITKULLANICIID" , ColValue=paramIstek.KullaniciId},
                    new KentColumn(){ColAd="SONKAYITTARIHI" , ColValue= paramIstek.SistemTarih},
                });

                try
                {
                    // This check runs after VtDorlezaId has already inserted the row. A BelgeId of
                    // 0 therefore throws, but the inserted row stays in the table.
                    if (Bilgi.BelgeId == 0)
                    {
                        throw new Exception("Belge ID 0");
                    }
                }
                catch (Exception)
                {
                    throw;
                }


                // The new key goes onto the bean before GetUpdate runs, so the update below
                // targets the row just inserted.
                Bilgi.Id = Dly.PkValue; Bilgi.SetDegisenler(Bilgi.Id);
            }

            // The content travels as an Oracle Blob parameter named pICERIK next to the statement
            // text from GetUpdate; a null Icerik is bound as the parameter value unchanged.
            List<OracleParameter> sqlParams = new List<OracleParameter>();
            OracleParameter paramList = new OracleParameter();
            paramList.OracleDbType = OracleDbType.Blob;
            paramList.ParameterName = "pICERIK";
            paramList.Value = Bilgi.Icerik;
            sqlParams.Add(paramList);
            strIslem = Bilgi.GetUpdate();
            VtIslem.ExecuteNonQuery(strIslem, sqlParams);
            // KayitEdildimi is set only after ExecuteNonQuery returns; an exception leaves it
            // false as set at the start.
            Bilgi.KayitEdildimi = true;
            return Bilgi;
        }

        /// <summary>
        /// Updates an existing record without a BLOB parameter and without touching the
        /// SONKAYITTARIHI value, using its own VtBaglan connection instead of VtIslem.
        /// </summary>
        public DjaArsivDosyalarBean KayitUpdate(DjaArsivDosyalarBean paramDefter, ServisIstek paramIstek)
        {
            string strIslem = ""; DjaArsivDosyalarBean Bilgi = new DjaArsivDosyalarBean();
            Bilgi = paramDefter;

            Bilgi.LinkId = paramIstek.LinkNo; Bilgi.SetDegisenler(Bilgi.LinkId);
            Bilgi.SonKayitKullaniciId = paramIstek.KullaniciId; Bilgi.SetDegisenler(Bilgi.SonKayitKullaniciId);
            VtBaglan DtbVeri = new VtBaglan(); DtbVeri.Open();

            strIslem = Bilgi.GetUpdate();
            DtbVeri.CmdIslem.CommandText = strIslem;
            DtbVeri.CmdIslem.ExecuteNonQuery();
            Bilgi.KayitEdildimi = true;
            DtbVeri.Close();
            return Bilgi;
        }

        /// <summary>
        /// Writes a BLOB straight into ICERIK of one row over a dedicated OracleConnection built
        /// from the connection string that VtBaglan exposes.
        /// </summary>
        public static void BelgeYaz(long TabloId, byte[] blob)
        {
            VtBaglan DtbVeri = new VtBaglan(); DtbVeri.Open();

            string sqlTxt = "";
            // Only a positive TabloId produces the UPDATE text; the ID is appended as a plain
            // number.
            if (TabloId > 0)
            {
                sqlTxt = "UPDATE DORLEZADOC.EBYSDJADOSYALAR SET ICERIK =:BlobParameter";
                sqlTxt = sqlTxt + " WHERE ID=" + TabloId.ToString();
            }

            OracleParameter param = new OracleParameter();
            param.OracleDbType = OracleDbType.Blob;
            param.ParameterName = "BlobParameter";
            param.Value = blob;
            string strConnection = DtbVeri.ConnetionString;
            OracleConnection blobConnection = new OracleConnection(strConnection);
            OracleCommand cmd = new OracleCommand(sqlTxt, blobConnection);
            cmd.Parameters.Add(param);
            blobConnection.Open();
            // The finally block closes both the blob connection and the VtBaglan one, whether or
            // not the update throws.
            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                blobConnection.Close();
                DtbVeri.Close();
            }
        }

        /// <summary>
        /// Returns one row per file of the document from the EBYSDJAEVRAK table. Rows with a
        /// non-empty IMZAICERIK return that signed content and the rest return ICERIK, both under
        /// the column name ICERIK.
        /// </summary>
        public static DataSet DosyaDoldur(long paramBelgeID)
        {
            DataSet dst = new DataSet();
            // NVL turns a NULL length into 0, so each row satisfies exactly one of the two WHERE
            // clauses and appears once in the union.
            string strSql = "select ID,UZANTI,ICERIK from DORLEZADOC.EBYSDJADOSYALAR WHERE  NVL(LENGTH(IMZAICERIK),0)=0 AND BELGEID=" + SqlVtIslem.SqlKolonEkle(paramBelgeID);
            strSql += " AND TABLO='EBYSDJAEVRAK'";
            strSql += " UNION ALL";
            strSql += " select ID,UZANTI,IMZAICERIK AS ICERIK from DORLEZADOC.EBYSDJADOSYALAR WHERE  NVL(LENGTH(IMZAICERIK),0)>0 AND BELGEID=" + SqlVtIslem.SqlKolonEkle(paramBelgeID);
            strSql += " AND TABLO='EBYSDJAEVRAK'";

            DataTable dtb = new DataTable("EBYSDJADOSYALAR");
            dtb = VtIslem.ExecuteReader(strSql); dtb.TableName = "EBYSDJADOSYALAR";
            dst.Tables.Add(dtb);
            return dst;
        }

        /// <summary>
        /// Removes a record for good: it deletes the table row and then the archive file. For an Id
        /// of zero or less it returns an empty bean with IptalEdildimi unset.
        /// </summary>
        public DjaArsivDosyalarBean Iptal(DjaArsivDosyalarBean paramDefter, ServisIstek paramIstek)
        {
            string strIslem = ""; string msg = "";
            DjaArsivDosyalarBean Bilgi = new DjaArsivDosyalarBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                // The full disk path is read before the DELETE because ARSIVPATH can no longer be
                // read once the row is gone.
                string sqlDynamic = "SELECT (SELECT DOSYAKAYITKONUMU FROM EBYSPARAMETRE)||ARSIVPATH FROM DORLEZADOC.EBYSDJADOSYALAR WHERE ID=" + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                DataTable dtbDynamic = VtIslem.ExecuteReader(sqlDynamic);

                VtBaglan DtbVeri = new VtBaglan(); DtbVeri.Open();
                bool silindi = false;
                try
                {
                    // The row is deleted rather than flagged in IPTAL, so later reads find nothing
                    // for this ID.
                    strIslem = "DELETE FROM DORLEZADOC.EBYSDJADOSYALAR WHERE ID=" + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    DtbVeri.CmdIslem.CommandText = strIslem;
                    DtbVeri.CmdIslem.ExecuteNonQuery();
                    silindi = true;
                }
                catch (OracleException Hata)
                {
                    // On a database error the method returns early with a message. The finally
                    // block still runs, but the disk file is deleted only when the row was deleted.
                    Bilgi.SonucAciklama = KentHata.GetHata(Hata.Number) ?? "İptal edilemiyor"; DtbVeri.Close(); return Bilgi;
                }
                finally
                {
                    try
                    {
                        if (silindi)
                            File.Delete(dtbDynamic.Rows[0].ItemArray[0].ToString());
                    }
                    catch (Exception)
                    {
                    }
                }

                // A fresh bean is returned, so nothing from paramDefter comes back except through
                // IptalEdildimi.
                Bilgi = new DjaArsivDosyalarBean();
                Bilgi.IptalEdildimi = true;
                DtbVeri.Close();
            }
            return Bilgi;
        }

        public DjaArsivDosyalarBean KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            DjaArsivDosyalarBean Bilgi = new DjaArsivDosyalarBean();
            VtBaglan DtbVeri = new VtBaglan(); DtbVeri.Open();
            string strSQL = "";
            // The four operation codes select the lowest KODU, the nearest lower or higher one
            // than paramKodu, or the highest KODU. Any other code leaves the command text empty.
            if (paramIslemTuru == "KAYITILK") strSQL = "Select MIN(KODU) AS KODU FROM DORLEZADOC.EBYSDJADOSYALAR WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI") strSQL = "Select MAX(KODU) AS KODU FROM DORLEZADOC.EBYSDJADOSYALAR WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI") strSQL = "Select MIN(KODU) AS KODU FROM DORLEZADOC.EBYSDJADOSYALAR WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON") strSQL = "Select MAX(KODU) AS KODU FROM DORLEZADOC.EBYSDJADOSYALAR WHERE ID > 0 AND KODU > 0 ";

            DtbVeri.CmdIslem.CommandText = strSQL;
            OracleDataReader dr = DtbVeri.CmdIslem.ExecuteReader();
            if (dr.HasRows == true && dr.Read())
            {
            }
            dr.Dispose(); dr.Close();
            DtbVeri.Close();
            return Bilgi;
        }

        /// <summary>
        /// Copies every file row of a numbered document into the folder
        /// root\year\month\day\EVRAKGUID.Id and records each file's relative path in ARSIVPATH.
        /// When paramSayiAlinacak is 1, it then empties ICERIK and stores the folder path on
        /// EBYSDJAEVRAK.
        /// </summary>
        public EbysEvrakBean DosyaKlasorOlustur(ServisIstek paramIstek, EbysDjaEvrakBean EbysEvrakBilgi,int paramSayiAlinacak)
        {
            EbysEvrakBean EvrakReturn = new EbysEvrakBean();

            // The archive date sets the folder levels, so a missing date stops the method before
            // anything is created.
            if (EbysEvrakBilgi.ArsivTarihi==null)
            {
                throw new Exception("Arşiv Tarihi Boş.Lütfen Yöneticiyle Bildirin." + Environment.NewLine + "Lütfen Yöneticiyle Bildiriniz...");
            }

            // A document with SAYI of zero or less is skipped and an empty bean is returned.
            if (EbysEvrakBilgi.Sayi > 0)
            {
                string DosyaKaynakKonumu = DosyaKayitKonumu();
                // A root shorter than two characters, including an empty one from
                // DosyaKayitKonumu, is rejected.
                if (DosyaKaynakKonumu.Length < 2)
                {
                    throw new Exception("Parametrelerdeki Dosya Konumu Boş." + Environment.NewLine + "Lütfen Yöneticiyle Bildiriniz...");
                }

                string Path = ""; 

                // All rows of the document with ID above 0 are taken, cancelled ones included.
                DataTable dtbArsiv = DosyaKayitEvrakBilgileri(EbysEvrakBilgi.Id);
                try
                {
                    if (dtbArsiv != null)
                    {
                        if (dtbArsiv.Rows.Count > 0)
                        {
                            // The session date format is set before the file loop; the returned
                            // table is not used.
                            DataTable dtbSayfaEncoding=VtIslem.ExecuteReader("  ALTER session set NLS_DATE_FORMAT='DD.MM.YYYY'");

                            // EVRAKGUID of the document plus its ID, e.g. "ab12.7" for ID 7, names
                            // the document's folder. The same value is written back into
                            // EbysEvrakBilgi.EvrakGuid for the caller.
                            string KlasorIsimleri = EvrakGuidBilgileri(EbysEvrakBilgi.Id) + "." + EbysEvrakBilgi.Id.ToString(); //Klasör İsmi
                            EbysEvrakBilgi.EvrakGuid = KlasorIsimleri;

                            DateTime dt = (DateTime)EbysEvrakBilgi.ArsivTarihi;

                            if (!Directory.Exists(DosyaKaynakKonumu))
                            {
                                throw new Exception("Klasör Path Bilgisi Bulunamadı." + Environment.NewLine + "Lütfen Yöneticiyle Bildiriniz...");
                            }

                            // Year and month folders are created one level at a time. Numbers are
                            // not zero-padded, so March becomes "3", not "03".
                            if (!Directory.Exists(DosyaKaynakKonumu + "\\" + dt.Year.ToString()))
                            {
                                Directory.CreateDirectory(DosyaKaynakKonumu + "\\" + dt.Year.ToString());
                            }

                            if (!Directory.Exists(DosyaKaynakKonumu + "\\" + dt.Year.ToString() + "\\" + dt.Month.ToString()))
                            {
                                Directory.CreateDirectory(DosyaKaynakKonumu + "\\" + dt.Year.ToString() + "\\" + dt.Month.ToString());
                            }

                            // The full folder path is used for writing, while Path keeps the same
                            // route relative to the root, starting with a backslash. That relative
                            // form is what ARSIVPATH stores.
                            String DosyaDizin = DosyaKaynakKonumu + "\\" + dt.Year.ToString() + "\\" + dt.Month.ToString() + "\\" + dt.Day.ToString() + "\\" + KlasorIsimleri; ;  //Klasör Path 
                            Path = "\\" + dt.Year.ToString() + "\\" + dt.Month.ToString() + "\\" + dt.Day.ToString() + "\\" + KlasorIsimleri;

                            if (!Directory.Exists(DosyaDizin))
                            {
                                Directory.CreateDirectory(DosyaDizin);
                            }

                            long TotalByte = 0; long TotalByteImzali = 0;
                            for (int i = 0; i < dtbArsiv.Rows.Count; i++)
                            {
                                byte[] DosyaIcerik = null;

                                // File names are BELGEGUID.ID plus the upper-cased extension, e.g.
                                // "c3f0.12.PDF" for row 12. A signature goes beside it as
                                // "c3f0.12.P7S".
                                string DosyaEvrakGUID = ObjeDonustur.KentString(dtbArsiv.Rows[i]["BELGEGUID"]) + "." + ObjeDonustur.KentString(dtbArsiv.Rows[i]["ID"]);
                                string DosyaIsmi = DosyaEvrakGUID + "." + (dtbArsiv.Rows[i]["UZANTI"].ToString().ToUpper());

                                // Rows whose ICERIK is NULL, such as rows whose content is already
                                // on disk, write no file and keep their ARSIVPATH.
                                DosyaIcerik = dtbArsiv.Rows[i]["ICERIK"] as byte[];

                                if (DosyaIcerik!=null)
                                {
                                    if (Directory.Exists(DosyaDizin))
                                    {
                                        // IMZAICERIK is written as a separate .P7S file only when
                                        // it holds bytes. Its size is added to the same running
                                        // total as the main file.
                                        byte[] arImza = dtbArsiv.Rows[i]["IMZAICERIK"] as byte[];
                                        if (DosyaIcerik != null)
                                        {
                                            TotalByte = TotalByte + DosyaIcerik.Length;
                                            FileStream dosyaStream = KentCommon.DosyaOlustur(DosyaDizin + "\\" + DosyaIsmi, DosyaIcerik);

                                            if (arImza != null)
                                            {
                                                TotalByte = TotalByte + arImza.Length;
                                                FileStream dosyaImzaStream = KentCommon.DosyaOlustur(DosyaDizin + "\\" + DosyaEvrakGUID + ".P7S", arImza);
                                            }

                                            //Belgelerin Path Bilgisi Update Edilir...
                                            string TamPath = Path + "\\" + DosyaIsmi;
                                            // Each row's ARSIVPATH is updated right after its file
                                            // is written. A later failure in the loop leaves
                                            // earlier rows already pointing at their new files.
                                            string strSql = "UPDATE  DORLEZADOC.EBYSDJADOSYALAR SET ARSIVPATH=" + SqlVtIslem.SqlKolonEkle(TamPath);
                                            strSql = strSql + " WHERE ID>0 AND ID=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dtbArsiv.Rows[i]["ID"]));
                                            VtIslem.ExecuteNonQuery(strSql);

                                        }
                                    }
                                    else
                                    {
                                        throw new Exception("Klasör Oluşturulamadı." + Environment.NewLine + "Lütfen Yöneticiyle Bildiriniz...");
                                    }
                                }
                            }

                            #region 
                            // An empty folder after the loop means no row had content to write,
                            // and the method stops with an error.
                            String[] Files = System.IO.Directory.GetFiles(DosyaDizin);
                            int t = 0;
                            if (dtbArsiv!=null)
                            {
                                if (dtbArsiv.Rows.Count>0)
                                {
                                    if (Files.Length==0)
                                    {
                                        throw new Exception("Dosya Oluşturmada Hata Oluştu" + Environment.NewLine + "Lütfen Yöneticiyle Bildiriniz...");
                                    }
                                }
                            }


                            // Path at this point is at least "\Y\M\D\" plus the folder name, so
                            // anything under 10 characters is treated as an error.
                            if (Path.Length<10)
                            {
                                throw new Exception("Arşiv Path Bilgisi." + Environment.NewLine + "Lütfen Yöneticiyle Bildiriniz...");
                            }
                            #endregion
                         }
                    }
                }
                catch (Exception ex)
                {
                    // Every failure inside the try is rethrown as a plain Exception carrying only
                    // the original message.
                    throw new Exception(ex.Message);
                }
                {
                    // The catch above rethrows, so the ICERIK clearing and the path update run
                    // only once the files are written.
                    if (EbysEvrakBilgi.Id > 0)
                    {
                        // With any other value the files stay both on disk and in ICERIK. With no
                        // file rows, Path is still empty when EBYSDJAEVRAK.ARSIVPATH is set from
                        // it.
                        if (paramSayiAlinacak==1)
                        {
                            // The document is numbered (its Sayi was checked above), so its files
                            // on disk become the only copy.
                            if (EbysEvrakBilgi.Sayi > 0)
                            {
                                //Boşaltma işlemi...
                                string strSql1 = "UPDATE  DORLEZADOC.EBYSDJADOSYALAR SET ICERIK=NULL WHERE ID>0 AND BELGEID=" + SqlVtIslem.SqlKolonEkle(EbysEvrakBilgi.Id);
                                // ICERIK is cleared for all rows of the document, including rows
                                // the loop skipped because their content was already NULL.
                                VtIslem.ExecuteNonQuery(strSql1);

                                //Path Bilgisini Update Ediyorum
                                string strSql4 = "UPDATE  EBYSDJAEVRAK SET ARSIVPATH=" + SqlVtIslem.SqlKolonEkle(Path);
                                strSql4 = strSql4 + " WHERE ID>0 AND ID=" + EbysEvrakBilgi.Id.ToString();
                                VtIslem.ExecuteNonQuery(strSql4);
                            }
                        }
                    }
                    else
                    {
                        // Reached only when the document ID is zero or less, after the files have
                        // been written.
                        throw new Exception("Dosya Boşaltılamadı.." + Environment.NewLine + "Lütfen Yöneticiyle Bildiriniz...");
                    }
                }
            }

            return EvrakReturn;
        }

        /// <summary>
        /// Returns the archive root from the first row read from EBYSPARAMETRE, or an empty string
        /// when the table has no matching row.
        /// </summary>
        public static string  DosyaKayitKonumu()
        {
            string returnString = "";
            VtBaglan DtbVeri = new VtBaglan(); DtbVeri.Open();
            string strSQL = "";
            strSQL = "Select DOSYAKAYITKONUMU FROM EBYSPARAMETRE WHERE ID > 0  ";

            DtbVeri.CmdIslem.CommandText = strSQL;
            OracleDataReader dr = DtbVeri.CmdIslem.ExecuteReader();
            if (dr.HasRows == true && dr.Read())
            {
                returnString= ObjeDonustur.KentString(dr["DOSYAKAYITKONUMU"]);
            }
            dr.Dispose(); dr.Close();
            DtbVeri.Close();

            return returnString;
        }

        /// <summary>
        /// Returns every file row of a document, cancelled ones included, ordered by ID.
        /// DosyaKlasorOlustur uses this as its source.
        /// </summary>
        public static DataTable DosyaKayitEvrakBilgileri(long paramBelgeID)
        {
            
            string strSql = "SELECT  * FROM  DORLEZADOC.EBYSDJADOSYALAR  WHERE ID>0 AND BELGEID=" + SqlVtIslem.SqlKolonEkle(paramBelgeID);
            strSql += "ORDER BY ID";

            DataTable dtb = new DataTable("EBYSDJADOSYALAR");
            dtb = VtIslem.ExecuteReader(strSql); dtb.TableName = "EBYSDJADOSYALAR";

            return dtb;

        }

        /// <summary>
        /// Requires an existing EBYSDJAEVRAK row, since Rows[0] throws when none is found.
        /// </summary>
        public static string EvrakGuidBilgileri(long paramEvrakID)
        {

            string strSql = "SELECT  EVRAKGUID FROM  EBYSDJAEVRAK  WHERE ID>0 AND ID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID);

            DataTable dtb = new DataTable("EBYSDJAEVRAK");
            dtb = VtIslem.ExecuteReader(strSql); dtb.TableName = "EBYSDJAEVRAK";

            // A NULL EVRAKGUID turns into an empty string here, so the folder name built from it
            // becomes ".7" for ID 7.
            return dtb.Rows[0].ItemArray[0].ToString();
        }
        #endregion
    }


}
