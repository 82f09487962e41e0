/*
 * Builds Oracle SQL text against the NUMCSBM table, joined upward through NUMMAHALLE, NUMKOY,
 * NUMBUCAK, NUMILCE and NUMIL, and runs it through VtIslem. The list methods return DataTables
 * named NUMCSBM, and OkuId, OkuKey and KayitKonumlan fill NumCsbmCL objects. Kayit and KpsKayit
 * set values through SetDegisenler, create a row with VtDorlezaId when the object is new, then
 * execute the statement GetUpdate builds. The instance field kpsIslemTur is shared state: once
 * KpsKayit sets it to 1, every later OkuId call on the same instance copies only Id and
 * KayitVarmi.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Numarataj.Lib.CLib;
using BelmeRo.WS.Vt;
using System.Transactions;
using Kent.Common;
using BelmeRo.Lib.Vt;
using Oracle.DataAccess.Client;

namespace Numarataj.WS.CIslem
{
    public class NumCsbmCI
    {
        /// <summary>
        /// Doubles each single quote so the value can be placed inside a SQL string literal, e.g.
        /// O'NEIL becomes O''NEIL. A null input is returned as null.
        /// </summary>
        private static string SqlMetin(string deger)
        {
            return deger == null ? deger : deger.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only digits, commas and whitespace, so the text can go inside an IN (...) list;
        /// e.g. "12, 34;x" becomes "12, 34". A null result from KentString is replaced by "" before
        /// filtering.
        /// </summary>
        private static string SqlIdListe(string deger)
        {
            string liste = ObjeDonustur.KentString(deger) ?? "";
            return new string(liste.Where(ch => char.IsDigit(ch) || ch == ',' || char.IsWhiteSpace(ch)).ToArray());
        }

        /// <summary>
        /// Uses inner joins, so a CSBM row whose mahalle, koy, bucak or ilce link is missing is
        /// left out. GELEN is the number 0 here, while CsmbDoldur returns it as an empty string.
        /// Each filter is added only when its value is above zero or non-empty. paramAdi must not
        /// be null, since its Length is read.
        /// </summary>
        public DataTable UavtAktarimCsmbDoldur(long paramKpsKodu, string paramAdi, long paramMahalleId, string paramMahalleIdler,int parTur)
        {
            int paramCharLength = 0;

            String strSql = "SELECT A.*,'0' AS SEC,'0' AS TAMAM, 0 AS GELEN\r\n" +
            @"            ,DECODE(A.TIPI,1,'MEYDAN',2,'BULVAR',3,'CADDE',4,'SOKAK',5,'KÜME EVLER',6,'KÖY SOKAĞI') AS TIPADI
            ,DECODE(A.GELISMISLIKDURUMU,1,'GELİŞMEMİŞ',2,'GELİŞMİŞ',3,'ORTA GELİŞMİŞ') AS GELISMISLIKDURUMUADI
            ,A.ADI AS CSBMADI,M.ADI AS MAHALLEADI ,K.ADI AS KOYADI ,B.ADI AS BUCAKADI  ,I.ADI AS ILCEADI
          
            FROM  NUMILCE I
            INNER JOIN NUMBUCAK B ON I.ID=B.NUMILCEID
            INNER JOIN NUMKOY K ON  B.ID=K.NUMBUCAKID
            INNER JOIN NUMMAHALLE M ON K.ID= M.NUMKOYID  
            INNER JOIN NUMCSBM A ON M.ID=A.NUMMAHALLEID
            WHERE  A.ID>0 ";

            // When parTur is positive, only rows whose KPSKODU has fewer than 12 characters are
            // returned.
            if (parTur > 0)
            {
                strSql += " AND LENGTH(A.KPSKODU)<12 ";
            }
           

            if (paramMahalleId > 0)
            {
                strSql = strSql + " AND A.NUMMAHALLEID= " + SqlVtIslem.SqlKolonEkle(paramMahalleId);
            }
            if (paramKpsKodu > 0)
            {
                strSql = strSql + " AND A.KPSKODU=" + SqlVtIslem.SqlKolonEkle(paramKpsKodu);
            }
            if (paramAdi.Length > 0)
            {
                paramCharLength = paramAdi.Length;
                // Oracle treats start position 0 as 1, so this compares the first n characters of
                // ADI with the upper-cased input followed by %; e.g. "ata" gives n = 3 and
                // SubStr(A.ADI,0,3) LIKE 'ATA%'. Only the input is upper-cased, so the match
                // depends on how ADI is stored.
                strSql = strSql + " AND SubStr ( A.ADI, 0, " + SqlVtIslem.SqlKolonEkle(paramCharLength) + ") LIKE " + "'" + SqlMetin(paramAdi.ToString().ToUpper()) + "%' ";

            }
            // Any value other than "" adds the IN list, built from the filtered text.
            if (paramMahalleIdler != "")
            {
                strSql = strSql + " AND A.NUMMAHALLEID IN(" + SqlIdListe(paramMahalleIdler) + ")";
            }
            strSql += " ORDER BY A.ADI";
            DataTable dtVeri1 = VtIslem.ExecuteReader(strSql);
            dtVeri1.TableName = "NUMCSBM";
            return dtVeri1;
        }


        /// <summary>
        /// Same filters as UavtAktarimCsmbDoldur but with Oracle (+) outer joins, so a CSBM row
        /// with a missing parent still appears with null names. An empty HATA column is added to
        /// the result. The KPSKODU length rule is not applied.
        /// </summary>
        public DataTable CsmbDoldur(long paramKpsKodu,string paramAdi,long paramMahalleId, string paramMahalleIdler)
        {
            int paramCharLength = 0;

            String strSql = "SELECT A.*,'0' AS SEC,'0' AS TAMAM,'' AS GELEN\r\n" +
            @"            ,DECODE(A.TIPI,1,'MEYDAN',2,'BULVAR',3,'CADDE',4,'SOKAK',5,'KÜME EVLER',6,'KÖY SOKAĞI') AS TIPADI
            ,DECODE(A.GELISMISLIKDURUMU,1,'GELİŞMEMİŞ',2,'GELİŞMİŞ',3,'ORTA GELİŞMİŞ') AS GELISMISLIKDURUMUADI
            ,A.ADI AS CSBMADI,M.ADI AS MAHALLEADI ,K.ADI AS KOYADI ,B.ADI AS BUCAKADI  ,I.ADI AS ILCEADI,
            '' AS HATA
            FROM NUMCSBM A,NUMMAHALLE M, NUMKOY K,NUMBUCAK B,NUMILCE I
            WHERE  A.NUMMAHALLEID=M.ID(+)
            AND M.NUMKOYID=K.ID(+) 
            AND K.NUMBUCAKID=B.ID(+)
            AND B.NUMILCEID=I.ID(+)
            AND A.ID>0 ";

            if (paramMahalleId > 0)
            {
                strSql = strSql + " AND A.NUMMAHALLEID= " + SqlVtIslem.SqlKolonEkle(paramMahalleId);
            }
            if (paramKpsKodu > 0)
            {
                strSql = strSql + " AND A.KPSKODU=" + SqlVtIslem.SqlKolonEkle(paramKpsKodu);
            }
            if(paramAdi.Length > 0 )
            {
                paramCharLength = paramAdi.Length;
                strSql = strSql + " AND SubStr ( A.ADI, 0, " + SqlVtIslem.SqlKolonEkle(paramCharLength) + ") LIKE " + "'" + SqlMetin(paramAdi.ToString().ToUpper()) + "%' ";
               
            }
            if (paramMahalleIdler != "")
            {
                strSql = strSql + " AND A.NUMMAHALLEID IN(" + SqlIdListe(paramMahalleIdler) + ")";
            }
            strSql += " ORDER BY A.ADI";
            DataTable dtVeri1 = VtIslem.ExecuteReader(strSql);
            dtVeri1.TableName = "NUMCSBM";
            return dtVeri1;
        }
        /// <summary>
        /// Returns only ID and a display name: ADI, a space, and the type word, e.g. TIPI 3 gives
        /// "ATATÜRK CADDE". For a TIPI outside 1 to 6 the DECODE yields null, and Oracle
        /// concatenation leaves the name with a trailing space.
        /// </summary>
        public DataTable MobilCsmbDoldur(long paramMahalleId)
        {
            String strSql = "SELECT ID,ADI ||' '|| DECODE(A.TIPI,1,'MEYDAN',2,'BULVAR',3,'CADDE',4,'SOKAK',5,'KÜME EVLER',6,'KÖY SOKAĞI') ADI FROM NUMCSBM A WHERE A.ID>0 ";

            if (paramMahalleId > 0)
            {
                strSql = strSql + " AND A.NUMMAHALLEID= " + SqlVtIslem.SqlKolonEkle(paramMahalleId);
            }
            strSql += " ORDER BY A.ADI";
            DataTable dtVeri1 = VtIslem.ExecuteReader(strSql);
            dtVeri1.TableName = "NUMCSBM";
            return dtVeri1;
        }

        #region constructer

        /// <summary>
        /// Set to 1 by KpsKayit and never reset, so it affects all later OkuId calls made on this
        /// instance.
        /// </summary>
        long kpsIslemTur = 0;
        #endregion


        /// <summary>
        /// Uses inner joins up to NUMIL. Each non-empty name is matched as a substring with %value%
        /// and is not upper-cased. Each name in raporDegisken must be non-null, because a null
        /// passes the != "" test and then its ToString call throws.
        /// </summary>
        public DataTable CsmbListe(RaporNumType gelenDegiskenler)
        {


            String strSql = "SELECT A.*,'0' AS SEC,'0' AS TAMAM,'' AS GELEN\r\n" +
            @"            ,DECODE(A.TIPI,1,'MEYDAN',2,'BULVAR',3,'CADDE',4,'SOKAK',5,'KÜME EVLER',6,'KÖY SOKAĞI') AS TIPADI
            ,DECODE(A.GELISMISLIKDURUMU,1,'GELİŞMEMİŞ',2,'GELİŞMİŞ',3,'ORTA GELİŞMİŞ') AS GELISMISLIKDURUMUADI
            ,A.ADI AS CSBMADI,M.ADI AS MAHALLEADI ,K.ADI AS KOYADI ,B.ADI AS BUCAKADI  ,ILCE.ADI AS ILCEADI,IL.ADI AS ILADI
            FROM NUMCSBM A,NUMMAHALLE M, NUMKOY K,NUMBUCAK B,NUMILCE ILCE,NUMIL IL
            WHERE     A.NUMMAHALLEID = M.ID
          AND M.NUMKOYID = K.ID
          AND K.NUMBUCAKID = B.ID
          AND ILCE.NUMILID = IL.ID
          AND B.NUMILCEID = ILCE.ID
                      AND A.ID>0 ";

            if (gelenDegiskenler.raporDegisken.IlAdi != "")
            {
                strSql = strSql + " AND IL.ADI LIKE " + "'%" + SqlMetin(gelenDegiskenler.raporDegisken.IlAdi.ToString()) + "%'";
            }


            if (gelenDegiskenler.raporDegisken.IlceAdi != "")
            {
                strSql = strSql + " AND ILCE.ADI LIKE " + "'%" + SqlMetin(gelenDegiskenler.raporDegisken.IlceAdi.ToString()) + "%'";
            }


            if (gelenDegiskenler.raporDegisken.BucakAdi != "")
            {
                strSql = strSql + " AND B.ADI LIKE " + "'%" + SqlMetin(gelenDegiskenler.raporDegisken.BucakAdi.ToString()) + "%'";
            }
            if (gelenDegiskenler.raporDegisken.KoyAdi != "")
            {
                strSql = strSql + " AND K.ADI LIKE " + "'%" + SqlMetin(gelenDegiskenler.raporDegisken.KoyAdi.ToString()) + "%'";
            }


            if (gelenDegiskenler.raporDegisken.MahalleAdi != "")
            {
                strSql = strSql + " AND M.ADI LIKE " + "'%" + SqlMetin(gelenDegiskenler.raporDegisken.MahalleAdi.ToString()) + "%'";
            
            }

            if (gelenDegiskenler.raporDegisken.CsbmAdi != "")
            {
                strSql = strSql + " AND A.ADI LIKE " + "'%" + SqlMetin(gelenDegiskenler.raporDegisken.CsbmAdi.ToString()) + "%'";
            
            }

            strSql += " ORDER BY A.ADI";
            DataTable dtVeri1 = VtIslem.ExecuteReader(strSql);
            dtVeri1.TableName = "NUMCSBM";
            return dtVeri1;
        }








        /// <summary>
        /// The query also requires KPSKODU &gt; 0, so a row with a valid ID but no KPS code gives
        /// back an empty object with KayitVarmi false. If several rows are returned, the later ones
        /// overwrite the earlier ones.
        /// </summary>
        public NumCsbmCL OkuId(long id)
        {
            NumCsbmCL vNesneVal = new NumCsbmCL();
          

            String strSql = "Select A.*,DECODE(A.TIPI,1,'MEY.',2,'BUL.',3,'CAD.',4,'SOK.',5,'KÜMEEVLER',6,'KÖYSOKAĞI') AS TIPADI FROM NUMCSBM A WHERE ID > 0 AND KPSKODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dtVeri1 = null;
            dtVeri1 = VtIslem.ExecuteReader(strSql);
            if (dtVeri1.Rows.Count > 0)
            {
                for (int i = 0; i < dtVeri1.Rows.Count; i++)
                {
                    vNesneVal.KayitVarmi = true;
                    vNesneVal.SetDegisenler(vNesneVal.Id = ObjeDonustur.KentLong(dtVeri1.Rows[i]["ID"]));
                    // With kpsIslemTur equal to 1, only Id and KayitVarmi are filled and all other
                    // columns are skipped.
                    if (kpsIslemTur != 1)
                    {
                        vNesneVal.SetDegisenler(vNesneVal.NumMahalleid = ObjeDonustur.KentLong(dtVeri1.Rows[i]["NUMMAHALLEID"]));
                        // Loads the mahalle through NumMahalleCI.OkuId. A null result is replaced
                        // by an empty NumMahalleCL, so callers can read MahalleBilgi without
                        // checking for null.
                        vNesneVal.SetDegisenler(vNesneVal.MahalleBilgi = new NumMahalleCI().OkuId(ObjeDonustur.KentDbLong(dtVeri1.Rows[i]["NUMMAHALLEID"])));                        
                        if (vNesneVal.MahalleBilgi == null)
                        {
                            vNesneVal.MahalleBilgi = new NumMahalleCL();

                        }
                        vNesneVal.SetDegisenler(vNesneVal.KpsKodu = ObjeDonustur.KentLong(dtVeri1.Rows[i]["KPSKODU"]));
                        vNesneVal.SetDegisenler(vNesneVal.YolKimlikNo = ObjeDonustur.KentLong(dtVeri1.Rows[i]["YOLKIMLIKNO"]));
                        vNesneVal.SetDegisenler(vNesneVal.Adi = ObjeDonustur.KentString(dtVeri1.Rows[i]["ADI"]));
                        // The SabitTanitimSekli property is filled from the SABITTANITIMNUMARASI
                        // column.
                        vNesneVal.SetDegisenler(vNesneVal.SabitTanitimSekli = ObjeDonustur.KentLong(dtVeri1.Rows[i]["SABITTANITIMNUMARASI"]));
                        vNesneVal.SetDegisenler(vNesneVal.Tipi = ObjeDonustur.KentLong(dtVeri1.Rows[i]["TIPI"]));
                        vNesneVal.SetDegisenler(vNesneVal.TipAdi = ObjeDonustur.KentString(dtVeri1.Rows[i]["TIPADI"]));
                        vNesneVal.SetDegisenler(vNesneVal.GelismislikDurumu = ObjeDonustur.KentLong(dtVeri1.Rows[i]["GELISMISLIKDURUMU"]));
                        vNesneVal.SetDegisenler(vNesneVal.TanitimSekli = ObjeDonustur.KentLong(dtVeri1.Rows[i]["TANITIMSEKLI"]));
                        vNesneVal.SetDegisenler(vNesneVal.TakbisMahalleId = ObjeDonustur.KentLong(dtVeri1.Rows[i]["TAKBISMAHALLEID"]));
                        vNesneVal.SetDegisenler(vNesneVal.LogIslemNo = ObjeDonustur.KentString(dtVeri1.Rows[i]["LOGISLEMNO"]));
                        vNesneVal.SetDegisenler(vNesneVal.IlkKayitKullaniciId = ObjeDonustur.KentLong(dtVeri1.Rows[i]["ILKKAYITKULLANICIID"]));
                        vNesneVal.SetDegisenler(vNesneVal.SonKayitKullaniciId = ObjeDonustur.KentLong(dtVeri1.Rows[i]["SONKAYITKULLANICIID"]));
                        vNesneVal.SetDegisenler(vNesneVal.IlkKayitTarihi = ObjeDonustur.KentDate(dtVeri1.Rows[i]["ILKKAYITTARIHI"]));
                        vNesneVal.SetDegisenler(vNesneVal.SonKayitTarihi = ObjeDonustur.KentDate(dtVeri1.Rows[i]["SONKAYITTARIHI"]));
                        vNesneVal.SetDegisenler(vNesneVal.LinkId = ObjeDonustur.KentLong(dtVeri1.Rows[i]["LINKID"]));
                    }
                }
            }
            return vNesneVal;
        }


        /// <summary>
        /// Finds the row by KPSKODU, then reloads it through OkuId so the column mapping stays in
        /// one place. If no row matches, the result is an empty object with Id 0. If several match,
        /// the last one read wins.
        /// </summary>
        public NumCsbmCL OkuKey(long kodu)
        {
            NumCsbmCL vNesneVal = new NumCsbmCL();
        
            String strSql = "Select * FROM NUMCSBM WHERE ID > 0 AND KPSKODU > 0 AND KPSKODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dtVeri1 = null;
            dtVeri1 = VtIslem.ExecuteReader(strSql);
            if (dtVeri1.Rows.Count > 0)
            {
                for (int i = 0; i < dtVeri1.Rows.Count; i++)
                {
                    vNesneVal = OkuId(ObjeDonustur.KentLong(dtVeri1.Rows[i]["ID"]));
           
                }
            }

            return vNesneVal;
        }



        /// <summary>
        /// Returns one more than the highest positive KPSKODU; e.g. a maximum of 1500 gives 1501.
        /// </summary>
        public long OkuSonKod()
        {
            long sonId = 0;
            String strSql = "Select MAX(KPSKODU)+1 AS SONKODU FROM NUMCSBM WHERE ID > 0 AND KPSKODU > 0";

            sonId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(strSql));
            return sonId;
        }



        /// <summary>
        /// vNesneVal ends up as the same object as paramCsbm, so the caller's instance is changed
        /// and returned. The audit fields come from paramIstek. ILKKAYITKULLANICIID and
        /// ILKKAYITTARIHI are passed to SetDegisenlerBosalt before GetUpdate runs; for a new row
        /// they are supplied in the VtDorlezaId column list instead.
        /// </summary>
        public NumCsbmCL Kayit(NumCsbmCL paramCsbm, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            String sonuc = "";

            NumCsbmCL vNesneVal = new NumCsbmCL();
            vNesneVal = new NumCsbmCL();
            vNesneVal = paramCsbm;
            vNesneVal.SetDegisenler(vNesneVal.LogIslemNo = paramCsbm.LogIslemNo);
            vNesneVal.SetDegisenler(vNesneVal.LinkId = paramIstek.LinkNo);
            vNesneVal.SetDegisenler(vNesneVal.SonKayitKullaniciId = paramIstek.KullaniciId);
            vNesneVal.SetDegisenler(vNesneVal.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            // A zero TakbisMahalleId is passed to SetDegisenlerBosalt rather than written as 0.
            if (vNesneVal.TakbisMahalleId == 0)
                vNesneVal.SetDegisenlerBosalt("TAKBISMAHALLEID");
            
            vNesneVal.SetDegisenler(vNesneVal.LinkId = paramIstek.LinkNo);
       
            vNesneVal.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            vNesneVal.SetDegisenlerBosalt("ILKKAYITTARIHI");
            vNesneVal.KayitEdildimi = false;
            // A new row is one with KayitVarmi false and Id 0. VtDorlezaId is called with
            // IdArttirKeyArttir and KPSKODU as the key column, and TANITIMSEKLI is set to 2. Its
            // PkValue becomes Id and its UiValue becomes KpsKodu, so the update that follows
            // targets the created row.
            if (!paramCsbm.KayitVarmi && ObjeDonustur.KentLong(paramCsbm.Id) == 0)
            {
                KentIdReturn vRes = new KentIdReturn();
                vRes = VtIslem.VtDorlezaId("NUMCSBM", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir, new List<KentColumn>() { new KentColumn() { ColAd = "KPSKODU", ColValue = vNesneVal.KpsKodu } }, new List<KentColumn> { new KentColumn() { ColAd = "NUMMAHALLEID", ColValue = vNesneVal.NumMahalleid }, new KentColumn() { ColAd = "TANITIMSEKLI", ColValue = 2 }, new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }, new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }, new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramCsbm.LogIslemNo } });
                vNesneVal.SetDegisenler(vNesneVal.Id = vRes.PkValue);
                vNesneVal.SetDegisenler(vNesneVal.KpsKodu = ObjeDonustur.KentLong(vRes.UiValue));
            }

            // Runs for both new and existing rows. For a new row it writes the remaining changed
            // fields after the VtDorlezaId step.
            sonuc = vNesneVal.GetUpdate();
            VtIslem.ExecuteNonQuery(sonuc);


           
            // Reached only when ExecuteNonQuery returns normally. If it throws, the exception
            // propagates and KayitEdildimi stays false.
            vNesneVal.KayitEdildimi = true;
            return vNesneVal;

        }


        /// <summary>
        /// Sets kpsIslemTur to 1 before anything else, so the OkuKey and OkuId lookup below fills
        /// only Id and KayitVarmi. An existing row is found by KpsKodu, and only its Id is used.
        /// When KpsKodu is 0 or has no match, Id becomes 0.
        /// </summary>
        public NumCsbmCL KpsKayit(NumCsbmCL paramIlce, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            kpsIslemTur = 1;
            NumCsbmCL vNesneVal = new NumCsbmCL();
            string sonuc = "";
            long kodDeger = 0;
            if (paramIlce.KpsKodu > 0)
                kodDeger = OkuKey(paramIlce.KpsKodu).Id;
            vNesneVal = paramIlce;
            vNesneVal.SetDegisenler(vNesneVal.Id = kodDeger);
            vNesneVal.SetDegisenler(vNesneVal.LogIslemNo = paramIlce.LogIslemNo);
           
            vNesneVal.SetDegisenler(vNesneVal.LinkId = paramIstek.LinkNo);
            vNesneVal.SetDegisenler(vNesneVal.SonKayitKullaniciId = paramIstek.KullaniciId);
            vNesneVal.SetDegisenler(vNesneVal.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            vNesneVal.SetDegisenler(vNesneVal.LinkId = paramIstek.LinkNo);
       
          
            vNesneVal.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            vNesneVal.SetDegisenlerBosalt("ILKKAYITTARIHI");
            vNesneVal.KayitEdildimi = false;
            // vNesneVal is the caller's object at this point, so KayitVarmi is the flag the caller
            // passed in.
            if (!vNesneVal.KayitVarmi && ObjeDonustur.KentLong(vNesneVal.Id) == 0)
            {
                KentIdReturn vRes = new KentIdReturn();
                // Unlike Kayit, no key list is passed and the identifier mode is
                // default(KentIdIslemTuru). KPSKODU is stored as given rather than generated, and
                // TANITIMSEKLI is set to 1. Only PkValue is copied back.
                vRes = VtIslem.VtDorlezaId("NUMCSBM", new KentColumn() { ColAd = "ID", ColValue = 0 }, default(KentIdIslemTuru), null, new List<KentColumn> { new KentColumn() { ColAd = "KPSKODU", ColValue = vNesneVal.KpsKodu }, new KentColumn() { ColAd = "NUMMAHALLEID", ColValue = vNesneVal.NumMahalleid }, new KentColumn() { ColAd = "TANITIMSEKLI", ColValue = 1 }, new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }, new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }, new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramIlce.LogIslemNo } });
                vNesneVal.SetDegisenler(vNesneVal.Id = vRes.PkValue);

            }

            sonuc = vNesneVal.GetUpdate();
            VtIslem.ExecuteNonQuery(sonuc);



            vNesneVal.KayitEdildimi = true;
            return vNesneVal;

        }


        /// <summary>
        /// Works only when Id is positive; otherwise it returns an empty object with IptalEdildimi
        /// false. The current row is read first, so a failed step returns that row with
        /// SonucAciklama set to the Oracle message.
        /// </summary>
        public NumCsbmCL Iptal(NumCsbmCL paramIlce, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            String sonuc = "";
            NumCsbmCL vNesneVal = new NumCsbmCL();

            if (ObjeDonustur.KentLong(paramIlce.Id) > 0)
            {
                vNesneVal = OkuId(paramIlce.Id);

               
                // The audit update and the delete are done in one TransactionScope. Complete is
                // reached only when both succeed, so work enlisted in the scope is not committed
                // after a failure. Only OracleException is caught; other exceptions leave the
                // method.
                using (TransactionScope ts = new TransactionScope())
                {
                    try
                    {
                        // The WHERE text is concatenated into the format string before
                        // string.Format fills {0} to {2} with LogIslemNo, KullaniciId and
                        // SistemTarih.
                        sonuc = string.Format(@"UPDATE NUMCSBM
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIlce.Id), SqlVtIslem.SqlKolonEkle(paramIlce.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                        VtIslem.ExecuteNonQuery(sonuc);
                    }
                    catch (OracleException e)
                    {
                        vNesneVal.SonucAciklama = e.Message;
                        // Returns early without calling Complete, so nothing done inside the scope
                        // is committed.
                        ts.Dispose();
                        return vNesneVal;
                    }
                    try
                    {
                        sonuc = "Delete FROM NUMCSBM WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramIlce.Id);
                        VtIslem.ExecuteNonQuery(sonuc);
                    }
                    catch (OracleException e)
                    {
                        vNesneVal.SonucAciklama = e.Message;
                        ts.Dispose();
                        return vNesneVal;
                    }
                    ts.Complete();
                }
                // On success a new empty object flagged IptalEdildimi is returned instead of the
                // row that was read.
                vNesneVal = new NumCsbmCL();
                vNesneVal.IptalEdildimi = true;

            }
            return vNesneVal;

        }




        /// <summary>
        /// Moves through rows in KPSKODU order: KAYITILK and KAYITSON give the smallest and largest
        /// positive codes, and KAYITONCEKI and KAYITSONRAKI give the nearest code below or above
        /// paramKodu. E.g. with codes 100, 120 and 150 and paramKodu 120, KAYITONCEKI gives 100.
        /// Only KpsKodu is filled; callers can load the full row with OkuKey.
        /// </summary>
        public NumCsbmCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            NumCsbmCL vNesneVal = new NumCsbmCL();
            String strSql = "";
            if (paramIslemTuru == "KAYITILK")
                strSql = "Select MIN(KPSKODU) AS KPSKODU FROM NUMCSBM WHERE ID > 0 AND KPSKODU > 0 ";

            if (paramIslemTuru == "KAYITONCEKI")
                strSql = "Select MAX(KPSKODU) AS KPSKODU FROM NUMCSBM WHERE ID > 0 AND KPSKODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSONRAKI")
                strSql = "Select MIN(KPSKODU) AS KPSKODU FROM NUMCSBM WHERE ID > 0 AND KPSKODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSON")
                strSql = "Select MAX(KPSKODU) AS KPSKODU FROM NUMCSBM WHERE ID > 0 AND KPSKODU > 0 ";



            DataTable dtBilgi = VtIslem.ExecuteReader(strSql);
            if (dtBilgi.Rows.Count > 0)
            {
                vNesneVal.KpsKodu = ObjeDonustur.KentLong(dtBilgi.Rows[0]["KPSKODU"]);

                // When no code lies in the requested direction, KpsKodu is not positive and
                // KayitVarmi stays false.
                if (vNesneVal.KpsKodu > 0)
                    vNesneVal.KayitVarmi = true;

            }
            return vNesneVal;
        }




    }
}
