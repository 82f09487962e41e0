/*
 * Keeps the rows of DORLEZADOC.EBYSDOSYALAR, the files of a document in EBYSEVRAK, and moves their
 * content between the ICERIK blob column and a folder tree on disk. Once a document has a number
 * (SAYI > 0), DosyaKlasorOlustur writes each row's blob under a root\year\month\day\guid folder
 * and stores the relative path in ARSIVPATH. It then clears ICERIK. The readers rebuild the full
 * path from the DosyaKayitKonumu root plus ARSIVPATH and load the bytes back. Kayit and KayitEk
 * insert a new row through VtDorlezaId, run the bean's UPDATE and, for a numbered document, call
 * DosyaKlasorOlustur, while Iptal deletes a row, its OCR rows and its file. SQL is built as text
 * with SqlVtIslem.SqlKolonEkle values and run through VtIslem or a VtBaglan that each method opens
 * and closes.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using System;
using System.IO;
using System.Data;

namespace Ebys.WS.CIslem
{
    using Ebys.WS;
    using Ebys.WS.CIslem;
    using BelmeRo.WS.Vt;
    using BelmeRo.Lib.CIstek;
    using System.Collections.Generic;
    using Ebys.Lib.CInterface;
    using Ebys.Lib.CLib;
    using Oracle.DataAccess.Client;
    using BelmeRo.Lib.Vt;
    using Kent.Common;

    /// <summary>
    /// Has no fields, so every call stands alone; the disk roots are read again from EBYSPARAMETRE
    /// on each call that needs them.
    /// </summary>
    public class ArsivDosyalarCI
    {
        #region METOTLAR

        /// <summary>
        /// Returns one table named EBYSDOSYALAR for a grid. paramIptaliGetir &gt; 0 switches to
        /// cancelled rows only (IPTAL = 1) and then ignores paramustYaziBilgiGetirme; otherwise
        /// cancelled rows are left out. paramAramaTuru 1 limits the rows to one BELGEID and TABLO,
        /// and any other value searches every document. For a numbered document each row's ICERIK
        /// is replaced by the bytes read from disk.
        /// </summary>
        public DataSet ArsivGridDoldur(int paramAramaTuru, long paramBelgeID, string paramTabloAdi, long paramustYaziBilgiGetirme, long paramIptaliGetir)
        {
            DataSet ds = new DataSet();
            string sqlComm = "";
            // DECODE turns USTYAZI_EK_MI 1, 2 and 3 into the cover letter, attachment and original
            // labels, and any other value into NULL. NVL(A.ILGI,0)=0 keeps only rows whose ILGI is
            // empty or zero, and the join keeps only files whose document exists.
            sqlComm = @"SELECT  A.*,DECODE(A.USTYAZI_EK_MI,1,'ÜstYazı',2,'Ek',3,'Orjinal') AS USTYAZIEKMI,'1' AS TUMSEC,E.SAYI,E.EVRAKTIPI,E.EBYSBIRIMID,E.ICERIK AS BELGEICERIGI 
            FROM DORLEZADOC.EBYSDOSYALAR A,EBYSEVRAK E
            WHERE A.BELGEID=E.ID  AND  A.ID>0 AND NVL(A.ILGI,0)=0";

            if (paramIptaliGetir > 0)
            {
                if (paramAramaTuru == 1)
                {
                    // Both values go through SqlKolonEkle, which formats them for direct use in
                    // the SQL text.
                    sqlComm += " AND A.BELGEID=" + SqlVtIslem.SqlKolonEkle(paramBelgeID);
                    sqlComm += " AND A.TABLO=" + SqlVtIslem.SqlKolonEkle(paramTabloAdi);
                }
                sqlComm += " AND NVL(A.IPTAL,0)=1";
                sqlComm += "ORDER BY A.ID";
            }
            else
            {
                if (paramAramaTuru == 1)
                {
                    sqlComm += " AND A.BELGEID=" + SqlVtIslem.SqlKolonEkle(paramBelgeID);
                    sqlComm += " AND A.TABLO=" + SqlVtIslem.SqlKolonEkle(paramTabloAdi);
                }
                // USTYAZI filter: 1 keeps everything except the cover letter, 2 keeps only the
                // cover letter, and any other value adds no filter.
                if (paramustYaziBilgiGetirme == 1) { sqlComm += " AND A.USTYAZI!=1"; }
                if (paramustYaziBilgiGetirme == 2) { sqlComm += " AND A.USTYAZI=1"; }
                sqlComm += " AND NVL(A.IPTAL,0)!=1";
                sqlComm += "ORDER BY A.ID";
            }

            DataTable dtA = new DataTable("EBYSDOSYALAR");
            dtA = VtIslem.ExecuteReader(sqlComm);
            // ExecuteReader returns a new table that replaces the one made above, so the name is
            // set again to keep the DataSet table called EBYSDOSYALAR.
            dtA.TableName = "EBYSDOSYALAR";
            if (dtA.Rows.Count > 0)
            {
                // SAYI, EVRAKTIPI and EBYSBIRIMID are taken from the first row only, so one root
                // folder is used for every row read below. An unnumbered document keeps the ICERIK
                // that is stored in the database.
                if (ObjeDonustur.KentLong(dtA.Rows[0]["SAYI"]) > 0)
                {
                    string dosyaKayitKonumu = DosyaKayitKonumu(ObjeDonustur.KentLong(dtA.Rows[0]["EVRAKTIPI"]));

                    if (ObjeDonustur.KentLong(dtA.Rows[0]["EVRAKTIPI"]) == 7)
                    {
                        dosyaKayitKonumu = dosyaKayitKonumu + "\\" + ObjeDonustur.KentLong(dtA.Rows[0]["EBYSBIRIMID"]);
                    }
                    for (int i = 0; i < dtA.Rows.Count; i++)
                    {
                        // The full path is the root followed by ARSIVPATH, which
                        // DosyaKlasorOlustur stores with a leading backslash, so no separator is
                        // added. ReadAllBytes throws when the file cannot be read, and nothing
                        // here catches it, so the whole call fails.
                        byte[] array = File.ReadAllBytes(dosyaKayitKonumu + ObjeDonustur.KentString(dtA.Rows[i]["ARSIVPATH"]));
                        // An empty file leaves the row's database ICERIK in place instead of
                        // putting in a zero-length array.
                        if (array.Length != 0)
                            dtA.Rows[i]["ICERIK"] = array;
                    }
                }
            }

            // Only the one table is added, so callers read ds.Tables[0] or
            // ds.Tables["EBYSDOSYALAR"].
            ds.Tables.Add(dtA);
            return ds;
        }

        /// <summary>
        /// Builds one list for a document: its stored files (TIP 1) and its physical attachments
        /// from EBYSEVRAKFIZIKIEKLER (TIP 2, shown as 'Fiziksel Ek', with no content or path). The
        /// two SELECT lists must keep the same count and order of columns, because UNION ALL
        /// matches them by position. Stored files of a numbered document get ICERIK, and cover
        /// letters also get IMZAICERIK, from disk.
        /// </summary>
        public DataSet GelenGidenEvrakEkDoldur(int paramAramaTuru, long paramBelgeID, long paramustYaziBilgiGetirme)
        {
            DataSet ds = new DataSet();
            string sqlComm = "";
            sqlComm = @"SELECT * FROM (SELECT '1' AS TUMSEC,'0' AS SEC,A.ID,A.BELGEID,A.ACIKLAMA,A.UZANTI,1 AS TIP,A.ICERIK,A.IMZAICERIK,A.USTYAZI,A.DOSYAADI,
            A.ARSIVPATH,DECODE(A.USTYAZI_EK_MI,1,'ÜstYazı',2,'Ek',3,'Orjinal') AS USTYAZIEKMI,A.BELGEGUID,E.SAYI,E.EVRAKTIPI,E.EBYSBIRIMID,A.EBYSEVRAKTURID
            FROM DORLEZADOC.EBYSDOSYALAR A,EBYSEVRAK E
            WHERE A.BELGEID=E.ID  AND  A.ID>0  AND NVL(A.ILGI,0)=0 AND A.BELGEID=" + SqlVtIslem.SqlKolonEkle(paramBelgeID);
            // Applies only to the stored files. Physical attachments always carry USTYAZI 0 and
            // are never filtered by it.
            if (paramustYaziBilgiGetirme == 1) { sqlComm += " AND A.USTYAZI!=1"; }
            if (paramustYaziBilgiGetirme == 2) { sqlComm += " AND A.USTYAZI=1"; }
            // The first branch sorts cover letter, attachment and original by USTYAZI_EK_MI and
            // then by ID, inside its own subquery.
            sqlComm += " AND NVL(A.IPTAL,0)!=1 ORDER BY A.USTYAZI_EK_MI,A.ID) A";

            sqlComm += " UNION ALL";

            sqlComm += @" SELECT * FROM (SELECT  '' AS TUMSEC,'0' AS SEC,A.ID,A.EBYSEVRAKID AS BELGEID,A.ADI AS ACIKLAMA,'' AS UZANTI,2 AS TIP,NULL AS ICERIK,NULL AS IMZAICERIK,0 AS USTYAZI,'' AS DOSYAADI,
            '' AS ARSIVPATH,'Fiziksel Ek'AS USTYAZIEKMI,'' AS BELGEGUID,E.SAYI,E.EVRAKTIPI,E.EBYSBIRIMID,NULL AS EBYSEVRAKTURID
            FROM EBYSEVRAKFIZIKIEKLER A,EBYSEVRAK E
            WHERE A.EBYSEVRAKID=E.ID  AND  A.ID>0 AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramBelgeID);
            sqlComm += " ORDER BY A.ID ) A";

            DataTable dtA = new DataTable("EBYSDOSYALAR");
            dtA = VtIslem.ExecuteReader(sqlComm);
            dtA.TableName = "EBYSDOSYALAR";
            if (dtA.Rows.Count > 0)
            {
                // As in ArsivGridDoldur, the first row's SAYI and type choose one root for all
                // rows. A physical attachment carries the same EBYSEVRAK columns, so it can supply
                // these values too.
                if (ObjeDonustur.KentLong(dtA.Rows[0]["SAYI"]) > 0)
                {
                    string dosyaKayitKonumu = DosyaKayitKonumu(ObjeDonustur.KentLong(dtA.Rows[0]["EVRAKTIPI"]));
                    if (ObjeDonustur.KentLong(dtA.Rows[0]["EVRAKTIPI"]) == 7)
                        dosyaKayitKonumu = dosyaKayitKonumu + "\\" + ObjeDonustur.KentLong(dtA.Rows[0]["EBYSBIRIMID"]);

                    for (int i = 0; i < dtA.Rows.Count; i++)
                    {
                        // Rows whose ARSIVPATH has ten characters or fewer are skipped: physical
                        // attachments (ARSIVPATH '') and files not yet written to disk keep
                        // whatever ICERIK the query gave.
                        if (ObjeDonustur.KentString(dtA.Rows[i]["ARSIVPATH"]).Length > 10)
                        {
                            // A missing file throws here, unlike the signature read below, which
                            // is inside a try.
                            byte[] array = File.ReadAllBytes(dosyaKayitKonumu + ObjeDonustur.KentString(dtA.Rows[i]["ARSIVPATH"]));
                            if (array.Length != 0) dtA.Rows[i]["ICERIK"] = array;

                            // Only the cover letter looks for a signature file. DosyaKlasorOlustur
                            // names it after the content file with the .P7S ending, and the stored
                            // extension is upper case, so swapping ".PDF" for ".P7S" finds it for
                            // a PDF.
                            if (ObjeDonustur.KentLong(dtA.Rows[i]["USTYAZI"]) == 1)
                            {
                                // A missing or unreadable signature file is ignored, and
                                // IMZAICERIK keeps the value that came from the database.
                                try
                                {
                                    byte[] imzaArray = File.ReadAllBytes(dosyaKayitKonumu + ObjeDonustur.KentString(dtA.Rows[i]["ARSIVPATH"]).Replace(".PDF", ".P7S"));
                                    if (imzaArray.Length != 0)
                                        dtA.Rows[i]["IMZAICERIK"] = imzaArray;
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                    }

                }
            }

            ds.Tables.Add(dtA);
            return ds;
        }

        /// <summary>
        /// Same two-part list as GelenGidenEvrakEkDoldur, but ICERIK is always NULL and no file is
        /// read. The database IMZAICERIK is kept as it is.
        /// </summary>
        public DataSet ArsivEvrakEkDoldur(int paramAramaTuru, long paramBelgeID, long paramustYaziBilgiGetirme)
        {
            DataSet ds = new DataSet();
            string sqlComm = "";
            sqlComm = @"SELECT * FROM (SELECT '1' AS TUMSEC,'0' AS SEC,A.ID,A.BELGEID,A.ACIKLAMA,A.UZANTI,1 AS TIP,NULL AS ICERIK,A.IMZAICERIK,A.USTYAZI,A.DOSYAADI,
            A.ARSIVPATH,DECODE(A.USTYAZI_EK_MI,1,'ÜstYazı',2,'Ek',3,'Orjinal') AS USTYAZIEKMI,A.BELGEGUID,E.SAYI,E.EVRAKTIPI,E.EBYSBIRIMID,A.EBYSEVRAKTURID
            FROM DORLEZADOC.EBYSDOSYALAR A,EBYSEVRAK E
            WHERE A.BELGEID=E.ID  AND  A.ID>0  AND NVL(A.ILGI,0)=0 AND A.BELGEID=" + SqlVtIslem.SqlKolonEkle(paramBelgeID);
            if (paramustYaziBilgiGetirme == 1) { sqlComm += " AND A.USTYAZI!=1"; }
            if (paramustYaziBilgiGetirme == 2) { sqlComm += " AND A.USTYAZI=1"; }
            sqlComm += " AND NVL(A.IPTAL,0)!=1 ORDER BY A.USTYAZI_EK_MI,A.ID) A";

            sqlComm += " UNION ALL";

            sqlComm += @" SELECT * FROM (SELECT  '' AS TUMSEC,'0' AS SEC,A.ID,A.EBYSEVRAKID AS BELGEID,A.ADI AS ACIKLAMA,'' AS UZANTI,2 AS TIP,NULL AS ICERIK,NULL AS IMZAICERIK,0 AS USTYAZI,'' AS DOSYAADI,
            '' AS ARSIVPATH,'Fiziksel Ek'AS USTYAZIEKMI,'' AS BELGEGUID,E.SAYI,E.EVRAKTIPI,E.EBYSBIRIMID,NULL AS EBYSEVRAKTURID
            FROM EBYSEVRAKFIZIKIEKLER A,EBYSEVRAK E
            WHERE A.EBYSEVRAKID=E.ID  AND  A.ID>0 AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramBelgeID);
            sqlComm += " ORDER BY A.ID ) A";

            DataTable dtA = new DataTable("EBYSDOSYALAR");
            dtA = VtIslem.ExecuteReader(sqlComm);
            dtA.TableName = "EBYSDOSYALAR";
            if (dtA.Rows.Count > 0)
            {
                // This reader does not check SAYI, so the root is filled in for unnumbered
                // documents too.
                string dosyaKayitKonumu = DosyaKayitKonumu(ObjeDonustur.KentLong(dtA.Rows[0]["EVRAKTIPI"]));
                // Type 7 files lie one folder deeper, under the unit id, as DosyaKlasorOlustur
                // writes them.
                if (ObjeDonustur.KentLong(dtA.Rows[0]["EVRAKTIPI"]) == 7)
                    dosyaKayitKonumu = dosyaKayitKonumu + "\\" + ObjeDonustur.KentLong(dtA.Rows[0]["EBYSBIRIMID"]);

                for (int i = 0; i < dtA.Rows.Count; i++)
                {
                    // Every row, physical attachments included, has ARSIVPATH overwritten with the
                    // same root folder. The result therefore carries the folder and no longer the
                    // row's own relative file path.
                    dtA.Rows[i]["ARSIVPATH"] = dosyaKayitKonumu;

                }
            }

            ds.Tables.Add(dtA);
            return ds;
        }

        /// <summary>
        /// Returns the content of one file row, or null when the row does not exist. Numbered
        /// documents are read from disk under the type's root, plus the unit id for type 7.
        /// </summary>
        public byte[] BelgeByteGetir(long paramID)
        {
            DataSet ds = new DataSet();
            string sqlComm = "";
            // Looks up one file by its own ID, not by document. The SELECT brings ICERIK from the
            // database, which is the value returned for an unnumbered document.
            sqlComm = @"SELECT * FROM (SELECT '1' AS TUMSEC,'0' AS SEC,A.ID,A.BELGEID,A.ACIKLAMA,A.UZANTI,1 AS TIP,A.ICERIK,A.IMZAICERIK,A.USTYAZI,A.DOSYAADI,
            A.ARSIVPATH,DECODE(A.USTYAZI_EK_MI,1,'ÜstYazı',2,'Ek',3,'Orjinal') AS USTYAZIEKMI,A.BELGEGUID,E.SAYI,E.EVRAKTIPI,E.EBYSBIRIMID,A.EBYSEVRAKTURID
            FROM DORLEZADOC.EBYSDOSYALAR A,EBYSEVRAK E
            WHERE A.BELGEID=E.ID  AND  A.ID>0  AND NVL(A.ILGI,0)=0 AND A.ID=" + SqlVtIslem.SqlKolonEkle(paramID);
            sqlComm += " ) A";

            DataTable dtA = new DataTable("EBYSDOSYALAR");
            dtA = VtIslem.ExecuteReader(sqlComm);
            dtA.TableName = "EBYSDOSYALAR";
            if (dtA.Rows.Count > 0)
            {
                // For a numbered document the disk copy always replaces ICERIK, even when the file
                // is empty. A file that cannot be read throws out of the method.
                if (ObjeDonustur.KentLong(dtA.Rows[0]["SAYI"]) > 0)
                {
                    string dosyaKayitKonumu = DosyaKayitKonumu(ObjeDonustur.KentLong(dtA.Rows[0]["EVRAKTIPI"]));
                    if (ObjeDonustur.KentLong(dtA.Rows[0]["EVRAKTIPI"]) == 7)
                        dosyaKayitKonumu = dosyaKayitKonumu + "\\" + ObjeDonustur.KentLong(dtA.Rows[0]["EBYSBIRIMID"]);

                    byte[] array = File.ReadAllBytes(dosyaKayitKonumu + ObjeDonustur.KentString(dtA.Rows[0]["ARSIVPATH"]));

                    dtA.Rows[0]["ICERIK"] = array;

                }
            }

            ds.Tables.Add(dtA);
            // When no row matches, the result is null. Otherwise 'as byte[]' also gives null when
            // ICERIK is DBNull.
            if (dtA.Rows.Count == 0)
                return null;
            return dtA.Rows[0]["ICERIK"] as byte[];
        }

        /// <summary>
        /// Lists the non-cancelled cover letter rows (USTYAZI = 1) of one document and table for
        /// signing. Nothing is read from disk, so ICERIK is whatever the column holds, which after
        /// archiving may be NULL.
        /// </summary>
        public DataSet EimzaGridDoldur(int paramAramaTuru, long paramBelgeID, string paramTabloAdi, EbysEImzaParametreType eImzaParametre)
        {
            DataSet ds = new DataSet();
            string sqlComm = "";
            sqlComm = @"SELECT A.*,DECODE(A.USTYAZI_EK_MI,1,'ÜstYazı',2,'Ek',3,'Orjinal') AS USTYAZIEKMI 
            FROM DORLEZADOC.EBYSDOSYALAR A 
            WHERE A.ID>0 AND NVL(A.IPTAL,0)=0";
            sqlComm += " AND A.BELGEID=" + SqlVtIslem.SqlKolonEkle(paramBelgeID);
            sqlComm += " AND A.TABLO=" + SqlVtIslem.SqlKolonEkle(paramTabloAdi);
            sqlComm += " AND A.USTYAZI=1";

            DataTable dtA = new DataTable("EBYSDOSYALAR");
            dtA = VtIslem.ExecuteReader(sqlComm);
            dtA.TableName = "EBYSDOSYALAR";

            ds.Tables.Add(dtA);
            return ds;
        }

        /// <summary>
        /// Loads one file row by ID into a new bean. Each assigned value is passed to
        /// SetDegisenler, and KayitVarmi marks that a row was found. When no row matches, the bean
        /// comes back new with KayitVarmi untouched. Content comes from the ICERIK column or, when
        /// that is NULL, from the file on disk.
        /// </summary>
        public ArsivDosyalarBean OkuId(long id, ServisIstek paramIste)
        {
            ArsivDosyalarBean entity = new ArsivDosyalarBean();
            string sqlComm = "";
            sqlComm = @"SELECT * 
            FROM DORLEZADOC.EBYSDOSYALAR  
            WHERE ID>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlComm);
            // ID is matched exactly, so the loop normally runs once. If it ran more than once, the
            // last row's values would remain in the bean.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    entity.KayitVarmi = true;
                    entity.SetDegisenler(entity.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    entity.SetDegisenler(entity.BelgeId = ObjeDonustur.KentDbLong(dt.Rows[i]["BELGEID"]));
                    entity.SetDegisenler(entity.Toblo = ObjeDonustur.KentDbString(dt.Rows[i]["TABLO"]));
                    entity.SetDegisenler(entity.Sec = ObjeDonustur.KentDbLong(dt.Rows[i]["SEC"]));
                    entity.SetDegisenler(entity.EbysSdpId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSSDPID"]));
                    entity.SetDegisenler(entity.DosyaAdi = ObjeDonustur.KentDbString(dt.Rows[i]["DOSYAADI"]));
                    entity.SetDegisenler(entity.DosyaTamAdi = ObjeDonustur.KentDbString(dt.Rows[i]["DOSYATAMADI"]));
                    entity.SetDegisenler(entity.Uzantisi = ObjeDonustur.KentDbString(dt.Rows[i]["UZANTI"]));
                    entity.SetDegisenler(entity.IslemTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ISLEMTARIHI"]));
                    entity.SetDegisenler(entity.Boyut = ObjeDonustur.KentDbLong(dt.Rows[i]["BOYUT"]));
                    entity.SetDegisenler(entity.Path = ObjeDonustur.KentDbString(dt.Rows[i]["PATH"]));
                    entity.SetDegisenler(entity.UstYaziEkMi = ObjeDonustur.KentDbLong(dt.Rows[i]["USTYAZI_EK_MI"]));
                    entity.SetDegisenler(entity.UstYazi = ObjeDonustur.KentDbLong(dt.Rows[i]["USTYAZI"]));

                    // The disk path is only needed when ICERIK is NULL, which is the state
                    // DosyaKlasorOlustur leaves behind after it writes the files out.
                    if (!Convert.IsDBNull(dt.Rows[i]["ICERIK"]))
                    { entity.SetDegisenler(entity.Icerik = (byte[])dt.Rows[i]["ICERIK"]); }
                    else
                    {
                        string dosyaSorgusu = "";
                        // BelgeTur is the document's EVRAKTIPI. As DosyaKlasorOlustur writes them,
                        // type 7 files lie under the archive root plus the unit folder (CHR(92) is
                        // the backslash), and other types under the document root.
                        entity.BelgeTur = ObjeDonustur.KentLong(VtIslem.ExecuteScalar("SELECT EVRAKTIPI FROM EBYSEVRAK WHERE ID=:pBELGEID", new List<OracleParameter> { new OracleParameter("pBELGEID", entity.BelgeId) }));
                        if (entity.BelgeTur == 7)
                        {
                            dosyaSorgusu = @"SELECT (SELECT ARSIVDOSYAKAYITKONUMU FROM EBYSPARAMETRE)||CHR(92)||E.EBYSBIRIMID||A.ARSIVPATH FROM DORLEZADOC.EBYSDOSYALAR A,EBYSEVRAK E WHERE A.BELGEID=E.ID AND A.ID=" + SqlVtIslem.SqlKolonEkle(id);
                        }
                        else
                            dosyaSorgusu = @"SELECT (SELECT DOSYAKAYITKONUMU FROM EBYSPARAMETRE)||ARSIVPATH FROM DORLEZADOC.EBYSDOSYALAR WHERE ID=" + SqlVtIslem.SqlKolonEkle(id);

                        // The query builds the full path inside Oracle. For a type 7 document it
                        // is archive root + '\' + unit id + ARSIVPATH, which is the same path
                        // DosyaKlasorOlustur created.
                        DataTable ArsivDosyaPathDtA = VtIslem.ExecuteReader(dosyaSorgusu);
                        if (ArsivDosyaPathDtA.Rows.Count > 0)
                        {
                            // A path of ten characters or fewer, as with an empty ARSIVPATH, skips
                            // the read and leaves Icerik as the new bean had it.
                            if (ObjeDonustur.KentString(ArsivDosyaPathDtA.Rows[0].ItemArray[0]).Length > 10)
                            {
                                byte[] dosyaByte = null;
                                // Unlike the grid readers, a file that cannot be read does not
                                // throw: it becomes a null Icerik, and the caller gets the rest of
                                // the row.
                                try
                                {
                                    dosyaByte = File.ReadAllBytes(ObjeDonustur.KentString(ArsivDosyaPathDtA.Rows[0].ItemArray[0]));
                                }
                                catch (Exception)
                                {
                                    dosyaByte = null;
                                }
                                if (dosyaByte != null && dosyaByte.Length > 0)
                                    entity.SetDegisenler(entity.Icerik = dosyaByte);
                                else
                                    entity.SetDegisenler(entity.Icerik = null);
                            }
                        }
                    }

                    // The signature is read only from the database here. A .P7S file beside the
                    // content on disk is not looked at.
                    if (!Convert.IsDBNull(dt.Rows[i]["IMZAICERIK"]))
                        entity.SetDegisenler(entity.ImzaIcerik = (byte[])dt.Rows[i]["IMZAICERIK"]);
                    else
                        entity.SetDegisenler(entity.ImzaIcerik = null);

                    entity.SetDegisenler(entity.Iptal = ObjeDonustur.KentDbLong(dt.Rows[i]["IPTAL"]));
                    entity.SetDegisenler(entity.ArsivImzaSonuc = ObjeDonustur.KentDbString(dt.Rows[i]["IMZAARSIVSONUC"]));
                    entity.SetDegisenler(entity.Aciklama = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA"]));
                    entity.SetDegisenler(entity.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    entity.SetDegisenler(entity.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    entity.SetDegisenler(entity.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    entity.SetDegisenler(entity.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    entity.SetDegisenler(entity.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }

                // The raw table, including the blob columns as read, stays on the bean for callers
                // that need more columns than the properties hold.
                entity.DtArsivDosyalar = dt;
                GC.Collect();
            }
            return entity;
        }

        /// <summary>
        /// Reads only ID, BELGEID, ACIKLAMA and UZANTI, with no content. When the row exists, it
        /// writes a view log entry (type 1, code 1001, 'Evrak Görüntüleme') using the user and link
        /// number given as arguments. The client details come from paramIstek.
        /// </summary>
        public ArsivDosyalarBean LogIcinOkuId(long id, long paramKullaniciID, long paramLinkNo, ServisIstek paramIstek)
        {
            ArsivDosyalarBean entity = new ArsivDosyalarBean();
            string sqlComm = "";
            sqlComm = @"SELECT ID,BELGEID,ACIKLAMA,UZANTI 
            FROM DORLEZADOC.EBYSDOSYALAR  
            WHERE ID>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlComm);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    entity.KayitVarmi = true;
                    entity.SetDegisenler(entity.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    entity.SetDegisenler(entity.BelgeId = ObjeDonustur.KentDbLong(dt.Rows[i]["BELGEID"]));
                    entity.SetDegisenler(entity.Aciklama = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA"]));
                    entity.SetDegisenler(entity.Uzantisi = ObjeDonustur.KentDbString(dt.Rows[i]["UZANTI"]));
                }

                entity.DtArsivDosyalar = dt;

                // Logged only when the row exists, and after the bean is filled, so an unknown ID
                // leaves no log entry.
                EbysLogCI.Kayit(1, 1001, id, "EBYSDOSYALAR", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak Görüntüleme", paramKullaniciID, paramLinkNo);
                GC.Collect();
            }

            return entity;
        }

        /// <summary>
        /// Finds the non-cancelled cover letter (USTYAZI = 1) of a document by the document's ID.
        /// Content comes from the ICERIK column only, with no disk fallback. Once
        /// DosyaKlasorOlustur has cleared ICERIK for a numbered document, Icerik comes back null
        /// here; OkuUstYazi reads from disk instead.
        /// </summary>
        public ArsivDosyalarBean OkuId(long belgeId, string ustyazi)
        {
            ArsivDosyalarBean entity = new ArsivDosyalarBean();
            string sqlComm = "";
            sqlComm = @"SELECT * 
            FROM DORLEZADOC.EBYSDOSYALAR  
            WHERE ID>0 AND USTYAZI=1 AND
            NVL(IPTAL,0)!=1 AND  
            BELGEID= " + SqlVtIslem.SqlKolonEkle(belgeId);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlComm);
            if (dt.Rows.Count > 0)
            {
                // If a document has more than one such cover letter, the last row read is the one
                // left in the bean. Only this overload fills EvrakTurId.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    entity.KayitVarmi = true;
                    entity.SetDegisenler(entity.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    entity.SetDegisenler(entity.BelgeId = ObjeDonustur.KentDbLong(dt.Rows[i]["BELGEID"]));
                    entity.SetDegisenler(entity.EvrakTurId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSEVRAKTURID"]));
                    entity.SetDegisenler(entity.Toblo = ObjeDonustur.KentDbString(dt.Rows[i]["TABLO"]));
                    entity.SetDegisenler(entity.Sec = ObjeDonustur.KentDbLong(dt.Rows[i]["SEC"]));
                    entity.SetDegisenler(entity.EbysSdpId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSSDPID"]));
                    entity.SetDegisenler(entity.DosyaAdi = ObjeDonustur.KentDbString(dt.Rows[i]["DOSYAADI"]));
                    entity.SetDegisenler(entity.DosyaTamAdi = ObjeDonustur.KentDbString(dt.Rows[i]["DOSYATAMADI"]));
                    entity.SetDegisenler(entity.Uzantisi = ObjeDonustur.KentDbString(dt.Rows[i]["UZANTI"]));
                    entity.SetDegisenler(entity.IslemTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ISLEMTARIHI"]));
                    entity.SetDegisenler(entity.Boyut = ObjeDonustur.KentDbLong(dt.Rows[i]["BOYUT"]));
                    entity.SetDegisenler(entity.Path = ObjeDonustur.KentDbString(dt.Rows[i]["PATH"]));
                    entity.SetDegisenler(entity.UstYaziEkMi = ObjeDonustur.KentDbLong(dt.Rows[i]["USTYAZI_EK_MI"]));
                    entity.SetDegisenler(entity.UstYazi = ObjeDonustur.KentDbLong(dt.Rows[i]["USTYAZI"]));
                    if (!Convert.IsDBNull(dt.Rows[i]["ICERIK"]))
                        entity.SetDegisenler(entity.Icerik = (byte[])dt.Rows[i]["ICERIK"]);
                    else
                        entity.SetDegisenler(entity.Icerik = null);

                    entity.SetDegisenler(entity.Aciklama = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA"]));
                    entity.SetDegisenler(entity.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    entity.SetDegisenler(entity.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    entity.SetDegisenler(entity.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    entity.SetDegisenler(entity.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    entity.SetDegisenler(entity.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }

                entity.DtArsivDosyalar = dt;
            }
            return entity;
        }

        /// <summary>
        /// Finds the rows with this KODU and reloads each through OkuId, so content falls back to
        /// disk. The last match wins. A kodu of zero or less, or no match, gives a new bean with
        /// KayitVarmi unset.
        /// </summary>
        public ArsivDosyalarBean OkuKey(long kodu, ServisIstek paramIstek)
        {
            ArsivDosyalarBean entity = new ArsivDosyalarBean();
            string sqlComm = "";
            sqlComm = @"SELECT * 
            FROM DORLEZADOC.EBYSDOSYALAR 
            WHERE ID>0 AND 
            KODU>0 AND 
            KODU= " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlComm);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    entity = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]), paramIstek);
                }
            }
            return entity;
        }

        /// <summary>
        /// Same selection as the two-argument OkuId, but each match is reloaded through OkuId(id,
        /// paramIstek). That adds the disk fallback for ICERIK and sets BelgeTur when the content
        /// comes from disk.
        /// </summary>
        public ArsivDosyalarBean OkuUstYazi(long belgeID, ServisIstek paramIstek)
        {
            ArsivDosyalarBean entity = new ArsivDosyalarBean();
            string sqlComm = "";
            sqlComm = @"SELECT * 
            FROM DORLEZADOC.EBYSDOSYALAR 
            WHERE ID>0 AND 
            USTYAZI=1 AND 
            NVL(IPTAL,0)!=1 AND 
            BELGEID= " + SqlVtIslem.SqlKolonEkle(belgeID);

            DataTable dt = new DataTable("USYAZI");
            dt = VtIslem.ExecuteReader(sqlComm);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    entity = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]), paramIstek);
                }
            }
            return entity;
        }

        public ArsivDosyalarBean OkuSonKod(string paramIslemTuru)
        {
            ArsivDosyalarBean entity = new ArsivDosyalarBean();
            VtBaglan baglan = new VtBaglan();
            baglan.Open();

            string sqlComm = "";
            // MAX(KODU) over rows with a positive KODU. For example, codes 3, 7 and 9 give 9.
            if (paramIslemTuru == "SONKOD")
                sqlComm = @"Select MAX(KODU) AS KODU 
                FROM DORLEZADOC.EBYSDOSYALAR 
                WHERE ID > 0 AND
                KODU > 0 ";

            baglan.CmdIslem.CommandText = sqlComm;
            OracleDataReader dr = baglan.CmdIslem.ExecuteReader();

            if (dr.HasRows)
            {
                if (dr.Read())
                {
                }
            }
            dr.Dispose();
            dr.Close();
            baglan.Close();

            return entity;
        }

        /// <summary>
        /// Saves a file row. A bean that is not yet stored (KayitVarmi false and Id 0) is first
        /// inserted through VtDorlezaId with a new ID, a fresh GUID and the first-save columns, and
        /// is logged. The bean's generated UPDATE then runs with the content as a Blob parameter.
        /// For a numbered document DosyaKlasorOlustur follows, with numbering on. The returned bean
        /// is the same object as paramDefter.
        /// </summary>
        public ArsivDosyalarBean Kayit(ArsivDosyalarBean paramDefter, ServisIstek paramIstek, byte[] paramIcerik)
        {
            string entityKodu = "";
            ArsivDosyalarBean entity = new ArsivDosyalarBean();
            entity = paramDefter;
            // The first-save user and date are passed to SetDegisenlerBosalt before GetUpdate
            // builds the statement. They are written only by the insert below, with the same user
            // and date as the last-save columns.
            entity.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            entity.SetDegisenlerBosalt("ILKKAYITTARIHI");
            entity.SetDegisenler(entity.LinkId = paramIstek.LinkNo);
            entity.SetDegisenler(entity.SonKayitKullaniciId = paramIstek.KullaniciId);
            entity.SetDegisenler(entity.SonKayitTarihi = paramIstek.SistemTarih);
            entity.KayitEdildimi = false;

            if (!entity.KayitVarmi && ObjeDonustur.KentLong(entity.Id) == 0)
            {
                KentIdReturn returnkey = new KentIdReturn();
                // IdArttirKeyYok with a column value of 0 lets VtDorlezaId choose the new ID,
                // returned as PkValue. The GUID is the 32 hex digits of a new Guid with its dashes
                // removed, and DosyaKlasorOlustur later uses it as the first part of the file
                // name.
                returnkey = VtIslem.VtDorlezaId("DORLEZADOC.EBYSDOSYALAR", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>
                {
                    new KentColumn { ColAd = "BELGEGUID", ColValue = System.Guid.NewGuid().ToString().Replace("-", "") },
                    new KentColumn { ColAd = "TABLO", ColValue =entity.Toblo },
                    new KentColumn { ColAd = "BELGEID", ColValue =entity.BelgeId},
                    new KentColumn { ColAd = "KEPID", ColValue =entity.KepId},
                    new KentColumn { ColAd = "ACIKLAMA", ColValue =entity.Aciklama },
                    new KentColumn { ColAd = "UZANTI", ColValue = entity.Uzantisi },
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                });

                try
                {
                    // A zero BelgeId ends the save with an exception before Id is set, the log is
                    // written and the UPDATE runs.
                    if (entity.BelgeId == 0)
                        throw new Exception("Belge ID 0");
                }
                catch (Exception)
                {

                    throw;
                }
                entity.SetDegisenler(entity.Id = returnkey.PkValue);

                // Insert log: type 1, code 1000, table EBYSDOSYALAR, with the new key and the
                // caller's details from paramIstek.
                EbysLogCI.Kayit(1, 1000, returnkey.PkValue, "EBYSDOSYALAR", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Arşiv", paramIstek.KullaniciId, paramIstek.LinkNo);
            }

            List<OracleParameter> paramsEntity = new List<OracleParameter>();
            OracleParameter paramsDefterEntity = new OracleParameter();

            // The content goes as an Oracle Blob parameter named pICERIK, carrying entity.Icerik,
            // for the statement that GetUpdate builds.
            paramsDefterEntity.OracleDbType = OracleDbType.Blob;
            paramsDefterEntity.ParameterName = "pICERIK";
            paramsDefterEntity.Value = entity.Icerik;
            paramsEntity.Add(paramsDefterEntity);

            entityKodu = entity.GetUpdate();
            VtIslem.ExecuteNonQuery(entityKodu, paramsEntity);

            // Only a numbered document is written to disk. EvrakBilgisi must be set on the bean,
            // because Sayi is read from it here.
            if (entity.EvrakBilgisi.Sayi > 0)
            {
                DosyaKlasorOlustur(paramIstek, entity.EvrakBilgisi, 1);
            }
            entity.KayitEdildimi = true;

            return entity;
        }

        /// <summary>
        /// Saves an attachment row the same way as Kayit, but the content in paramIcerik is written
        /// by BelgeYaz before the column UPDATE runs. When the bean carries OCR text, a new EBYSOCR
        /// row is stored for it. A numbered document is then written to disk with numbering on.
        /// </summary>
        public ArsivDosyalarBean KayitEk(ArsivDosyalarBean paramDefter, ServisIstek paramIstek, byte[] paramIcerik)
        {
            string entityKodu = "";
            ArsivDosyalarBean entity = new ArsivDosyalarBean();
            entity = paramDefter;
            entity.SetDegisenler(entity.LinkId = paramIstek.LinkNo);
            entity.SetDegisenler(entity.SonKayitKullaniciId = paramIstek.KullaniciId);
            entity.SetDegisenler(entity.SonKayitTarihi = paramIstek.SistemTarih);
            entity.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            entity.SetDegisenlerBosalt("ILKKAYITTARIHI");
            entity.KayitEdildimi = false;

            if (!entity.KayitVarmi && ObjeDonustur.KentLong(entity.Id) == 0)
            {
                KentIdReturn returnkey = new KentIdReturn();
                returnkey = VtIslem.VtDorlezaId("DORLEZADOC.EBYSDOSYALAR", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>
                {
                    new KentColumn { ColAd = "BELGEGUID", ColValue = System.Guid.NewGuid().ToString().Replace("-", "") },
                    new KentColumn { ColAd = "TABLO", ColValue =entity.Toblo },
                    new KentColumn { ColAd = "BELGEID", ColValue =entity.BelgeId},
                    new KentColumn { ColAd = "KEPID", ColValue =entity.KepId},
                    new KentColumn { ColAd = "ACIKLAMA", ColValue =entity.Aciklama },
                    new KentColumn { ColAd = "UZANTI", ColValue = entity.Uzantisi },
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                });

                entity.SetDegisenler(entity.Id = returnkey.PkValue);

                // entity and paramDefter are the same object, so paramDefter.Id here already holds
                // the new key.
                EbysLogCI.Kayit(1, 1000, paramDefter.Id, "EBYSDOSYALAR", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Arşiv", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            // The content is written on its own connection before the column UPDATE. A failure
            // there is passed on, so the save is not reported as done.
            BelgeYaz(entity.Id, paramIcerik, entity.Ocr);

            entityKodu = entity.GetUpdate();
            // This UPDATE runs without a blob parameter, because BelgeYaz has already stored the
            // content.
            VtIslem.ExecuteNonQuery(entityKodu);

            // The OCR row is always added as new (Id 0, KayitVarmi false) and linked by the file
            // ID and the document ID. Iptal removes it again by EBYSDOSYALARID.
            if (entity.Ocr != null)
            {
                EbysArsivOCRType ebysArsivOCRType = new EbysArsivOCRType();
                EbysArsivOCRCI ebysArsivOCRCI = new EbysArsivOCRCI();

                ebysArsivOCRType.EbysArsivOCRBilgisi.SetDegisenler(ebysArsivOCRType.EbysArsivOCRBilgisi.Id = 0);
                ebysArsivOCRType.EbysArsivOCRBilgisi.SetDegisenler(ebysArsivOCRType.EbysArsivOCRBilgisi.EbysDosylarID = entity.Id);
                ebysArsivOCRType.EbysArsivOCRBilgisi.SetDegisenler(ebysArsivOCRType.EbysArsivOCRBilgisi.EbysEvrakID = entity.BelgeId);
                ebysArsivOCRType.EbysArsivOCRBilgisi.SetDegisenler(ebysArsivOCRType.EbysArsivOCRBilgisi.Ocr = entity.Ocr);
                ebysArsivOCRType.EbysArsivOCRBilgisi.KayitVarmi = false;
                ebysArsivOCRCI.Kayit(ebysArsivOCRType.EbysArsivOCRBilgisi, paramIstek);
            }

            if (entity.EvrakBilgisi.Sayi > 0)
            {
                DosyaKlasorOlustur(paramIstek, entity.EvrakBilgisi, 1);
            }

            entity.KayitEdildimi = true;
            return entity;
        }

        /// <summary>
        /// Runs the bean's generated UPDATE on its own connection without a blob parameter. It sets
        /// only the link number and the last-save user, so SonKayitTarihi is not refreshed here.
        /// </summary>
        public ArsivDosyalarBean KayitUpdate(ArsivDosyalarBean paramDefter, ServisIstek paramIstek)
        {
            string entityKodu = "";
            ArsivDosyalarBean entity = new ArsivDosyalarBean();
            entity = paramDefter;
            entity.SetDegisenler(entity.LinkId = paramIstek.LinkNo);
            entity.SetDegisenler(entity.SonKayitKullaniciId = paramIstek.KullaniciId);

            VtBaglan baglan = new VtBaglan();
            baglan.Open();

            entityKodu = entity.GetUpdate();
            baglan.CmdIslem.CommandText = entityKodu;
            baglan.CmdIslem.ExecuteNonQuery();

                entity.KayitEdildimi = true;

            baglan.Close();
            return entity;
        }

        /// <summary>
        /// Marks a cover letter row's archive signature result as 'Başarılı'. An arsivId of zero or
        /// less runs no statement, and the return value is 1 in both cases.
        /// </summary>
        public int ImzaArsivKontrolYaz(long arsivId)
        {
            string sqlComm = "";
            VtBaglan baglan = new VtBaglan();
            baglan.Open();
            if (arsivId > 0)
            {
                sqlComm = "UPDATE DORLEZADOC.EBYSDOSYALAR SET IMZAARSIVSONUC='Başarılı'";
                // The USTYAZI = 1 condition means an ID that belongs to an attachment updates
                // nothing.
                sqlComm += " WHERE USTYAZI=1 AND ID=" + arsivId.ToString();
                baglan.CmdIslem.CommandText = sqlComm;
                baglan.CmdIslem.ExecuteNonQuery();
            }
            baglan.Close();
            return 1;
        }

        /// <summary>
        /// Writes ICERIK for one row. A failure is passed on to the caller.
        /// </summary>
        public static void BelgeYaz(long TabloId, byte[] blob, byte[] ocr)
        {
            try
            {
                // VtBaglan is opened here only to take its connection string. The UPDATE itself
                // runs on a separate OracleConnection, so the blob can be bound as a parameter.
                VtBaglan baglan = new VtBaglan();
                baglan.Open();

                string updateSql = "";
                // A TabloId of zero or less leaves the command text empty. Running it then raises
                // an error, which is passed on like any other.
                if (TabloId > 0)
                {
                    updateSql = "UPDATE DORLEZADOC.EBYSDOSYALAR SET ICERIK =:BlobParameter";
                    updateSql += " WHERE ID=" + TabloId.ToString();
                }
                OracleParameter prmBinary = new OracleParameter();
                prmBinary.OracleDbType = OracleDbType.Blob;
                prmBinary.ParameterName = "BlobParameter";
                prmBinary.Value = blob;

                string connectionString = baglan.ConnetionString;
                OracleConnection connection = new OracleConnection(connectionString);
                OracleCommand command = new OracleCommand(updateSql, connection);
                command.Parameters.Add(prmBinary);
                connection.Open();
                try
                {
                    command.ExecuteNonQuery();
                }
                finally
                {
                    connection.Close();
                    baglan.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes IMZAICERIK for one row from paramDefter.ImzaIcerik, the same way BelgeYaz writes
        /// ICERIK. updateTur 0 also clears IMZAARSIVSONUC, 1 sets it to 'Başarılı', and any other
        /// value leaves it alone. The return value is 1.
        /// </summary>
        public int ImzaBelgeYaz(ArsivDosyalarBean paramDefter, int updateTur)
        {
            VtBaglan baglan = new VtBaglan();
            baglan.Open();

            string updateSql = "";
            if (paramDefter.Id > 0)
            {
                updateSql = "UPDATE DORLEZADOC.EBYSDOSYALAR SET IMZAICERIK =:BlobParameter";
                if (updateTur == 0) { updateSql += ",IMZAARSIVSONUC=NULL"; }
                if (updateTur == 1) { updateSql += ",IMZAARSIVSONUC='Başarılı'"; }
                updateSql += " WHERE ID=" + paramDefter.Id.ToString();
            }
            OracleParameter prmBinary = new OracleParameter();
            prmBinary.OracleDbType = OracleDbType.Blob;
            prmBinary.ParameterName = "BlobParameter";
            prmBinary.Value = paramDefter.ImzaIcerik;

            string connectionString = baglan.ConnetionString;
            OracleConnection connection = new OracleConnection(connectionString);
            OracleCommand command = new OracleCommand(updateSql, connection);
            command.Parameters.Add(prmBinary);
            connection.Open();
            try
            {
                command.ExecuteNonQuery();
            }
            finally
            {
                connection.Close();
                baglan.Close();
            }

            return 1;
        }

        /// <summary>
        /// Returns one content column per file of the document, for rows with TABLO 'EBYSEVRAK'.
        /// The signed content is used when there is one, and the plain content otherwise.
        /// </summary>
        public static DataSet DosyaDoldur(long paramBelgeID)
        {
            DataSet ds = new DataSet();
            string sqlComm = "select ID,UZANTI,ICERIK from DORLEZADOC.EBYSDOSYALAR WHERE  NVL(LENGTH(IMZAICERIK),0)=0 AND BELGEID=" + SqlVtIslem.SqlKolonEkle(paramBelgeID);
            sqlComm += " AND TABLO='EBYSEVRAK'";
            sqlComm += " UNION ALL";
            // The two branches split the rows by NVL(LENGTH(IMZAICERIK),0), so each row appears
            // once. A NULL or zero-length signature falls to the first branch and returns ICERIK.
            // A signature of, say, 2048 bytes falls to the second and returns that signature under
            // the name ICERIK.
            sqlComm += " select ID,UZANTI,IMZAICERIK AS ICERIK from DORLEZADOC.EBYSDOSYALAR WHERE  NVL(LENGTH(IMZAICERIK),0)>0 AND BELGEID=" + SqlVtIslem.SqlKolonEkle(paramBelgeID);
            sqlComm += " AND TABLO='EBYSEVRAK'";
            DataTable dtA = new DataTable("EBYSDOSYALAR");
            dtA = VtIslem.ExecuteReader(sqlComm);
            dtA.TableName = "EBYSDOSYALAR";
            ds.Tables.Add(dtA);
            return ds;
        }

        /// <summary>
        /// Deletes one file row and its OCR rows and then the file on disk. It returns a bean with
        /// IptalEdildimi set on success, or with SonucAciklama set on an Oracle error. An Id of
        /// zero or less does nothing and returns a new bean.
        /// </summary>
        public ArsivDosyalarBean Iptal(ArsivDosyalarBean paramDefter, ServisIstek paramIstek)
        {
            string entityKodu = "";
            string sqlComm = "";
            ArsivDosyalarBean entity = new ArsivDosyalarBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                // OkuId sets BelgeTur only when the content had to be read from disk, and the path
                // choice below depends on it.
                entity = OkuId(paramDefter.Id, paramIstek);

                // The full path is read before the row is deleted, because the path cannot be
                // found once the row is gone. A type 7 file lies under the archive root plus the
                // unit folder, as OkuId reads it.
                string sqlCommArsivDosyaPath = @"SELECT (SELECT DOSYAKAYITKONUMU FROM EBYSPARAMETRE)||ARSIVPATH FROM DORLEZADOC.EBYSDOSYALAR WHERE ID=" + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                if (entity.BelgeTur == 7)
                    sqlCommArsivDosyaPath = @"SELECT (SELECT ARSIVDOSYAKAYITKONUMU FROM EBYSPARAMETRE)||CHR(92)||E.EBYSBIRIMID||A.ARSIVPATH FROM DORLEZADOC.EBYSDOSYALAR A,EBYSEVRAK E WHERE A.BELGEID=E.ID AND A.ID=" + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                DataTable ArsivDosyaPathDtA = VtIslem.ExecuteReader(sqlCommArsivDosyaPath);

                VtBaglan baglan = new VtBaglan();
                baglan.Open();
                bool silindi = false;
                try
                {
                    // The delete log entry (type 2, code 1000) is written before the DELETE,
                    // inside the same try.
                    EbysLogCI.Kayit(2, 1000, paramDefter.Id, "EBYSDOSYALAR", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Arşiv", paramIstek.KullaniciId, paramIstek.LinkNo);
                    sqlComm = @"DELETE FROM DORLEZADOC.EBYSDOSYALAR WHERE ID=" + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    baglan.CmdIslem.CommandText = sqlComm;
                    baglan.CmdIslem.ExecuteNonQuery();
                    silindi = true;

                    string silOcr = "";
                    silOcr = @"DELETE FROM DORLEZADOC.EBYSOCR WHERE EBYSDOSYALARID=" + SqlVtIslem.SqlKolonEkle(paramDefter.Id);

                    // The OCR rows are deleted through VtIslem rather than through baglan, after
                    // the file row is gone.
                    VtIslem.ExecuteNonQuery(silOcr);
                }
                catch (OracleException ex)
                {
                    // Only OracleException is caught. Its number is turned into a message through
                    // KentHata, with 'İptal edilemiyor' when none is found. Any other exception
                    // passes to the caller after the finally block runs.
                    entity.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    baglan.Close();
                    return entity;
                }
                finally
                {
                    // The file on disk is deleted only once the row's DELETE has run, so a failed
                    // DELETE keeps both. Missing files and other delete errors are ignored.
                    try
                    {
                        if (silindi) { File.Delete(ArsivDosyaPathDtA.Rows[0].ItemArray[0].ToString()); }
                    }
                    catch (Exception)
                    {
                    }
                }
                // After a successful delete, a fresh bean is returned, so none of the deleted
                // row's values come back to the caller.
                entity = new ArsivDosyalarBean();
                entity.IptalEdildimi = true;
                baglan.Close();
            }
            return entity;
        }

        public ArsivDosyalarBean KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            ArsivDosyalarBean entity = new ArsivDosyalarBean();
            VtBaglan baglan = new VtBaglan();
            baglan.Open();

            string sqlComm = "";
            // Finds a neighbouring KODU for record navigation. With codes 3, 7 and 9 and paramKodu
            // 7: KAYITILK selects 3, KAYITONCEKI selects 3, KAYITSONRAKI selects 9 and KAYITSON
            // selects 9.
            if (paramIslemTuru == "KAYITILK")
                sqlComm = @"Select MIN(KODU) AS KODU FROM DORLEZADOC.EBYSDOSYALAR WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI")
                sqlComm = @"Select MAX(KODU) AS KODU FROM DORLEZADOC.EBYSDOSYALAR WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI")
                sqlComm = @"Select MIN(KODU) AS KODU FROM DORLEZADOC.EBYSDOSYALAR WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON")
                sqlComm = @"Select MAX(KODU) AS KODU FROM DORLEZADOC.EBYSDOSYALAR WHERE ID > 0 AND KODU > 0 ";

            baglan.CmdIslem.CommandText = sqlComm;
            OracleDataReader dr = baglan.CmdIslem.ExecuteReader();

            if (dr.HasRows)
            {
                if (dr.Read())
                {
                }
            }
            dr.Dispose();
            dr.Close();
            baglan.Close();

            return entity;
        }

        /// <summary>
        /// Writes every stored file of a numbered document to disk and records each relative path
        /// in ARSIVPATH. When paramSayiAlinacak is 1, it then takes the document's number, updates
        /// routing rows and sets the document's ARSIVPATH. Finally it clears ICERIK for all of the
        /// document's files. ArsivTarihi must be set even when the document has no number, because
        /// that check comes first.
        /// </summary>
        public EbysEvrakBean DosyaKlasorOlustur(ServisIstek paramIstek, EbysEvrakBean EbysEvrakBilgi, int paramSayiAlinacak)
        {
            EbysEvrakBean returnEvrak = new EbysEvrakBean();
            if (!EbysEvrakBilgi.ArsivTarihi.HasValue)
                throw new Exception("Arşiv Tarihi Boş.Lütfen Yöneticiyle Bildirin." + Environment.NewLine + "Lütfen Yöneticiyle Bildiriniz...");

            if (EbysEvrakBilgi.Sayi > 0)
            {
                // Type 7 documents use the archive root and all others use the document root. A
                // root shorter than two characters, such as an empty one, stops the method.
                string dosyaKayitKonumu = DosyaKayitKonumu(EbysEvrakBilgi.EvrakTipi);
                if (dosyaKayitKonumu.Length < 2)
                    throw new Exception("Parametrelerdeki Dosya Konumu Boş." + Environment.NewLine + "Lütfen Yöneticiyle Bildiriniz...");

                string sqlComm = "";
                string ARSIVPATH = "";

                // Every row of the document is included, cancelled or not and with or without
                // ILGI, in ID order.
                System.Data.DataTable dtFileInfo = DosyaKayitEvrakBilgileri(EbysEvrakBilgi.Id);
                try
                {
                    if (dtFileInfo != null)
                    {
                        if (dtFileInfo.Rows.Count > 0)
                        {
                            // Sets the session date format to DD.MM.YYYY before the statements
                            // that follow.
                            DataTable dtAyarTarih = VtIslem.ExecuteReader(@"  ALTER session set NLS_DATE_FORMAT='DD.MM.YYYY'");
                            // The folder name is the document's EVRAKGUID, a dot and its ID. For
                            // example, GUID "ab12" and ID 345 give "ab12.345". The same value is
                            // put back on the bean as EvrakGuid.
                            string EVRAKGUID = EvrakGuidBilgileri(EbysEvrakBilgi.Id) + "." + EbysEvrakBilgi.Id;
                            EbysEvrakBilgi.EvrakGuid = EVRAKGUID;
                            DateTime arsivTarihi = EbysEvrakBilgi.ArsivTarihi.Value;
                            // Only the root has to exist already. The unit, year, month, day and
                            // GUID folders below it are created as needed.
                            if (!Directory.Exists(dosyaKayitKonumu))
                            {
                                throw new Exception("Klasör Path Bilgisi Bulunamadı." + Environment.NewLine + "Lütfen Yöneticiyle Bildiriniz...");
                            }
                            if (EbysEvrakBilgi.EvrakTipi == 7)
                            {
                                dosyaKayitKonumu = dosyaKayitKonumu + "\\" + BirimIdBul(EbysEvrakBilgi.Id);
                                if (!Directory.Exists(dosyaKayitKonumu))
                                {
                                    Directory.CreateDirectory(dosyaKayitKonumu);
                                }
                            }
                            if (!Directory.Exists(dosyaKayitKonumu + "\\" + arsivTarihi.Year.ToString()))
                            {
                                Directory.CreateDirectory(dosyaKayitKonumu + "\\" + arsivTarihi.Year.ToString());
                            }
                            if (!Directory.Exists(dosyaKayitKonumu + "\\" + arsivTarihi.Year.ToString() + "\\" + arsivTarihi.Month.ToString()))
                            {
                                Directory.CreateDirectory(dosyaKayitKonumu + "\\" + arsivTarihi.Year.ToString() + "\\" + arsivTarihi.Month.ToString());
                            }
                            // The year, month and day come from int.ToString, so they have no
                            // leading zeros. ARSIVPATH is dtPath without the root and starts with
                            // a backslash, which lets the readers join it straight onto the root.
                            string dtPath = dosyaKayitKonumu + "\\" + arsivTarihi.Year.ToString() + "\\" + arsivTarihi.Month.ToString() + "\\" + arsivTarihi.Day.ToString() + "\\" + EVRAKGUID;
                            ARSIVPATH = "\\" + arsivTarihi.Year.ToString() + "\\" + arsivTarihi.Month.ToString() + "\\" + arsivTarihi.Day.ToString() + "\\" + EVRAKGUID;
                            if (!Directory.Exists(dtPath))
                            {
                                Directory.CreateDirectory(dtPath);
                            }

                            long PBlobLength = 0;
                            long IBlobLength = 0;

                            for (int i = 0; i < dtFileInfo.Rows.Count; i++)
                            {
                                byte[] PArray = null;
                                // The file name is BELGEGUID.ID plus the upper-cased extension.
                                // For example, GUID "c9", ID 12 and extension "pdf" give
                                // "c9.12.PDF", with the signature stored beside it as "c9.12.P7S".
                                string PdosyaAdi = ObjeDonustur.KentString(dtFileInfo.Rows[i]["BELGEGUID"]) + "." + ObjeDonustur.KentString(dtFileInfo.Rows[i]["ID"]);
                                string PdtAdi = PdosyaAdi + "." + dtFileInfo.Rows[i]["UZANTI"].ToString().ToUpper();
                                // Rows with no ICERIK, for example ones written out earlier and
                                // then cleared, are skipped and keep their ARSIVPATH.
                                PArray = dtFileInfo.Rows[i]["ICERIK"] as byte[];
                                if (PArray != null)
                                {
                                    //Checking the Folder

                                    if (Directory.Exists(dtPath))
                                    {
                                        byte[] IArray = dtFileInfo.Rows[i]["IMZAICERIK"] as byte[];
                                        if (PArray != null)
                                        {
                                            // An extension that would resolve to a path outside
                                            // dtPath, for example one containing "\..", stops the
                                            // whole run before anything is written for that row.
                                            if (!KlasorIcindeMi(dtPath, dtPath + "\\" + PdtAdi))
                                            {
                                                throw new Exception("Dosya Uzantısı Geçersiz." + Environment.NewLine + "Lütfen Yöneticiyle Bildiriniz...");
                                            }
                                            PBlobLength += PArray.Length;
                                            FileStream fs = KentCommon.DosyaOlustur(dtPath + "\\" + PdtAdi, PArray);

                                            if (IArray != null)
                                            {
                                                PBlobLength += IArray.Length;
                                                FileStream fsImza = KentCommon.DosyaOlustur(dtPath + "\\" + PdosyaAdi + ".P7S", IArray);
                                            }

                                            string PdtPath = ARSIVPATH + "\\" + PdtAdi;

                                            // Each row's ARSIVPATH holds the relative folder plus
                                            // the file name. For example,
                                            // "\Y\M\D\ab12.345\c9.12.PDF", where Y, M and D stand
                                            // for the archive date parts.
                                            string updatePath = "UPDATE  DORLEZADOC.EBYSDOSYALAR SET ARSIVPATH=" + SqlVtIslem.SqlKolonEkle(PdtPath);
                                            updatePath += " WHERE ID>0 AND ID=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dtFileInfo.Rows[i]["ID"]));
                                            VtIslem.ExecuteNonQuery(updatePath);
                                        }
                                    }
                                    else
                                    {
                                        throw new Exception("Klasör Oluşturulamadı." + Environment.NewLine + "Lütfen Yöneticiyle Bildiriniz...");
                                    }
                                }
                            }

                           string[] ArraysFile = Directory.GetFiles(dtPath);
                            int PiNoFile = 0;
                            if (EbysEvrakBilgi.ImzaTur == 2)//elden
                            {
                                PiNoFile = 1;

                            }
                            if (dtFileInfo != null)
                            {
                                if (dtFileInfo.Rows.Count > 0)
                                {
                                    // A document with file rows whose folder is still empty after
                                    // the loop is treated as a failed write.
                                    if (ArraysFile.Length == 0)
                                    {
                                        throw new Exception("Dosya Oluşturmada Hata Oluştu" + Environment.NewLine + "Lütfen Yöneticiyle Bildiriniz...");
                                    }
                                }
                            }
                            // ARSIVPATH holds at least the three date parts and the GUID folder,
                            // so a value shorter than ten characters means the path was not built.
                            if (ARSIVPATH.Length < 10)
                            {
                                throw new Exception("Arşiv Path Bilgisi." + Environment.NewLine + "Lütfen Yöneticiyle Bildiriniz...");
                            }
                        }
                    }


                }
                catch (Exception myException)
                {
                    // The new exception carries only the message text, so the original type and
                    // stack are not kept.
                    throw new Exception(myException.Message);
                }
                {
                    // The catch above rethrows, so numbering, the routing updates and the ICERIK
                    // clearing run only once the files are written.
                    if (EbysEvrakBilgi.Id > 0)
                    {
                        if (paramSayiAlinacak == 1)
                        {
                            // SayiAlKayit returns the document with its number. returnEvrak is
                            // what this method finally returns, and it stays a new empty bean when
                            // paramSayiAlinacak is not 1.
                            returnEvrak = EbysEvrakCI.SayiAlKayit(EbysEvrakBilgi, paramIstek);
                            // For document types above 1, routing and assignment rows not yet sent
                            // (GONDER empty or 0) are marked as sent with the current date and
                            // time. HAVALESAAT uses ToShortTimeString, so its format follows the
                            // server's culture.
                            if (EbysEvrakBilgi.EvrakTipi > 1)
                            {
                                string updateSayi = "UPDATE  EBYSEVRAKHAVALEBIRIM SET";
                                updateSayi += @" GONDER=1";
                                updateSayi += @" ,HAVALETARIHI=SYSDATE";
                                updateSayi += @" ,HAVALESAAT=" + SqlVtIslem.SqlKolonEkle(DateTime.Now.ToShortTimeString());
                                updateSayi += @" WHERE ID>0  AND NVL(GONDER,0)=0 AND EBYSEVRAKID=" + EbysEvrakBilgi.Id;
                                VtIslem.ExecuteNonQuery(updateSayi);

                                string updateZimmetSayi = "UPDATE  EBYSEVRAKZIMMETPERSONEL SET";
                                updateZimmetSayi += @" GONDER=1";
                                updateZimmetSayi += @" ,ZIMMETTARIHI=SYSDATE";
                                updateZimmetSayi += @" ,ZIMMETSAAT=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDate(DateTime.Now.ToShortTimeString()));
                                updateZimmetSayi += @" WHERE ID>0  AND NVL(GONDER,0)=0 AND EBYSEVRAKID=" + EbysEvrakBilgi.Id;
                                VtIslem.ExecuteNonQuery(updateZimmetSayi);

                            }
                            // The document's ARSIVPATH is set only when a number was returned.
                            // With no file rows, the folder steps are skipped and this writes an
                            // empty ARSIVPATH.
                            if (returnEvrak.Sayi > 0)
                            {
                                string updatePath = "UPDATE  EBYSEVRAK SET ARSIVPATH=" + SqlVtIslem.SqlKolonEkle(ARSIVPATH);
                                updatePath += " WHERE ID>0 AND ID=" + EbysEvrakBilgi.Id;
                                VtIslem.ExecuteNonQuery(updatePath);
                            }
                            // For outgoing type 2 with automatic approval turned on, the routing
                            // rows of top-level units (PARENTIDAREKIMLIKKODU empty or 0) are
                            // approved and closed in one UPDATE, with 'Otomatik Kapama' as the
                            // closing note.
                            if (EbysEvrakBilgi.GidenBelgeTur == 2)
                            {
                                if (EbysEvrakBilgi.OlurlardaBirimOtoOnayla == 1)
                                {
                                    string updateZimmetSayi = "UPDATE  EBYSEVRAKHAVALEBIRIM SET";
                                    updateZimmetSayi += @" DURUMU=1";
                                    updateZimmetSayi += @" ,DURUMUKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId);
                                    updateZimmetSayi += @" ,DURUMTARIH=SYSDATE";
                                    updateZimmetSayi += @" ,DURUMSAAT=" + SqlVtIslem.SqlKolonEkle(DateTime.Now.ToShortTimeString());
                                    updateZimmetSayi += @" ,KAPAMA=1";
                                    updateZimmetSayi += @" ,KAPAMAKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId);
                                    updateZimmetSayi += @" ,KAPAMATARIH=SYSDATE";
                                    updateZimmetSayi += @" ,KAPAMASAAT=" + SqlVtIslem.SqlKolonEkle(DateTime.Now.ToShortTimeString());
                                    updateZimmetSayi += @" ,KAPAMAACIKLAMASI='Otomatik Kapama'";
                                    updateZimmetSayi += @" WHERE ID>0 AND EBYSBIRIMID IN(SELECT ID FROM EBYSBIRIM WHERE NVL(PARENTIDAREKIMLIKKODU,0)=0) AND EBYSEVRAKID=" + EbysEvrakBilgi.Id;
                                    VtIslem.ExecuteNonQuery(updateZimmetSayi);
                                }
                            }
                        }
                        if (EbysEvrakBilgi.Sayi > 0)
                        {
                            // Clears ICERIK for every file of the document, including rows skipped
                            // above. From then on, readers such as OkuId and BelgeByteGetir take
                            // the content from disk.
                            string updateData = "UPDATE  DORLEZADOC.EBYSDOSYALAR SET ICERIK=NULL WHERE ID>0 AND BELGEID=" + SqlVtIslem.SqlKolonEkle(EbysEvrakBilgi.Id);
                            VtIslem.ExecuteNonQuery(updateData);
                        }
                    }
                    else
                    {
                        // An Id of zero or less is reported only at this point, after any files
                        // have already been written.
                        throw new Exception("Dosya Boşaltılamadı.." + Environment.NewLine + "Lütfen Yöneticiyle Bildiriniz...");
                    }
                }
            }
            return returnEvrak;
        }

        /// <summary>
        /// Tells whether dosyaYolu resolves to a path inside klasor. Both paths are made absolute,
        /// and the folder gets exactly one trailing separator. The check ignores case.
        /// </summary>
        private static bool KlasorIcindeMi(string klasor, string dosyaYolu)
        {
            // The trailing separator stops a sibling folder from matching. For example, for folder
            // "C:\a\b" the path "C:\a\bc\x" does not start with "C:\a\b\", so it is rejected.
            string kok = Path.GetFullPath(klasor).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            string tamYol = Path.GetFullPath(dosyaYolu);
            return tamYol.StartsWith(kok, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Reads the document root, or the archive root for type 7, from the first EBYSPARAMETRE
        /// row with ID &gt; 0. If there is no such row, it returns an empty string, and
        /// DosyaKlasorOlustur rejects that.
        /// </summary>
        public static string DosyaKayitKonumu(long belgeTipi)
        {
            string dosyaKonum = "";
            VtBaglan baglan = new VtBaglan();
            baglan.Open();

            string sqlComm = "";
            sqlComm = @"Select DOSYAKAYITKONUMU,ARSIVDOSYAKAYITKONUMU FROM EBYSPARAMETRE WHERE ID > 0  ";

            baglan.CmdIslem.CommandText = sqlComm;
            OracleDataReader dr = baglan.CmdIslem.ExecuteReader();

            if (dr.HasRows)
            {
                // Only the first row is read. If several parameter rows exist, which one comes
                // first depends on the database's row order.
                if (dr.Read())
                {
                    dosyaKonum = ObjeDonustur.KentString(dr["DOSYAKAYITKONUMU"]);
                    if (belgeTipi == 7)
                    { dosyaKonum = ObjeDonustur.KentString(dr["ARSIVDOSYAKAYITKONUMU"]); }
                }
            }
            dr.Dispose();
            dr.Close();
            baglan.Close();

            return dosyaKonum;
        }

        /// <summary>
        /// Returns all rows of the document, cancelled ones included, ordered by ID.
        /// DosyaKlasorOlustur writes each of them that has content.
        /// </summary>
        public static DataTable DosyaKayitEvrakBilgileri(long paramBelgeID)
        {
            string sqlComm = "SELECT  * FROM  DORLEZADOC.EBYSDOSYALAR  WHERE ID>0 AND BELGEID=" + SqlVtIslem.SqlKolonEkle(paramBelgeID);
            sqlComm += "ORDER BY ID";
            DataTable dtA = new DataTable("EBYSDOSYALAR");
            dtA = VtIslem.ExecuteReader(sqlComm);
            dtA.TableName = "EBYSDOSYALAR";

            return dtA;
        }

        /// <summary>
        /// Returns the document's EVRAKGUID as text, and a NULL value becomes an empty string
        /// through DBNull.ToString. An unknown document ID throws, because Rows[0] does not exist.
        /// </summary>
        public static string EvrakGuidBilgileri(long paramEvrakID)
        {
            string sqlComm = "SELECT  EVRAKGUID FROM  EBYSEVRAK  WHERE ID>0 AND ID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID);

            DataTable dtA = new DataTable("EBYSEVRAK");
            dtA = VtIslem.ExecuteReader(sqlComm);
            dtA.TableName = "EBYSEVRAK";

            return dtA.Rows[0].ItemArray[0].ToString();
        }

        /// <summary>
        /// Returns the document's EBYSBIRIMID as text, which DosyaKlasorOlustur uses as the unit
        /// folder name. An unknown document ID throws in the same way as EvrakGuidBilgileri.
        /// </summary>
        public static string BirimIdBul(long paramEvrakID)
        {
            string sqlComm = "SELECT  EBYSBIRIMID FROM  EBYSEVRAK  WHERE ID>0 AND ID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID);

            DataTable dtA = new DataTable("EBYSEVRAK");
            dtA = VtIslem.ExecuteReader(sqlComm);
            dtA.TableName = "EBYSEVRAK";

            return dtA.Rows[0].ItemArray[0].ToString();
        }

        #endregion    
    }
}
