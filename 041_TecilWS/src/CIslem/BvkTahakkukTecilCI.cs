/*
 * Reads and writes deferral (tecil) records kept in three Oracle tables: a header row per
 * deferral, detail rows that point at accrual details, and installment detail rows. Most readers
 * build a SQL string, run it through VtIslem and copy the columns into a CL object, setting
 * KayitVarmi when a row was found. Both save methods validate their input first and return an
 * error text at the first failed check. New rows get their ID from VtIslem.VtDorlezaId, which
 * inserts the key and audit columns; the remaining fields are then written with the SQL that the
 * object's GetUpdate builds. A header must be saved before its details, because
 * TahakkukTecilDetayKayit reads the header back by id and fails without it.
 */
using System;
using System.Data;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Kent.Common;
using Tecil.Lib.CLib;
using System.Collections.Generic;
using System.Transactions;
using KT = Kent.Common.ObjeDonustur;
using Vi = BelmeRo.Lib.Vt.SqlVtIslem;

namespace Tecil.WS.CIslem
{
    /// <summary>
    /// Has no instance fields; every method works only through its parameters and the VtIslem
    /// helper, so creating an instance per call carries no state between calls.
    /// </summary>
    public class BvkTahakkukTecilCI
    {
        #region Tecil Tahakkuk Baslik Bilgileri

