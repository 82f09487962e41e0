/*
 * Reads, lists, saves, deletes and steps through rows of the SBTBIRIM table by building SQL text
 * and running it through VtIslem. Each query filters on ID > 0 and KODU > 0. The multi-row readers
 * (OkuKey, Liste) first find IDs and then call OkuId for each, so the column-to-object mapping
 * lives in one place. Kayit and Iptal take the caller's request (ServisIstek) to stamp the user,
 * date and link on the row. TablodaKakitVarmi seeds the table through VeriAktar when no row passes
 * that filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using CIstek = BelmeRo.Lib.CIstek;
using System.Transactions;
using BelmeRo.WS.CIslem;
using Kent.Common;
using Oracle.DataAccess.Client;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.WS.CIslem
{
   public class SbtBirimCI
   {
      /// <summary>
      /// Returns the rows as a DataTable named SBTBIRIM, ordered by KODU, with a GRUPADI column
      /// added by DECODE from GRUBU (values 1 to 6 get a label, any other value gets null). Only
      /// the Adina search type narrows the result; every other type returns all rows.
      /// </summary>
      public DataTable BirimDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
      {
         int islemTuru = 0;
         long kod = 0;
         string adi = "";

         islemTuru = paramAramaTuru;
         kod = paramKodu;
         adi = paramAdi;
         int adeLen = 0;

         string cmd = " SELECT A.*,DECODE(A.GRUBU,1,'Belediye Başkanı',2,'Genel Sekreter',3,'Genel Sekreter Yrd',4,'Başkan Yrd',5,'Daire',6,'Birim') AS GRUPADI FROM SBTBIRIM  A WHERE ID>0 AND KODU>0 ";

         if (islemTuru == CDefteri.AramaTuru.Adina)
         {
            // Prefix match on the upper-cased input: for "dai" the condition is SubStr(ADI, 0, 3)
            // LIKE 'DAI%' (Oracle treats start position 0 as 1). An empty name adds no condition.
            if (adi.Length >0)
            {
                adeLen = adi.Length;
               cmd = cmd + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(adeLen) + ") LIKE " + SqlVtIslem.SqlKolonEkle(adi.ToString().ToUpper() + "%") + " ";
            }
         }
         cmd = cmd + "ORDER BY KODU";

         DataTable DT = VtIslem.ExecuteReader(cmd);
         DT.TableName = "SBTBIRIM";
         return DT;
      }
   
      /// <summary>
      /// Verilen id numarasina birimnin bilgilerini okur.
      /// </summary>
      public SbtBirimCL OkuId(long id)
      {
         // When no row matches, this default object is returned unchanged, so callers test
         // KayitVarmi rather than null.
         SbtBirimCL Item = new SbtBirimCL();
         string cmd = "Select * FROM SBTBIRIM WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
         DataTable DT = VtIslem.ExecuteReader(cmd);
         if (DT.Rows.Count > 0)
         {
            Item.KayitVarmi = true;
            // Each value is assigned and then passed to SetDegisenler, and Log is taken from
            // GetLog after all fields are set. Adding a column means adding both the assignment
            // and its SetDegisenler call here.
            Item.SetDegisenler(Item.Id = ObjeDonustur.KentLong(DT.Rows[0]["ID"]));
            Item.SetDegisenler(Item.Kodu = ObjeDonustur.KentLong(DT.Rows[0]["KODU"]));
            Item.SetDegisenler(Item.Adi = ObjeDonustur.KentString(DT.Rows[0]["ADI"]));
            Item.SetDegisenler(Item.Grubu = ObjeDonustur.KentInt(DT.Rows[0]["GRUBU"]));
            Item.SetDegisenler(Item.HaberlesmeNo = ObjeDonustur.KentString(DT.Rows[0]["HABERLESMENO"]));
            Item.SetDegisenler(Item.LogIslemNo = ObjeDonustur.KentString(DT.Rows[0]["LOGISLEMNO"]));
            Item.SetDegisenler(Item.IlkKayitKullaniciId = ObjeDonustur.KentLong(DT.Rows[0]["ILKKAYITKULLANICIID"]));
            Item.SetDegisenler(Item.SonKayitKullaniciId = ObjeDonustur.KentLong(DT.Rows[0]["SONKAYITKULLANICIID"]));
            Item.SetDegisenler(Item.IlkKayitTarihi = ObjeDonustur.KentDate(DT.Rows[0]["ILKKAYITTARIHI"]));
            Item.SetDegisenler(Item.SonKayitTarihi = ObjeDonustur.KentDate(DT.Rows[0]["SONKAYITTARIHI"]));
            Item.SetDegisenler(Item.LinkId = ObjeDonustur.KentLong(DT.Rows[0]["LINKID"]));
            Item.Log = Item.GetLog();
         }

         return Item;
      }

    

      /// <summary>
      /// Verilen kodu numarasina gore birimi okur.
      /// </summary>
      public SbtBirimCL OkuKey(long kodu)
      {
         SbtBirimCL Item = new SbtBirimCL();
         string cmd = "Select * FROM SBTBIRIM WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
         DataTable DT = VtIslem.ExecuteReader(cmd);
         if (DT.Rows.Count > 0)
         {
            // Only the ID is read from this row; the full object comes from OkuId, so the lookup
            // costs two queries.
            Item = OkuId(ObjeDonustur.KentLong(DT.Rows[0]["ID"]));
         }

         return Item;
      }


      /// <summary>
      /// Son kod numarasini okur.
      /// </summary>
      public long OkuSonKod()
      {
         SbtBirimCL Item = new SbtBirimCL();
         long grupKodu = 0;
         // Next free code is the highest KODU plus one: an empty table gives 0 + 1 = 1, a highest
         // code of 22 gives 23.
         string cmd = "Select NVL(MAX(KODU),0)+1 AS SONKODU FROM SBTBIRIM WHERE ID > 0 AND KODU > 0";
         grupKodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(cmd));

         return grupKodu;
      }

      /// <summary>
      /// Tabloda kayit varmi kontrol eder
      /// </summary>
      public long TablodaKakitVarmi()
      {
         long grupKodu = 0;
         // The returned count is the value read before any seeding, so a call that triggers
         // VeriAktar still returns 0.
         string cmd = "Select COUNT(*) AS SONKODU FROM SBTBIRIM WHERE ID > 0 AND KODU > 0";
         grupKodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(cmd));
         if (grupKodu == 0)
         {
            VeriAktar();
         }

         return grupKodu;
      }
      public void VeriAktar()
      {
         // One INSERT ALL statement adds SBTBIRIM rows with IDs and codes 1 to 22, one
         // SBTBIRIMSEMA row with ID 1 and one SBTBIRIMYONETIM row that places unit 1 under scheme
         // 1 with PARENTID 0. The fixed IDs match those later compared by ID.
         string cmd = "INSERT ALL\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (1,1 ,'BELEDİYE BAŞKANI',1)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (2,2 ,'GENEL SEKRETER',2)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (3,3 ,'GENEL SEKRETER YRD',3)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (4,4 ,'GENEL SEKRETER YRD',3)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (5,5 ,'GENEL SEKRETER YRD',3)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (6,6 ,'GENEL SEKRETER YRD',3)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (7,7 ,'GENEL SEKRETER YRD',3)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (8,8 ,'GENEL SEKRETER YRD',3)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (9,9 ,'GENEL SEKRETER YRD',3)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (10,10 ,'GENEL SEKRETER YRD',3)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (11,11 ,'GENEL SEKRETER YRD',3)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (12,12 ,'GENEL SEKRETER YRD',3)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (13,13 ,'BELEDİYE BAŞKAN YRD',4)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (14,14 ,'BELEDİYE BAŞKAN YRD',4)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (15,15 ,'BELEDİYE BAŞKAN YRD',4)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (16,16 ,'BELEDİYE BAŞKAN YRD',4)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (17,17 ,'BELEDİYE BAŞKAN YRD',4)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (18,18 ,'BELEDİYE BAŞKAN YRD',4)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (19,19 ,'BELEDİYE BAŞKAN YRD',4)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (20,20 ,'BELEDİYE BAŞKAN YRD',4)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (21,21 ,'BELEDİYE BAŞKAN YRD',4)\r\n            INTO SBTBIRIM (ID, KODU, ADI,GRUBU)\r\n            VALUES (22,22 ,'BELEDİYE BAŞKAN YRD',4)\r\n            INTO SBTBIRIMSEMA (ID, KODU, ADI,TARIHI,AKTIF,MECLISKARARTARIHI,MECLISKARARNO)\r\n            VALUES (1,1 ,'1 NOLU ŞEMA',SYSDATE,1,SYSDATE,1)\r\n            INTO SBTBIRIMYONETIM (ID,SBTBIRIMSEMAID,SBTBIRIMID,PARENTID)\r\n            VALUES (1,1,1,0)\r\n            SELECT 1 FROM DUAL";

         VtIslem.ExecuteNonQuery(cmd);
      }

     
      /// <summary>
      /// Birim yeni ise kaydini olusturur, ardindan bilgilerini gunceller.
      /// </summary>
      public SbtBirimCL Kayit(SbtBirimCL paramBirim, ServisIstek paramIstek)
      {
         string cmd = "";

         SbtBirimCL Birim = new SbtBirimCL();
         Birim = new SbtBirimCL();
         // Birim refers to the caller's object, so the changes below also show on paramBirim, and
         // that same object is returned.
         Birim = paramBirim;
         Birim.SetDegisenler(Birim.LogIslemNo = paramBirim.LogIslemNo);
         Birim.SetDegisenler(Birim.LinkId = paramIstek.LinkNo);
         Birim.SetDegisenler(Birim.SonKayitKullaniciId = paramIstek.KullaniciId);
         Birim.SetDegisenler(Birim.SonKayitTarihi = paramIstek.SistemTarih);

         // The first-save user and date are removed from the change set, so the update built by
         // GetUpdate leaves them as stored. For a new row, VtDorlezaId sets them below.
         Birim.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
         Birim.SetDegisenlerBosalt("ILKKAYITTARIHI");

         Birim.KayitEdildimi = false;
         // A row counts as new only when it was not read from the database and has no ID. In that
         // case VtDorlezaId creates it with a new ID and code (IdArttirKeyArttir), using the given
         // KODU and the first- and last-save audit columns. The generated ID and code are copied
         // back before the update runs.
         if (!Birim.KayitVarmi && ObjeDonustur.KentLong(Birim.Id) == 0)
         {
            KentIdReturn kidR = new KentIdReturn();
            kidR = VtIslem.VtDorlezaId("SBTBIRIM", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir, new List<KentColumn>() { new KentColumn() { ColAd = "KODU", ColValue = Birim.Kodu } }, new List<KentColumn>() { new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
            new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }, new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }, new KentColumn() { ColAd = "LOGISLEMNO", ColValue = Birim.LogIslemNo } });
            Birim.SetDegisenler(Birim.Id = kidR.PkValue);
            Birim.SetDegisenler(Birim.Kodu = ObjeDonustur.KentLong(kidR.UiValue));
         }

         // Runs for new and existing rows alike, writing the fields recorded through
         // SetDegisenler.
         cmd = Birim.GetUpdate();
         VtIslem.ExecuteNonQuery(cmd);

         return Birim;
      }

      /// <summary>
      /// Birim iptal eder.
      /// </summary>
      public SbtBirimCL Iptal(SbtBirimCL paramBirim, ServisIstek paramIstek)
      {
         string cmd = "";
         SbtBirimCL Birim = new SbtBirimCL();
         // With no positive ID nothing is deleted, and an empty object with IptalEdildimi left
         // unset is returned.
         if (ObjeDonustur.KentLong(paramBirim.Id) > 0)
         {
            // The current row is read first so that, on failure, the caller gets it back with
            // SonucAciklama set.
            Birim = OkuId(paramBirim.Id);

            using (TransactionScope islemsel = new TransactionScope())
            {
               try
               {
                  // The audit columns are written before the delete, inside the same
                  // TransactionScope. Disposing the scope without Complete rolls back this update
                  // if either statement throws an OracleException.
                  cmd = string.Format(@"UPDATE SBTBIRIM
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramBirim.Id), SqlVtIslem.SqlKolonEkle(paramBirim.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                  VtIslem.ExecuteNonQuery(cmd);
               }
               catch (OracleException T)
               {
                  Birim.SonucAciklama = T.Message;
                  islemsel.Dispose();
                  return Birim;
               }

               try
               {
                  cmd = "Delete FROM SBTBIRIM WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramBirim.Id);
                  VtIslem.ExecuteNonQuery(cmd);
               }
               catch (OracleException T)
               {
                  islemsel.Dispose();
                  // The message is looked up from the Oracle error number, with a fixed fallback
                  // text when GetHata returns null.
                  Birim.SonucAciklama = KentHata.GetHata(T.Number) ?? "İptal edilemiyor";
                  return Birim;
               }

               islemsel.Complete();
            }
            // On success a fresh object is returned, carrying only IptalEdildimi = true.
            Birim = new SbtBirimCL();
            Birim.IptalEdildimi = true;
         }

         return Birim;
      }

      /// <summary>
      /// Birim kaydında ilk ,son öncekini ve sonraki kodu konumlandirir.
      /// </summary>
      public SbtBirimCL KayitKonumlan(string paramIslemTuru, long paramKodu)
      {
         SbtBirimCL Birim = new SbtBirimCL();
         string cmd = "";

         // Each navigation type picks one aggregate query. First and last take the MIN or MAX code
         // overall. Previous takes the largest code below paramKodu, and next takes the smallest
         // code above it. For codes 3, 5 and 9 with paramKodu 5, previous gives 3 and next gives
         // 9.
         if (paramIslemTuru == CIstek.CDefteri.KayitKonumlanTipi.KayitIlk) cmd = "Select MIN(KODU) AS KODU FROM SBTBIRIM WHERE ID > 0 AND KODU > 0 ";
         if (paramIslemTuru == CIstek.CDefteri.KayitKonumlanTipi.KayitOnceki) cmd = "Select MAX(KODU) AS KODU FROM SBTBIRIM WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
         if (paramIslemTuru == CIstek.CDefteri.KayitKonumlanTipi.KayitSonraki) cmd = "Select MIN(KODU) AS KODU FROM SBTBIRIM WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
         if (paramIslemTuru == CIstek.CDefteri.KayitKonumlanTipi.KayitSon) cmd = "Select MAX(KODU) AS KODU FROM SBTBIRIM WHERE ID > 0 AND KODU > 0 ";

         DataTable DT = VtIslem.ExecuteReader(cmd);
         if (DT.Rows.Count > 0)
         {
            Birim.Kodu = ObjeDonustur.KentLong(DT.Rows[0]["KODU"]);
            // An aggregate over no rows still returns one row, so KayitVarmi, not the row count,
            // tells whether a neighbouring code exists. Only KODU is filled in; callers load the
            // rest with OkuKey.
            if (Birim.Kodu > 0) Birim.KayitVarmi = true;
         }

         return Birim;
      }

      /// <summary>
      /// Birim listesi doldurur.
      /// </summary>
      public List<SbtBirimCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
      {
         List<SbtBirimCL> BirimList = new List<SbtBirimCL>();
         SbtBirimCL Birim = new SbtBirimCL();
         int islemTuru = 0;
         long kod = 0;
         string adi = "";

         islemTuru = paramAramaTuru;
         kod = paramKodu;
         adi = paramAdi;
         int adeLen = 0;

         string cmd = "Select ID FROM SBTBIRIM WHERE ID > 0 AND KODU > 0 ";

         // Code search returns codes from kod upward. When kod is 0 or less, it returns all rows
         // ordered by KODU.
         if (islemTuru == CIstek.CDefteri.AramaTuru.Kodu)
         {
            if (kod > 0) cmd = cmd + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(kod);
            cmd = cmd + " ORDER BY KODU";

         }
         if (islemTuru == CIstek.CDefteri.AramaTuru.Adina)
         {
            if (adi.Length >0)
            {
                adeLen = adi.Length;
               // Unlike BirimDoldur, the prefix here is compared with = and is not upper-cased, so
               // the case must match the stored name.
               cmd = cmd + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(adeLen) + ") = " + SqlVtIslem.SqlKolonEkle(adi);
            }
            cmd = cmd + " ORDER BY ADI";
         }

         if (islemTuru == CIstek.CDefteri.AramaTuru.Icinde)
         {
            if (adi.Length >0)
            {
               // Icinde wraps the text as %text% to match it anywhere in ADI. A search type other
               // than the three handled here leaves the query without an ORDER BY.
               adi = "%" + adi + "%";
               cmd = cmd + " AND ADI LIKE " + SqlVtIslem.SqlKolonEkle(adi);
            }
            cmd = cmd + " ORDER BY ADI";
         }

         DataTable DT = VtIslem.ExecuteReader(cmd);

         if (DT.Rows.Count > 0)
         {
            for (int i = 0; i < DT.Rows.Count; i++)
            {
               Birim = new SbtBirimCL();
               // Each ID costs a separate OkuId query, so a list of n units runs n + 1 queries.
               Birim = OkuId(ObjeDonustur.KentLong(DT.Rows[i]["ID"]));
               BirimList.Add(Birim);
            }
         }

         return BirimList;
      }

   }
}
