/*
 * Keeps one price per year and CSBM in SBTMAHALLECSBMFIYATLARI and returns the lookup tables
 * around it. OkuKey finds a row by year and NUMCSBMID and loads it through OkuId. Kayit creates
 * missing rows through VtDorlezaId and then updates each item. Iptal writes log columns onto a row
 * and deletes it inside one TransactionScope. The other methods only query: price lists by year,
 * NUMMAHALLE lists, and cascading NUMIL, NUMILCE, NUMBUCAK, NUMKOY, NUMMAHALLE and NUMCSBM lists,
 * which AcilisYukleme prebuilds from the defaults in NUMGENELPARAMETRE.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using Kent.Common;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtMahalleCsbmFiyatlariCI
    {
        #region Okuma Rutinlari
        /// <summary>
        /// A missing ID yields a new object with KayitVarmi at its default. Otherwise every column
        /// is copied in, and the last row wins if several came back.
        /// </summary>
        public SbtMahalleCsbmFiyatlariCL OkuId(long id)
        {
            SbtMahalleCsbmFiyatlariCL SbtMahalleCsbmFiyatlariLi = new SbtMahalleCsbmFiyatlariCL();

            string Sql = @"Select * FROM SBTMAHALLECSBMFIYATLARI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable Dt = new DataTable();

            Dt = VtIslem.ExecuteReader(Sql);
            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    SbtMahalleCsbmFiyatlariLi.KayitVarmi = true;

                    SbtMahalleCsbmFiyatlariLi.SetDegisenler(SbtMahalleCsbmFiyatlariLi.Id = ObjeDonustur.KentLong(Dt.Rows[i]["ID"]));
                    SbtMahalleCsbmFiyatlariLi.SetDegisenler(SbtMahalleCsbmFiyatlariLi.Yili = ObjeDonustur.KentLong(Dt.Rows[i]["YILI"]));
                    // The CsbmId property is filled from the NUMCSBMID column.
                    SbtMahalleCsbmFiyatlariLi.SetDegisenler(SbtMahalleCsbmFiyatlariLi.CsbmId = ObjeDonustur.KentLong(Dt.Rows[i]["NUMCSBMID"]));

                    SbtMahalleCsbmFiyatlariLi.SetDegisenler(SbtMahalleCsbmFiyatlariLi.Fiyati = ObjeDonustur.KentDecimal(Dt.Rows[i]["FIYATI"]));

                    SbtMahalleCsbmFiyatlariLi.SetDegisenler(SbtMahalleCsbmFiyatlariLi.LogIslemNo = ObjeDonustur.KentString(Dt.Rows[i]["LOGISLEMNO"]));

                    SbtMahalleCsbmFiyatlariLi.SetDegisenler(SbtMahalleCsbmFiyatlariLi.IlkKayitKullaniciId = ObjeDonustur.KentLong(Dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    SbtMahalleCsbmFiyatlariLi.SetDegisenler(SbtMahalleCsbmFiyatlariLi.SonKayitKullaniciId = ObjeDonustur.KentLong(Dt.Rows[i]["SONKAYITKULLANICIID"]));

                    SbtMahalleCsbmFiyatlariLi.SetDegisenler(SbtMahalleCsbmFiyatlariLi.IlkKayitTarihi = ObjeDonustur.KentDate(Dt.Rows[i]["ILKKAYITTARIHI"]));
                    SbtMahalleCsbmFiyatlariLi.SetDegisenler(SbtMahalleCsbmFiyatlariLi.SonKayitTarihi = ObjeDonustur.KentDate((Dt.Rows[i]["SONKAYITTARIHI"])));

                    SbtMahalleCsbmFiyatlariLi.SetDegisenler(SbtMahalleCsbmFiyatlariLi.LinkId = ObjeDonustur.KentLong(Dt.Rows[i]["LINKID"]));
                }
                            }

            return SbtMahalleCsbmFiyatlariLi;
        }
        /// <summary>
        /// Selects only the ID for the year and CSBM, then returns the full record from OkuId. With
        /// no match, the empty object comes back and KayitVarmi stays unset, which Kayit checks.
        /// </summary>
        public SbtMahalleCsbmFiyatlariCL OkuKey(int pYili,long pCsbmId)
        {
            SbtMahalleCsbmFiyatlariCL SbtMahalleCsbmFiyatlariLi = new SbtMahalleCsbmFiyatlariCL();

            string Sql = @"Select ID FROM SBTMAHALLECSBMFIYATLARI WHERE ID > 0 " +
                                      " AND YILI = " + SqlVtIslem.SqlKolonEkle(pYili) +
                                      " AND NUMCSBMID = " + SqlVtIslem.SqlKolonEkle(pCsbmId);
            DataTable Dt = new DataTable();

            Dt = VtIslem.ExecuteReader(Sql);
            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    
                    // Id is stored on the current object before OkuId replaces it, so several
                    // matches return the record of the last row.
                    SbtMahalleCsbmFiyatlariLi.Id = ObjeDonustur.KentLong(Dt.Rows[i]["ID"]);
                    if (SbtMahalleCsbmFiyatlariLi.Id > 0)
                        SbtMahalleCsbmFiyatlariLi = OkuId(SbtMahalleCsbmFiyatlariLi.Id);                                           
                }
            }
            
            return SbtMahalleCsbmFiyatlariLi;
        }
        #endregion

        #region Kayit Islemleri
        /// <summary>
        /// Each item carries its own Yili, converted with KentInt, so one call can write prices for
        /// several years. Every item is looked up by year and CSBM, inserted if missing, and then
        /// updated. One UPDATE runs per item and no TransactionScope surrounds the loop, so an
        /// exception part way leaves the earlier items written.
        /// </summary>
        public void Kayit(SbtMahalleCsbmFiyatlariType pType)
        {
            string Sql = "";
           
            SbtMahalleCsbmFiyatlariCL SbtMahalleCsbmFiyatlariLi = new SbtMahalleCsbmFiyatlariCL();

            foreach (SbtMahalleCsbmFiyatlariTablo item in pType.Tablo)
            {
                int yili = ObjeDonustur.KentInt(item.Yili);
                long csbmId = item.CsbmId;
                decimal fiyati = item.Fiyati;

                long id = 0;

                //Kayit Var mi?
                SbtMahalleCsbmFiyatlariLi = OkuKey(yili, csbmId);
                bool KayitVarmi = SbtMahalleCsbmFiyatlariLi.KayitVarmi;
                
                 if (KayitVarmi)
                {
                      id =  SbtMahalleCsbmFiyatlariLi.Id;
                }

                 
                // A new row gets its ID from VtDorlezaId with the key columns and the first and
                // last audit values. The price is written only by the update below.
                if (!KayitVarmi)
                {
                    KentIdReturn KentIdL = new KentIdReturn();
                    KentIdL = VtIslem.VtDorlezaId("SBTMAHALLECSBMFIYATLARI", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit, new List<KentColumn>() { new KentColumn() { ColAd = "YILI", ColValue = yili }, new KentColumn() { ColAd = "NUMCSBMID", ColValue = csbmId }},
                                       new List<KentColumn>() { new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                                                                 new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                                                                 new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                                                                 new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                                                                 new KentColumn() { ColAd = "LOGISLEMNO", ColValue = pType.LogIslemNo } });
                    id = KentIdL.PkValue;
                }

                // A fresh object keeps the values read by OkuKey out of the update. The IlkKayit
                // columns are never set here, so they keep the values the insert wrote.
                SbtMahalleCsbmFiyatlariLi = new SbtMahalleCsbmFiyatlariCL();

                SbtMahalleCsbmFiyatlariLi.SetDegisenler(SbtMahalleCsbmFiyatlariLi.Id = id);
                SbtMahalleCsbmFiyatlariLi.SetDegisenler(SbtMahalleCsbmFiyatlariLi.Yili = yili);
                SbtMahalleCsbmFiyatlariLi.SetDegisenler(SbtMahalleCsbmFiyatlariLi.CsbmId = csbmId);
                SbtMahalleCsbmFiyatlariLi.SetDegisenler(SbtMahalleCsbmFiyatlariLi.Fiyati = fiyati);
                SbtMahalleCsbmFiyatlariLi.SetDegisenler(SbtMahalleCsbmFiyatlariLi.LogIslemNo = pType.LogIslemNo);
                SbtMahalleCsbmFiyatlariLi.SetDegisenler(SbtMahalleCsbmFiyatlariLi.LinkId = pType.ServisKontrol.LinkNo);
                SbtMahalleCsbmFiyatlariLi.SetDegisenler(SbtMahalleCsbmFiyatlariLi.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                SbtMahalleCsbmFiyatlariLi.SetDegisenler(SbtMahalleCsbmFiyatlariLi.SonKayitTarihi = pType.ServisKontrol.SistemTarih);


                // GetUpdate builds the statement from the values registered through SetDegisenler
                // above, and it targets the ID found or created for this item.
                Sql = SbtMahalleCsbmFiyatlariLi.GetUpdate();

                VtIslem.ExecuteNonQuery(Sql);
                
                               
            }

         }
        #endregion
        /// <summary>
        /// When paramBina.Id is not positive, nothing is touched and an empty object without
        /// IptalEdildimi comes back. Otherwise the row is read first, so that a failure is reported
        /// on an object that carries its stored values. Its log columns are then overwritten with
        /// paramBina.LogIslemNo and the user and date from paramIstek, and the row is deleted.
        /// </summary>
        public SbtMahalleCsbmFiyatlariCL Iptal(SbtMahalleCsbmFiyatlariCL paramBina, ServisIstek paramIstek)
        {
            string Sql = "";

            SbtMahalleCsbmFiyatlariCL SbtMahalleCsbmFiyatlariLi = new SbtMahalleCsbmFiyatlariCL();


            if (((ObjeDonustur.KentLong(paramBina.Id) > 0)))
            {
                //Kaydi kontrol et.

                SbtMahalleCsbmFiyatlariLi = this.OkuId(paramBina.Id);

                // Both statements run in one TransactionScope. Disposing the scope without
                // Complete aborts its transaction, and work enlisted in it, including the log
                // update, is rolled back.
                using (TransactionScope tr = new TransactionScope())
                {
                    #region SBTMAHALLECSBMFIYATLARI: İptal Edilen Kaydin Log Bilgileri Update ediliyor.

                    // Only OracleException is caught. Any other exception leaves the using block,
                    // which disposes the scope without Complete and lets the exception reach the
                    // caller.
                    try
                    {
                        // The ID is concatenated into the format text, while LogIslemNo, user and
                        // date fill placeholders 0 to 2. All four values pass through
                        // SqlKolonEkle. The update runs before the delete, so the row holds the
                        // cancelling user, date and LogIslemNo at the moment it is removed.
                        Sql = String.Format(@"UPDATE SBTMAHALLECSBMFIYATLARI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramBina.Id), SqlVtIslem.SqlKolonEkle(paramBina.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                        VtIslem.ExecuteNonQuery(Sql);
                    }
                    catch (OracleException ex)
                    {
                        // A failing log update reports the raw Oracle message on the object read
                        // by OkuId.
                        SbtMahalleCsbmFiyatlariLi.SonucAciklama = ex.Message;
                        tr.Dispose();
                        return SbtMahalleCsbmFiyatlariLi;
                    }
                    #endregion

                    #region SBTMAHALLECSBMFIYATLARI: İptal Edilen Kayit Siliniyor

                    try
                    {
                        Sql = @"Delete FROM SBTMAHALLECSBMFIYATLARI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramBina.Id);

                        VtIslem.ExecuteNonQuery(Sql);
                    }
                    catch (OracleException ex1)
                    {
                        // A failing delete maps the Oracle error number through KentHata.GetHata
                        // and falls back to fixed text when that returns null.
                        SbtMahalleCsbmFiyatlariLi.SonucAciklama = Kent.Common.KentHata.GetHata(ex1.Number) ?? "İptal edilemiyor";
                        tr.Dispose();
                        return SbtMahalleCsbmFiyatlariLi;
                    }
                    #endregion

                    // Complete is reached only after both statements succeed, so only then is the
                    // transaction committed when the using block ends.
                    tr.Complete();
                }
                // Success returns a fresh object, so neither the values read by OkuId nor any
                // SonucAciklama are passed back, only IptalEdildimi.
                SbtMahalleCsbmFiyatlariLi = new SbtMahalleCsbmFiyatlariCL();
                SbtMahalleCsbmFiyatlariLi.IptalEdildimi = true;
            }

            return SbtMahalleCsbmFiyatlariLi;
        }
        /// <summary>
        /// The comma joins with WHERE conditions act as inner joins. A NUMMAHALLE row is listed
        /// only when its NUMKOY, NUMBUCAK and NUMILCE chain is complete. There is no ORDER BY, so
        /// the list order is left to the database, and no rows give an empty list.
        /// </summary>
        public List<SbtMahalleTablo> MahalleYukle()
        {
             List<SbtMahalleTablo> ListeObjesi = new List<SbtMahalleTablo>();
           
            string Sql = " SELECT M.ID AS NUMMAHALLEID, M.KPSKODU AS MAHALLEKPSKODU" +
                ",  M.ADI AS MAHALLEADI" +
                ", IC.ADI AS ILCEADI " +
                " FROM NUMMAHALLE M, NUMKOY K" +
                ",  NUMBUCAK B" +
                ",  NUMILCE IC " +
                " WHERE M.NUMKOYID = K.ID " +
                "       AND K.NUMBUCAKID = B.ID " +
                "       AND B.NUMILCEID = IC.ID";
            DataTable Dt = new DataTable();

            Dt = VtIslem.ExecuteReader(Sql);
            if (Dt.Rows.Count > 0)
            {
                foreach (DataRow dr in Dt.Rows)
                {
                    SbtMahalleTablo SatirObjesi = new SbtMahalleTablo();

                    SatirObjesi.MahalleId = ObjeDonustur.KentLong(dr["NUMMAHALLEID"]);
                    // The shown name joins the NUMMAHALLE name and the NUMILCE name with a slash;
                    // names A and B give A/B.
                    SatirObjesi.MahalleAdi = ObjeDonustur.KentString(dr["MAHALLEADI"])+"/"+ObjeDonustur.KentString(dr["ILCEADI"]);
                   
                    ListeObjesi.Add(SatirObjesi);
                }
            }

            return ListeObjesi;
        }
        /// <summary>
        /// Returns every column of each price row for pYili, plus the CSBM's KPSKODU and name and
        /// the NUMMAHALLE name. The inner joins drop price rows whose NUMCSBM or NUMMAHALLE row is
        /// missing, and the result is ordered by NUMMAHALLE name, then CSBM name.
        /// </summary>
        public DataTable MahallCsbmArtis(int pYili)
        {
            string Sql = @"SELECT F.*,C.KPSKODU,C.ADI NUMCSBMADI,M.ADI NUMMAHALLE  FROM SBTMAHALLECSBMFIYATLARI F
                    INNER  JOIN NUMCSBM  C ON F.NUMCSBMID=C.ID
                    INNER JOIN NUMMAHALLE M ON C.NUMMAHALLEID=M.ID
                WHERE  F.YILI= " + SqlVtIslem.SqlKolonEkle(pYili);
            Sql += " ORDER BY M.ADI ,C.ADI ";        
            DataTable Dt = new DataTable();

            Dt = VtIslem.ExecuteReader(Sql);
            Dt.TableName = "CSBMFIYATLARI";
            return Dt;
        }
        /// <summary>
        /// Lists every NUMCSBM row of one NUMMAHALLE with its price for pYili next to its price for
        /// the year before. Both year tests sit in ON clauses, so CSBMs without a price row stay in
        /// the list, and NVL shows them as 0. For year Y, a CSBM priced only in Y-1 shows FIYATI 0
        /// and FIYATI1 with that price.
        /// </summary>
        public DataTable CsbmYukle(int pYili,long pMahalleId)
        {
                 string Sql = "SELECT C.ID AS NUMCSBMID, C.KPSKODU AS CSBMKPSKODU" +
                                ", C.ADI AS CSBMADI" +
                                ",NVL(F.FIYATI,0) FIYATI,NVL(F1.FIYATI,0) FIYATI1 FROM NUMCSBM C" + @"
                LEFT JOIN SBTMAHALLECSBMFIYATLARI F ON  C.ID=F.NUMCSBMID  ";
                Sql += " AND F.YILI= " + SqlVtIslem.SqlKolonEkle(pYili);

                Sql += "  LEFT JOIN SBTMAHALLECSBMFIYATLARI F1 ON C.ID = F1.NUMCSBMID  ";
                // The previous year is computed in C# as pYili-1 before it is passed to
                // SqlKolonEkle.
                Sql += " AND F1.YILI= " + SqlVtIslem.SqlKolonEkle(pYili-1);

                // The WHERE filters only on the CSBM side, so it narrows the list to one
                // NUMMAHALLE without dropping unpriced CSBMs.
                Sql += " WHERE C.NUMMAHALLEID = " + SqlVtIslem.SqlKolonEkle(pMahalleId);
                Sql += " ORDER BY C.ADI ";    
                
            DataTable Dt = new DataTable();

            Dt = VtIslem.ExecuteReader(Sql);
            Dt.TableName = "CSBMFIYATLARI";
            return Dt;
        }

        /// <summary>
        /// The INNER JOIN with the year in its ON clause keeps only CSBMs that have a price row for
        /// pYili. NVL therefore replaces only a null FIYATI, and each row also carries the
        /// NUMMAHALLE code and name.
        /// </summary>
        public DataTable YilBazliListe(int pYili)
        {
            string Sql = "SELECT M.KPSKODU MAHALLEKODU,M.ADI MAHALLEADI, C.KPSKODU AS CSBMKPSKODU, C.ADI AS CSBMADI" +
                        ",NVL(F.FIYATI,0) FIYATI FROM NUMCSBM C INNER JOIN SBTMAHALLECSBMFIYATLARI F ON  C.ID=F.NUMCSBMID  " + @"
                    AND F.YILI=" + SqlVtIslem.SqlKolonEkle(pYili);
            Sql += @" INNER JOIN NUMMAHALLE M ON C.NUMMAHALLEID=M.ID
                        ORDER BY M.ADI, C.ADI";

            DataTable Dt = new DataTable();

            Dt = VtIslem.ExecuteReader(Sql);
            Dt.TableName = "CSBMFIYATLARI";
            return Dt;
        }

        /// <summary>
        /// Each of the Doldur methods returns the ID and ADI, as AD, of one table in a named
        /// DataTable. From NUMILCE down, each takes the ID chosen at the level above and sorts by
        /// ADI, while this top level has neither a filter nor an ORDER BY.
        /// </summary>
        public DataTable IlDoldur()
        {


            DataTable dt = new DataTable();
            string sql = "";

            sql = @"SELECT ID,ADI AS AD FROM NUMIL";
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "ILBILGILERI";
            return dt;
        }
        public DataTable IlceDoldur(long IlId)
        {


            DataTable dt = new DataTable();
            string sql = "";

            sql = @"SELECT ID,ADI AS AD 
                        FROM NUMILCE
                        WHERE NUMILID=" + SqlVtIslem.SqlKolonEkle(IlId);
            sql += " ORDER BY ADI";
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "ILCEBILGILERI";
            return dt;
        }
        public DataTable BucakDoldur(long IlceId)
        {
            DataTable dt = new DataTable();
            string sql = "";

            sql = @"SELECT ID,ADI AS AD 
                        FROM NUMBUCAK
                        WHERE NUMILCEID=" + SqlVtIslem.SqlKolonEkle(IlceId);
            sql += " ORDER BY ADI";
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "BUCAKBILGILERI";
            return dt;
        }
        public DataTable KoyDoldur(long BucakId)
        {
            DataTable dt = new DataTable();
            string sql = "";

            sql = @"SELECT ID,ADI AS AD 
                        FROM NUMKOY
                        WHERE NUMBUCAKID=" + SqlVtIslem.SqlKolonEkle(BucakId);
            sql += " ORDER BY ADI";
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "KOYBILGILERI";
            return dt;
        }
        public DataTable MahalleDoldur(long KoyId)
        {
            DataTable dt = new DataTable();
            string sql = "";

            sql = @"SELECT ID,ADI AS AD 
                        FROM NUMMAHALLE
                        WHERE NUMKOYID=" + SqlVtIslem.SqlKolonEkle(KoyId);
            sql += " ORDER BY ADI";
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "MAHALLEBILGILERI";
            return dt;
        }

        /// <summary>
        /// The argument is matched against NUMMAHALLEID, so the result holds the NUMCSBM rows of
        /// one NUMMAHALLE.
        /// </summary>
        public DataTable CsbmDoldur(long CsbmId)
        {
            DataTable dt = new DataTable();
            string sql = "";

            sql = @"SELECT ID,ADI AS AD 
                        FROM NUMCSBM
                        WHERE NUMMAHALLEID=" + SqlVtIslem.SqlKolonEkle(CsbmId);
            sql += " ORDER BY ADI";
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "CSBMBILGILERI";
            return dt;
        }
        /// <summary>
        /// Builds the starting cascade in one call. Four default IDs are read from
        /// NUMGENELPARAMETRE, the NUMIL table is added, and then, level by level, the children of
        /// the default at the level above are added down to NUMMAHALLE. The defaults must be read
        /// before the dependent queries, since each of those uses a Secili ID. No NUMCSBM table is
        /// added.
        /// </summary>
        public SbtMahalleCsbmFiyatlariTablo AcilisYukleme()
        {

            SbtMahalleCsbmFiyatlariTablo dataL = new SbtMahalleCsbmFiyatlariTablo();
            DataTable dt = new DataTable();
            string sql = "";
            sql = "SELECT N.NUMILID FROM NUMGENELPARAMETRE N";
            // NUMGENELPARAMETRE is read without a WHERE, one column per call, and each scalar
            // result is converted with KentLong.
            dataL.SeciliIlId= ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql));

            sql = "SELECT N.NUMILCEID FROM NUMGENELPARAMETRE N";
            dataL.SeciliIlceId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql));


            sql = "SELECT N.NUMBUCAKID FROM NUMGENELPARAMETRE N";
            dataL.SeciliBucakId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql));

            sql = "SELECT N.NUMKOYID FROM NUMGENELPARAMETRE N";
            dataL.SeciliKoyId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql));

          
            sql = @"SELECT ID,ADI AS AD FROM NUMIL";
            dt = VtIslem.ExecuteReader(sql);
            // Each table gets the same name that the matching Doldur method gives it, and the five
            // names differ from one another.
            dt.TableName = "ILBILGILERI";
            dataL.Data.Tables.Add(dt);


            sql = @"SELECT ID,ADI AS AD 
                        FROM NUMILCE
                        WHERE NUMILID=" + SqlVtIslem.SqlKolonEkle(dataL.SeciliIlId);
            sql += " ORDER BY ADI";

             dt = new DataTable();
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "ILCEBILGILERI";
            dataL.Data.Tables.Add(dt);
            


            sql = @"SELECT ID,ADI AS AD 
                        FROM NUMBUCAK
                        WHERE NUMILCEID=" + SqlVtIslem.SqlKolonEkle(dataL.SeciliIlceId);
            sql += " ORDER BY ADI";

             dt = new DataTable();
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "BUCAKBILGILERI";
            dataL.Data.Tables.Add(dt);

            sql = @"SELECT ID,ADI AS AD 
                        FROM NUMKOY
                        WHERE NUMBUCAKID=" + SqlVtIslem.SqlKolonEkle(dataL.SeciliBucakId);
            sql += " ORDER BY ADI";

             dt = new DataTable();
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "KOYBILGILERI";
            dataL.Data.Tables.Add(dt);


            sql = @"SELECT ID,ADI AS AD 
                        FROM NUMMAHALLE
                        WHERE NUMKOYID=" + SqlVtIslem.SqlKolonEkle(dataL.SeciliKoyId);
            sql += " ORDER BY ADI";

            // This last query reuses the variable without a new DataTable, since ExecuteReader's
            // result replaces it anyway before it is named and added.
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "MAHALLEBILGILERI";
            dataL.Data.Tables.Add(dt);

                      
            
                       
            
            return dataL;
        }
    }
}