        /// <summary>
        /// Loads one header by primary key. The query also requires ID &gt; 0, so an id of zero or
        /// below never matches and an empty object with KayitVarmi false comes back. If the query
        /// returned several rows, the loop would leave the last row's values in place.
        /// </summary>
        public BvkTahakkukTecilBaslikCL TahakkukTecilBaslikOkuId(long id)
        {
            BvkTahakkukTecilBaslikCL Deger = new BvkTahakkukTecilBaslikCL();
            string Sql = "Select * FROM BVKTAHAKKUKTECILBASLIK WHERE ID > 0 AND ID = " + Vi.SqlKolonEkle(id);
            DataTable DR = null;
            DR = VtIslem.ExecuteReader(Sql);
            if (DR.Rows.Count > 0)
            {
                for (int i = 0; i < DR.Rows.Count; i++)
                {
                    // KayitVarmi is set only inside the loop, and TahakkukTecilDetayKayit relies
                    // on it to tell whether a header exists.
                    Deger.KayitVarmi = true;
                    Deger.SetDegisenler(Deger.Id = KT.KentDbLong(DR.Rows[i]["ID"]));                        
					Deger.SetDegisenler(Deger.TecilTipi = KT.KentDbInt(DR.Rows[i]["TECILTIPI"]));                        
					Deger.SetDegisenler(Deger.SicilId = KT.KentDbLong(DR.Rows[i]["BVKSICILID"]));                        
					Deger.SetDegisenler(Deger.IslemNo = KT.KentDbLong(DR.Rows[i]["ISLEMNO"]));                        
					Deger.SetDegisenler(Deger.BolumTipi = KT.KentDbInt(DR.Rows[i]["BOLUMTIPI"]));                        
					Deger.SetDegisenler(Deger.BasvuruTarihi = KT.KentDbDate(DR.Rows[i]["BASVURUTARIHI"]));                        
					Deger.SetDegisenler(Deger.IslemTarihi = KT.KentDbDate(DR.Rows[i]["ISLEMTARIHI"]));                        
					Deger.SetDegisenler(Deger.VtTarihi = KT.KentDbDate(DR.Rows[i]["VTTARIHI"]));                        
					Deger.SetDegisenler(Deger.Aciklama = KT.KentDbString(DR.Rows[i]["ACIKLAMA"]));                        
					Deger.SetDegisenler(Deger.TaksitSayisi = KT.KentDbInt(DR.Rows[i]["TAKSITSAYISI"]));                        
					Deger.SetDegisenler(Deger.IlkOdemeTarihi = KT.KentDbDate(DR.Rows[i]["ILKODEMETARIHI"]));                        
					Deger.SetDegisenler(Deger.TaksitAyAraligi = KT.KentDbInt(DR.Rows[i]["TAKSITAYARALIGI"]));                        
					Deger.SetDegisenler(Deger.Toplam = KT.KentDbDecimal(DR.Rows[i]["TOPLAM"]));                        
					Deger.SetDegisenler(Deger.Pesinat = KT.KentDbDecimal(DR.Rows[i]["PESINAT"]));                        
					Deger.SetDegisenler(Deger.KatSayi = KT.KentDbDecimal(DR.Rows[i]["KATSAYI"]));                        
					Deger.SetDegisenler(Deger.TaksitlendirilecekToplam = KT.KentDbDecimal(DR.Rows[i]["TAKSITLENDIRILECEKTOPLAM"]));                        
					Deger.SetDegisenler(Deger.BeyanId = KT.KentDbLong(DR.Rows[i]["BVKBEYANID"]));                        
					Deger.SetDegisenler(Deger.Emobbasvuru7256Id = KT.KentDbLong(DR.Rows[i]["Emobbasvuru7256Id"]));                        
					Deger.SetDegisenler(Deger.PesinOdemeyeCevrildi = KT.KentDbInt(DR.Rows[i]["PESINODEMEYECEVRILDI"]));                        
					Deger.SetDegisenler(Deger.BasvuruIptal = KT.KentDbInt(DR.Rows[i]["BASVURUIPTAL"]));                        
					Deger.SetDegisenler(Deger.BasvuruIptalTarihi = KT.KentDbDate(DR.Rows[i]["BASVURUIPTALTARIHI"]));                        
					Deger.SetDegisenler(Deger.Madde3Mu = KT.KentDbInt(DR.Rows[i]["MADDE3MU"]));                        
					Deger.SetDegisenler(Deger.LogIslemNo = KT.KentDbString(DR.Rows[i]["LOGISLEMNO"]));                        
					Deger.SetDegisenler(Deger.IlkKayitKullaniciId = KT.KentDbLong(DR.Rows[i]["ILKKAYITKULLANICIID"]));                        
					Deger.SetDegisenler(Deger.SonKayitKullaniciId = KT.KentDbLong(DR.Rows[i]["SONKAYITKULLANICIID"]));                        
					Deger.SetDegisenler(Deger.IlkKayitTarihi = KT.KentDbDate(DR.Rows[i]["ILKKAYITTARIHI"]));                        
					Deger.SetDegisenler(Deger.SonKayitTarihi = KT.KentDbDate(DR.Rows[i]["SONKAYITTARIHI"]));                        
					Deger.SetDegisenler(Deger.LinkId = KT.KentDbLong(DR.Rows[i]["LINKID"]));                        
				}
            }                      
                      
            return Deger;
        }
        /// <summary>
        /// Finds a header by its key columns TECILTIPI, BVKSICILID and ISLEMNO, fetching only the
        /// ID and then loading the full row through TahakkukTecilBaslikOkuId. With no match, the
        /// returned object is empty and KayitVarmi is false. Each matched ID costs a second query,
        /// and with several matches the last one wins.
        /// </summary>
        public BvkTahakkukTecilBaslikCL TahakkukTecilBaslikOkuKey(int tecilTipi, long sicilId, long islemNo)
        {
            BvkTahakkukTecilBaslikCL Deger = new BvkTahakkukTecilBaslikCL();
            string Sql = "Select ID FROM BVKTAHAKKUKTECILBASLIK WHERE ID > 0 " + " AND TECILTIPI = " + Vi.SqlKolonEkle(tecilTipi) + " AND BVKSICILID = " + Vi.SqlKolonEkle(sicilId) + " AND ISLEMNO = " + Vi.SqlKolonEkle(islemNo);
            DataTable DR = null;
            DR = VtIslem.ExecuteReader(Sql);
            if (DR.Rows.Count > 0)
            {
                for (int i = 0; i < DR.Rows.Count; i++)
                {
                    Deger = TahakkukTecilBaslikOkuId(KT.KentLong(DR.Rows[i]["ID"]));                                                               
                }
            }
            return Deger;
        }
        /// <summary>
        /// Returns the highest ISLEMNO for one deferral type and registry id; for example, rows
        /// with ISLEMNO 1, 2 and 5 give 5. MAX returns a single row with a null NOSU even when
        /// nothing matches, so the result for an empty set depends on how KT.KentLong converts
        /// DBNull. The initial 0 is kept only if no row comes back at all.
        /// </summary>
        public long TahakkukTecilSonIslemNo(int tecilTipi, long sicilId)
        {
            long islemNo = 0;
            string Sql = "Select MAX(ISLEMNO) AS NOSU FROM BVKTAHAKKUKTECILBASLIK WHERE ID > 0 " + " AND TECILTIPI = " + Vi.SqlKolonEkle(tecilTipi) + " AND BVKSICILID = " + Vi.SqlKolonEkle(sicilId);
            DataTable DR = null;
            DR = VtIslem.ExecuteReader(Sql);
            if (DR.Rows.Count > 0)
            {
                for (int i = 0; i < DR.Rows.Count; i++)
                {
                    islemNo = KT.KentLong(DR.Rows[i]["NOSU"]);
                }
            }
            return islemNo;
        }
        /// <summary>
        /// Validates and saves a header. It returns either a new object with only SonucAciklama
        /// filled, after a failed check, or the saved record with KayitEdildimi true. The checks
        /// run in this order: deferral type, registry, declaration, application date, total,
        /// installment total. The first failure returns, and nothing is written. The registry and
        /// declaration checks each call BireyKurum services, so an unknown SicilId or BeyanId stops
        /// the save.
        /// </summary>
        public BvkTahakkukTecilBaslikCL TahakkukTecilBaslikKayit(BvkTahakkukTecilBaslikCL pIslem, ServisIstek pIstek)
        {
            BvkTahakkukTecilBaslikCL DonenDeger = new BvkTahakkukTecilBaslikCL();
            // Accepts only TecilTipi values 1 through 10; for example, 0 or 11 returns the
            // "tanımlı değil" message. Each comparison first passes the value through KentInt.
            if (KT.KentInt(pIslem.TecilTipi) != 1 && KT.KentInt(pIslem.TecilTipi) != 2 && KT.KentInt(pIslem.TecilTipi) != 3 && KT.KentInt(pIslem.TecilTipi) != 4 && KT.KentInt(pIslem.TecilTipi) != 5 && KT.KentInt(pIslem.TecilTipi) != 6 && KT.KentInt(pIslem.TecilTipi) != 7 && KT.KentInt(pIslem.TecilTipi) != 8 && KT.KentInt(pIslem.TecilTipi) != 9 && KT.KentInt(pIslem.TecilTipi) != 10)
            {
                DonenDeger.SonucAciklama = "Teciltipi (1/2/3/4/5/6/7/8/9/10) tanımlı değil(BvkTahakkukTecilCI_TahakkukTecilBaslikKayit)";
                return DonenDeger;
            }
            BireyKurum.Lib.CLib.BvkSicilCL bvk = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(pIslem.SicilId);
            if (!bvk.KayitVarmi)
            {
                DonenDeger.SonucAciklama = "Sicil kodu tanımlı değil(BvkTahakkukTecilCI_TahakkukTecilBaslikKayit)";
                return DonenDeger;
            }
            BireyKurum.Lib.CLib.BvkBeyanCL beyan = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(pIslem.BeyanId);
            if (!beyan.KayitVarmi)
            {
                DonenDeger.SonucAciklama = "Beyan tanımlı değil(BvkTahakkukTecilCI_TahakkukTecilBaslikKayit)";
                return DonenDeger;
            }
            if (!KT.KentIsDate(pIslem.BasvuruTarihi))
            {
                DonenDeger.SonucAciklama = "Başvuru tarihi tanımlı değil(BvkTahakkukTecilCI_TahakkukTecilBaslikKayit)";
                return DonenDeger;
            }
            // Both amounts must be strictly positive; a zero or negative Toplam or
            // TaksitlendirilecekToplam stops the save here.
            if (KT.KentDecimal(pIslem.Toplam) <= 0)
            {
                DonenDeger.SonucAciklama = "Toplam değeri sıfır(BvkTahakkukTecilCI_TahakkukTecilBaslikKayit)";
                return DonenDeger;
            }
            if (KT.KentDecimal(pIslem.TaksitlendirilecekToplam) <= 0)
            {
                DonenDeger.SonucAciklama = "Taksitlendirilecek toplam değeri sıfır(BvkTahakkukTecilCI_TahakkukTecilBaslikKayit)";
                return DonenDeger;
            }
            string RetSql = "";
            // An Id above zero means an existing row is updated. An Id below zero also counts as
            // new here, but it fails the Id == 0 test below, so it goes straight to the update
            // with no insert.
            bool YeniKayit = (pIslem.Id > 0 ? false : true);
            DonenDeger = pIslem;
            // Audit fields come from the request: LinkId from LinkNo, the last-change user, and
            // both SonKayitTarihi and VtTarihi from the same SistemTarih. The two dates are
            // therefore equal on every save.
            DonenDeger.SetDegisenler(DonenDeger.LogIslemNo = pIslem.LogIslemNo);
            DonenDeger.SetDegisenler(DonenDeger.LinkId = pIstek.LinkNo);
            DonenDeger.SetDegisenler(DonenDeger.SonKayitKullaniciId = pIstek.KullaniciId);
            DonenDeger.SetDegisenler(DonenDeger.SonKayitTarihi = pIstek.SistemTarih);
            DonenDeger.SetDegisenler(DonenDeger.VtTarihi = pIstek.SistemTarih);

            // An Emobbasvuru id of zero or below is handed to SetDegisenlerBosalt by column name,
            // before GetUpdate builds the statement.
            if (!(DonenDeger.Emobbasvuru7256Id > 0)) DonenDeger.SetDegisenlerBosalt("EMOBBASVURU7256ID");
            if (!(DonenDeger.Emobbasvuru7326Id > 0)) DonenDeger.SetDegisenlerBosalt("EMOBBASVURU7326ID");

            // KayitEdildimi is set true only after ExecuteNonQuery returns, so it stays false if
            // the statement throws.
            DonenDeger.KayitEdildimi = false;
            // The first-record user and date reach the table only through the insert column list
            // below. These two calls run for new and existing records alike, before GetUpdate.
            DonenDeger.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            DonenDeger.SetDegisenlerBosalt("ILKKAYITTARIHI");

            if (YeniKayit && pIslem.Id == 0)
            {
                //----ID VER YENI EKLE---
                KentIdReturn Iadeler = new KentIdReturn();
                // IdArttirKeyArttir with the key columns TECILTIPI, BVKSICILID and ISLEMNO allocates a new
                // ID. It also returns UiValue, which replaces IslemNo below. The caller's IslemNo
                // is thus overwritten for new records.
                Iadeler = VtIslem.VtDorlezaId("BVKTAHAKKUKTECILBASLIK",
                                                 new KentColumn() { ColAd = "ID", ColValue = 0 }                                                                                                   
                                                 , KentIdIslemTuru.IdArttirKeyArttir
                                                 , new List<KentColumn>(){ new KentColumn() { ColAd = "TECILTIPI", ColValue = DonenDeger.TecilTipi }
                                                                         , new KentColumn() { ColAd = "BVKSICILID", ColValue = DonenDeger.SicilId }
                                                                         , new KentColumn() { ColAd = "ISLEMNO", ColValue = DonenDeger.IslemNo }  }
                                                 , new List<KentColumn>(){ new KentColumn() { ColAd = "ISLEMTARIHI", ColValue = DonenDeger.IslemTarihi }
                                                                         , new KentColumn() { ColAd = "BVKBEYANID", ColValue = DonenDeger.BeyanId }
                                                                         , new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId }
                                                                         , new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih }
                                                                         , new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId }
                                                                         , new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih }
                                                                         , new KentColumn() { ColAd = "LOGISLEMNO", ColValue = pIslem.LogIslemNo }}
                                               );

                // The insert wrote only the key and audit columns. The object now carries the new
                // Id and IslemNo into the GetUpdate that follows, which writes the other fields
                // such as totals and installment settings.
                DonenDeger.SetDegisenler(DonenDeger.Id = Iadeler.PkValue);
                DonenDeger.SetDegisenler(DonenDeger.IslemNo = KT.KentLong(Iadeler.UiValue));
            }

            // Runs for both new and existing records; for a new record this is the second
            // statement, after the insert.
            RetSql = DonenDeger.GetUpdate();
            VtIslem.ExecuteNonQuery(RetSql);
            DonenDeger.KayitEdildimi = true;


            return DonenDeger;
        }


        #endregion

        #region Tecil Tahakkuk Detay Bilgileri

        /// <summary>
        /// Loads one detail row by ID using the same pattern as the header reader. An id of zero or
        /// below never matches and yields an empty object with KayitVarmi false, and if several
        /// rows came back the last one would win.
        /// </summary>
        public BvkTahakkukTecilDetayCL TahakkukTecilDetayOkuId(long id)
        {
            BvkTahakkukTecilDetayCL Deger = new BvkTahakkukTecilDetayCL();
            string Sql = "Select * FROM BVKTAHAKKUKTECILDETAY WHERE ID > 0 AND ID = " + Vi.SqlKolonEkle(id);
            DataTable DR = null;
            DR = VtIslem.ExecuteReader(Sql);
            if (DR.Rows.Count > 0)
            {
                for (int i = 0; i < DR.Rows.Count; i++)
                {
                    Deger.KayitVarmi = true;
                    Deger.SetDegisenler(Deger.Id = KT.KentDbLong(DR.Rows[i]["ID"]));                        
					Deger.SetDegisenler(Deger.TahakkukTecilBaslikId = KT.KentDbLong(DR.Rows[i]["BVKTAHAKKUKTECILBASLIKID"]));                                            
					Deger.SetDegisenler(Deger.DetaySira = KT.KentDbInt(DR.Rows[i]["DETAYSIRA"]));
					Deger.SetDegisenler(Deger.TahakkukDetayId = KT.KentDbLong(DR.Rows[i]["BVKTAHAKKUKDETAYID"]));                        
					Deger.SetDegisenler(Deger.BorcTutar = KT.KentDbDecimal(DR.Rows[i]["BORCTUTAR"]));                        
					Deger.SetDegisenler(Deger.BorcKdv = KT.KentDbDecimal(DR.Rows[i]["BORCKDV"]));                        
					Deger.SetDegisenler(Deger.BorcToplam = KT.KentDbDecimal(DR.Rows[i]["BORCTOPLAM"]));                        
					Deger.SetDegisenler(Deger.BorcGecikme = KT.KentDbDecimal(DR.Rows[i]["BORCGECIKME"]));                        
					Deger.SetDegisenler(Deger.TefeUfe = KT.KentDbDecimal(DR.Rows[i]["TEFEUFE"]));                        
					Deger.SetDegisenler(Deger.TefeUfeKatsayi = KT.KentDbDecimal(DR.Rows[i]["TEFEUFEKATSAYI"]));
					Deger.SetDegisenler(Deger.Aciklama = KT.KentDbString(DR.Rows[i]["ACIKLAMA"]));
					Deger.SetDegisenler(Deger.VadeTarihi = KT.KentDbDate(DR.Rows[i]["VADETARIHI"]));                        
					Deger.SetDegisenler(Deger.TahakkukTarihi = KT.KentDbDate(DR.Rows[i]["TAHAKKUKTARIHI"]));                        
					Deger.SetDegisenler(Deger.IlkKayitKullaniciId = KT.KentDbLong(DR.Rows[i]["ILKKAYITKULLANICIID"]));                        
					Deger.SetDegisenler(Deger.SonKayitKullaniciId = KT.KentDbLong(DR.Rows[i]["SONKAYITKULLANICIID"]));                        
					Deger.SetDegisenler(Deger.IlkKayitTarihi = KT.KentDbDate(DR.Rows[i]["ILKKAYITTARIHI"]));                        
					Deger.SetDegisenler(Deger.SonKayitTarihi = KT.KentDbDate(DR.Rows[i]["SONKAYITTARIHI"]));                        
					Deger.SetDegisenler(Deger.LinkId = KT.KentDbLong(DR.Rows[i]["LINKID"]));                        
				}
            }                      
                      
            return Deger;
        }
        /// <summary>
        /// Lists detail rows filtered by islemTipi: 1 selects by header id and 2 by accrual detail
        /// id. Any other value adds no filter and returns every row with ID &gt; 0. IDs are read in
        /// ascending order on a dedicated VtBaglan connection. Each one is then loaded in full
        /// through TahakkukTecilDetayOkuId, which runs its own query per row.
        /// </summary>
        public List<BvkTahakkukTecilDetayCL> TahakkukTecilDetayList(int islemTipi, long paramId)
        {
            List<BvkTahakkukTecilDetayCL> qList = new List<BvkTahakkukTecilDetayCL>();                      
            BvkTahakkukTecilDetayCL Deger = new BvkTahakkukTecilDetayCL();

            VtBaglan vt = new VtBaglan();
            vt.Open();

            string strSql = "Select ID FROM BVKTAHAKKUKTECILDETAY WHERE ID > 0 ";
            //1 : BvkTahakkukTecilBaslikId
            if (islemTipi == 1)
            {
                strSql = strSql + " AND BVKTAHAKKUKTECILBASLIKID = " + Vi.SqlKolonEkle(paramId);
            }
            //2:BvkTahakkukDetayId
            if (islemTipi == 2)
            {
                strSql = strSql + " AND BVKTAHAKKUKDETAYID = " + Vi.SqlKolonEkle(paramId);
            }            

            strSql = strSql + " ORDER BY ID";

            vt.CmdIslem.CommandText = strSql;
            OracleDataReader dr = vt.CmdIslem.ExecuteReader();

            
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    Deger = new BvkTahakkukTecilDetayCL();                               
                    Deger = TahakkukTecilDetayOkuId(KT.KentLong(dr["ID"]));
                    qList.Add(Deger);
                }
            }
            dr.Dispose();
            dr.Close();
            vt.Close();
            
            return qList;
        }

        /// <summary>
        /// Builds an in-memory table of installment choices for a deferral type, with columns ID,
        /// ADI and KATSAYI; there is no database access. Types 6 and 7 get identical rows. Type 8
        /// offers the same counts with different KATSAYI values. Type 9 offers 12 to 48 and has no
        /// 2-row. Any other type returns the three columns with no rows.
        /// </summary>
        public DataTable TaksitKatsayisi(int TecilTipi)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(Int64));
            dt.Columns.Add("ADI", typeof(String));
            dt.Columns.Add("KATSAYI", typeof(decimal));
            if (TecilTipi==6)
            {
                // The row with ID 0 is the "Taksit Seç" placeholder, with KATSAYI 0, and comes
                // first for every type that has rows.
                dt.Rows.Add(0, "Taksit Seç", 0);
                dt.Rows.Add(1, "1  Taksit (Peşin %90 Tf İnd.)", 1);
                dt.Rows.Add(2, "2  Taksit (Peşin %50 Tf İnd.)", 1);
                // The multi-installment KATSAYI values are passed as strings with a comma
                // separator, which the decimal column converts when the row is added. The
                // placeholder, 1 and 2 rows pass plain numbers instead.
                dt.Rows.Add(6, "6  Taksit (1.045)", "1,045");
                dt.Rows.Add(9, "9  Taksit (1.083)", "1,083");
                dt.Rows.Add(12, "12 Taksit (1.105)", "1,105");
                dt.Rows.Add(18, "18 Taksit (1.15)", "1,15");
            }
            if (TecilTipi==7)
            {
                dt.Rows.Add(0, "Taksit Seç", 0);
                dt.Rows.Add(1, "1  Taksit (Peşin %90 Tf İnd.)", 1);
                dt.Rows.Add(2, "2  Taksit (Peşin %50 Tf İnd.)", 1);
                dt.Rows.Add(6, "6  Taksit (1.045)", "1,045");
                dt.Rows.Add(9, "9  Taksit (1.083)", "1,083");
                dt.Rows.Add(12, "12 Taksit (1.105)", "1,105");
                dt.Rows.Add(18, "18 Taksit (1.15)", "1,15");
            }
            if (TecilTipi==8)
            {
                dt.Rows.Add(0, "Taksit Seç", 0);
                dt.Rows.Add(1, "1  Taksit (Peşin %90 Tf İnd.)", 1);
                dt.Rows.Add(2, "2  Taksit (Peşin %50 Tf İnd.)", 1);
                dt.Rows.Add(6, "6  Taksit (1.09)", "1,09");
                dt.Rows.Add(9, "9  Taksit (1.135)", "1,135");
                dt.Rows.Add(12, "12 Taksit (1.18)", "1,18");
                dt.Rows.Add(18, "18 Taksit (1.27)", "1,27");
            }
            if (TecilTipi==9)
            {
                dt.Rows.Add(0, "Taksit Seç", 0);
                dt.Rows.Add(1, "1  Taksit (Peşin %90 Tf İnd.)", 1);
                dt.Rows.Add(12, "12  Taksit (1.09)", "1,09");
                dt.Rows.Add(18, "18  Taksit (1.135)", "1,135");
                dt.Rows.Add(24, "24 Taksit (1.18)", "1,18");
                dt.Rows.Add(36, "36 Taksit (1.27)", "1,27");
                dt.Rows.Add(48, "48 Taksit (1.36)", "1,36");
            }
            // The table name is set on every path, including the empty table returned for an
            // unlisted type.
            dt.TableName = "TaksitKatsayisi";
            return dt;
        }

        /// <summary>
        /// Returns detail rows joined to V_BVKTAHAKKUKDETAY for the declaration type name, order
        /// number, tax name and item id, ordered by DETAYSIRA. Rows are filtered like
        /// TahakkukTecilDetayList: 1 by header id, 2 by accrual detail id, otherwise no filter. The
        /// LEFT JOIN keeps a detail row whose accrual detail is missing from the view, with the
        /// joined columns null.
        /// </summary>
        public DataTable TahakkukTecilDetayTable(int islemTipi, long paramId)
        {
            DataTable dt = new DataTable();

            string strSql="";
            strSql += " SELECT TD.DETAYSIRA, TD.ID, TD.BVKTAHAKKUKDETAYID, FN_BVKBEYANTIPIADI(T.BEYANTIPI) EK_BEYANTIPIADI,T.SICILBEYANSIRA,T.VERGIADI,";
            strSql += " TD.ACIKLAMA, TD.BORCTUTAR, TD.BORCKDV, TD.BORCTOPLAM, TD.BORCGECIKME, ";
            strSql += " TD.TEFEUFE, TD.TEFEUFEKATSAYI, T.SBTVERGIKALEMIID, ";
            strSql += " TD.TAHAKKUKTARIHI, TD.VADETARIHI ";
            strSql += " FROM BVKTAHAKKUKTECILDETAY TD " +
                      " LEFT JOIN V_BVKTAHAKKUKDETAY T ON TD.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID";
            strSql += " WHERE TD.ID > 0 ";
            //1 : BvkTahakkukTecilBaslikId
            if (islemTipi == 1)
            {
                strSql = strSql + " AND TD.BVKTAHAKKUKTECILBASLIKID = " + Vi.SqlKolonEkle(paramId);
            }
            //2:BvkTahakkukDetayId
            if (islemTipi == 2)
            {
                strSql = strSql + " AND TD.BVKTAHAKKUKDETAYID = " + Vi.SqlKolonEkle(paramId);
            }

            strSql += " ORDER BY TD.DETAYSIRA ";

            dt = VtIslem.ExecuteReader(strSql);
            dt.TableName = "TAHAKKUKTECILDETAY";
            // These three columns are not part of the SQL; they are added afterwards and filled in
            // the loop below from a separate BvkTahakkukCI lookup per row.
            dt.Columns.Add("YILI", typeof(Int32));
            dt.Columns.Add("DONEM", typeof(Int32));
            dt.Columns.Add("TAKSITNO", typeof(Int32));

            foreach (DataRow rdr in dt.Rows)
            {                
                long nTahakkukDetayId = KT.KentLong(rdr["BVKTAHAKKUKDETAYID"]);
                BireyKurum.Lib.CLib.BvkTahakkukDetayCL ddr = new BireyKurum.WS.CIslem.BvkTahakkukCI().TahakkukDetayOkuId(nTahakkukDetayId);
                // Zero is the value left when the lookup finds nothing; for example, a
                // BVKTAHAKKUKDETAYID with no accrual detail record gives YILI, DONEM and TAKSITNO
                // all 0. Every row costs one extra lookup call.
                rdr["YILI"] = 0;
                rdr["DONEM"] = 0;
                rdr["TAKSITNO"] = 0;
                if (ddr.KayitVarmi)
                {
                    rdr["YILI"] = KT.KentInt(ddr.Yili);
                    rdr["DONEM"] = KT.KentInt(ddr.Donem);
                    rdr["TAKSITNO"] = KT.KentInt(ddr.TaksitNo);
                }
            }      
            return dt;
        }

        /// <summary>
        /// Saves new detail rows under an existing header and returns an empty string on success or
        /// the first error text. It checks that the list is not empty, the header exists, the
        /// header's declaration exists, every row's accrual detail exists, and at least one row is
        /// new. Only rows with Id 0 and BorcToplam above zero are written. Other rows are checked
        /// but skipped, so existing details are never updated here.
        /// </summary>
        public string TahakkukTecilDetayKayit(long pTahakkukTecilBaslikId, List<BvkTahakkukTecilDetayCL> pDetay, ServisIstek pIstek)
        {
            string DonenDeger = "";
            if (pDetay.Count <= 0)
            {
                DonenDeger = "Tahakkuk tecil detay kayıtları mevcut değil(BvkTahakkukTecilCI_TahakkukTecilDetayKayit)";
                return DonenDeger;
            }
            BvkTahakkukTecilBaslikCL tahakkukTecilBaslik = TahakkukTecilBaslikOkuId(pTahakkukTecilBaslikId);
            if (!tahakkukTecilBaslik.KayitVarmi)
            {
                DonenDeger = "TahakkukTecilBaslik tanımlı değil(BvkTahakkukTecilCI_TahakkukTecilDetayKayit)";
                return DonenDeger;
            }            
            BireyKurum.Lib.CLib.BvkBeyanCL beyan = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(tahakkukTecilBaslik.BeyanId);
            if (!beyan.KayitVarmi)
            {
                DonenDeger = "Beyan tanımlı değil(BvkTahakkukTecilCI_TahakkukTecilDetayKayit)";
                return DonenDeger;
            }
            // Varmi turns true on the first row that qualifies for insert. A list whose rows all
            // carry an Id, or whose new rows have a BorcToplam of 0, ends with the "bulunamadı"
            // message and writes nothing.
            bool Varmi = false;
            foreach (BvkTahakkukTecilDetayCL qDeger in pDetay)
            {
                if (KT.KentLong(qDeger.Id) == 0 && KT.KentDecimal(qDeger.BorcToplam) > 0)
                    Varmi = true;

                // This lookup runs for every row, including rows that will be skipped, and one
                // missing accrual detail aborts the save. All checks finish before the first
                // insert, so a rejected list leaves the table unchanged.
                BireyKurum.Lib.CLib.BvkTahakkukDetayCL ddr = new BireyKurum.WS.CIslem.BvkTahakkukCI().TahakkukDetayOkuId(qDeger.TahakkukDetayId);
                if (!ddr.KayitVarmi)
                {
                    DonenDeger = "TahakkukDetay kaydı tanımlı değil(BvkTahakkukTecilCI_TahakkukTecilDetayKayit)";
                    return DonenDeger;
                }

            }

            if (!Varmi)
            {
                DonenDeger = "TahakkukTecilDetay kayıtları bulunamadı(BvkTahakkukTecilCI_TahakkukTecilDetayKayit)";
                return DonenDeger;
            }

            string RetSql = "";
            BvkTahakkukTecilDetayCL DonenDetay = new BvkTahakkukTecilDetayCL();
            foreach (BvkTahakkukTecilDetayCL qDeger in pDetay)
            {
                // Uses the same condition as the check loop, so the rows written are exactly those
                // that set Varmi.
                if (KT.KentLong(qDeger.Id) == 0 && KT.KentDecimal(qDeger.BorcToplam) > 0)
                {
                    //----ID VER YENI EKLE---
                    long pTempPkId = 0;
                    KentIdReturn Iadeler = new KentIdReturn();
                    // Unlike the header insert, no key columns and a default KentIdIslemTuru are
                    // passed. The header id, order and accrual detail id go in alongside the audit
                    // columns.
                    Iadeler = VtIslem.VtDorlezaId("BVKTAHAKKUKTECILDETAY",
                                                     new KentColumn() { ColAd = "ID", ColValue = 0 }
                                                     , default(KentIdIslemTuru)
                                                     , null
                                                     , new List<KentColumn>() { new KentColumn() { ColAd = "BVKTAHAKKUKTECILBASLIKID", ColValue = pTahakkukTecilBaslikId }
                                                                         , new KentColumn() { ColAd = "DETAYSIRA", ColValue = qDeger.DetaySira }
                                                                         , new KentColumn() { ColAd = "BVKTAHAKKUKDETAYID", ColValue = qDeger.TahakkukDetayId }
                                                                         , new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId }
                                                                         , new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih }
                                                                         , new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId }
                                                                         , new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih }
                                                                         , new KentColumn() { ColAd = "LOGISLEMNO", ColValue = qDeger.LogIslemNo }});

                    pTempPkId = Iadeler.PkValue;
                    // A fresh object is filled instead of reusing qDeger, so the update carries
                    // the new ID, the header id passed in rather than any value on the caller's
                    // row, and the request's link and last-change values. The amounts, dates and
                    // text come from the caller's row.
                    BvkTahakkukTecilDetayCL q = new BvkTahakkukTecilDetayCL();
                    q.SetDegisenler(q.Id = pTempPkId);
                    q.SetDegisenler(q.TahakkukTecilBaslikId = pTahakkukTecilBaslikId);
                    q.SetDegisenler(q.DetaySira = qDeger.DetaySira);
                    q.SetDegisenler(q.TahakkukDetayId = qDeger.TahakkukDetayId);
                    q.SetDegisenler(q.BorcTutar = qDeger.BorcTutar);
                    q.SetDegisenler(q.BorcKdv = qDeger.BorcKdv);
                    q.SetDegisenler(q.BorcToplam = qDeger.BorcToplam);
                    q.SetDegisenler(q.BorcGecikme = qDeger.BorcGecikme);
                    q.SetDegisenler(q.TefeUfe = qDeger.TefeUfe);
                    q.SetDegisenler(q.TefeUfeKatsayi = qDeger.TefeUfeKatsayi);
                    q.SetDegisenler(q.Aciklama = qDeger.Aciklama);
                    q.SetDegisenler(q.VadeTarihi = qDeger.VadeTarihi);
                    q.SetDegisenler(q.TahakkukTarihi = qDeger.TahakkukTarihi);
                    q.SetDegisenler(q.LogIslemNo = qDeger.LogIslemNo);

                    q.SetDegisenler(q.LinkId = pIstek.LinkNo);
                    q.SetDegisenler(q.SonKayitKullaniciId = pIstek.KullaniciId);
                    q.SetDegisenler(q.SonKayitTarihi = pIstek.SistemTarih);

                    // This is the second statement per row: the insert wrote the keys and audit
                    // columns, and this update writes the amounts and dates. Each row is inserted
                    // and updated on its own before the next row starts.
                    RetSql = q.GetUpdate();
                    VtIslem.ExecuteNonQuery(RetSql);

                }
            }
            // Still an empty string here, which is the success value this method returns.
            return DonenDeger;
        }

        #endregion

        #region Tahakkuk Tecil Taksit Detay
        /// <summary>
        /// Loads one installment detail row by ID, with the same ID &gt; 0 filter and last-row-wins
        /// loop as the other readers. It converts with KentLong, KentDecimal, KentString and
        /// KentDate rather than the KentDb variants, and after filling the fields it stores
        /// GetLog's result in Log. The GECIKME column goes into the property named Geciklme.
        /// </summary>
        public BvkTahakkukTecilTaksitDetayCL TahakkukTecilTaksitDetayOkuId(long id)
        {
            BvkTahakkukTecilTaksitDetayCL Deger = new BvkTahakkukTecilTaksitDetayCL();
            string Sql = "Select * FROM BVKTAHAKKUKTECILTAKSITDETAY WHERE ID > 0 AND ID = " + Vi.SqlKolonEkle(id);
            DataTable DR = null;
            DR = VtIslem.ExecuteReader(Sql);
            if (DR.Rows.Count > 0)
            {
                for (int i = 0; i < DR.Rows.Count; i++)
                {
                    Deger.KayitVarmi = true;
                    Deger.SetDegisenler(Deger.Id = KT.KentLong(DR.Rows[i]["ID"]));
                    Deger.SetDegisenler(Deger.TahakkukTecilBaslikId = KT.KentLong(DR.Rows[i]["BVKTAHAKKUKTECILBASLIKID"]));
                    Deger.SetDegisenler(Deger.TahakkukDetayId = KT.KentLong(DR.Rows[i]["BVKTAHAKKUKDETAYID"]));
                    Deger.SetDegisenler(Deger.TahakkukDetayEskiBorcId = KT.KentLong(DR.Rows[i]["BVKTAHAKKUKDETAYESKIBORCID"]));
                    Deger.SetDegisenler(Deger.Sira = KT.KentLong(DR.Rows[i]["SIRA"]));
                    Deger.SetDegisenler(Deger.Toplam = KT.KentDecimal(DR.Rows[i]["TOPLAM"]));
                    Deger.SetDegisenler(Deger.Geciklme = KT.KentDecimal(DR.Rows[i]["GECIKME"]));
                    Deger.SetDegisenler(Deger.LogIslemNo = KT.KentString(DR.Rows[i]["LOGISLEMNO"]));
                    Deger.SetDegisenler(Deger.IlkKayitKullaniciId = KT.KentLong(DR.Rows[i]["ILKKAYITKULLANICIID"]));
                    Deger.SetDegisenler(Deger.SonKayitKullaniciId = KT.KentLong(DR.Rows[i]["SONKAYITKULLANICIID"]));
                    Deger.SetDegisenler(Deger.IlkKayitTarihi = KT.KentDate(DR.Rows[i]["ILKKAYITTARIHI"]));
                    Deger.SetDegisenler(Deger.SonKayitTarihi = KT.KentDate(DR.Rows[i]["SONKAYITTARIHI"]));
                    Deger.SetDegisenler(Deger.LinkId = KT.KentLong(DR.Rows[i]["LINKID"]));
                    Deger.Log = Deger.GetLog();
                }
            }

            return Deger;
        }

        #endregion
    }
}
