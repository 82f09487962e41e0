/*
 * Exposes the advertising-tax service operations as one class. Every public method first passes
 * the request's ServisKontrol to ServisIstekIslemCI.IstekKontrol and only then builds SQL. Each
 * value goes into the SQL text through SqlVtIslem.SqlKolonEkle, and the statement runs through
 * VtIslem. Read methods return their rows as a named DataTable inside Data, and clients find the
 * table by that name. The region-permission editor is a pair of calls: KayitOku builds the
 * ILCEBAZINDAYETKI table with its ONAY flags, and KayitYaz takes that table back and rewrites the
 * region's permission rows from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

using Kent.Common;

using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using Reklam.Lib.CInterface;

namespace Reklam.WS.ReklamServis
{   
    public class ReklamEBelediyeSV : IReklamEBelediyeSV
    {      
        /// <summary>
        /// Lists declarations (EBL_REKLAMBEYAN) in one processing state, joined to their registry,
        /// region and tax type. Because the joins are LEFT JOINs, a declaration with no matching
        /// registry still appears with empty registry columns. The DECODE turns state codes 0 to 4
        /// into readable DURUM text, and any other code gives a null DURUM.
        /// </summary>
        public ReklamEBelediyeType ReklamBeyanOku(ReklamEBelediyeType pType)
        {
            ReklamEBelediyeType vSonuc = new ReklamEBelediyeType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            String vSql = "";

            vSql =  "SELECT R.REKLAMSICILID,R.MUKELLEFTIPI,R.TCKIMLIKNO,R.ADI||' '||R.SOYADI ADSOYAD,R.BABAADI,R.ANAADI,R.DOGUMTARIHI,R.DUZADRES,\r\n                                    " +
                    "R.VERGINO,R.VERGIDAIRESI,R.UNVANI,R.YETKILISI,R.PLAKANO, R.BASVURUTARIHI SICILBASVURUTARIHI,B.REKLAMBEYANID,B.REKLAMBOLGEID,\r\n                                    " +
                    "S.ADI BOLGEADI,B.BEYANADRES,B.REKLAMVERGIID, V.ADI VERGIADI,B.EBAT1,B.EBAT2,B.TOPLAMALAN,B.ADET,B.YON,B.ISLEMTARIHI,\r\n                                    " +
                    "B.ISLEMDURUMU,DECODE(B.ISLEMDURUMU,0, 'YENİ', 1,'KONTROLDE', 2,'KONTROL DOSYASINA GÖRE KAYIT BEKLEYEN', 3,'KAYIT BEKLEYEN', 4, 'TAMAMLANDI') DURUM,\r\n                                    " +
                    "B.BEYANACIKLAMA,B.ACIKLAMAGOSTERILSINMI\r\n\r\n                                    FROM EBL_REKLAMBEYAN B\r\n                                    " +
                    "LEFT JOIN EBL_REKLAMSICIL R ON R.REKLAMSICILID=B.REKLAMSICILID\r\n                                    " +
                    "LEFT JOIN EBL_REKLAMBOLGE S ON S.REKLAMBOLGEID=B.REKLAMBOLGEID\r\n                                    " +
                    "LEFT JOIN EBL_REKLAMVERGI V ON V.REKLAMVERGIID=B.REKLAMVERGIID\r\n                                    \r\n                                    " +
                    "WHERE B.ISLEMDURUMU=" + SqlVtIslem.SqlKolonEkle(pType.IslemDurumu) + "";

            // Name and title filters are skipped only for an exact empty string. Doubling single
            // quotes keeps a value such as O'Brien inside the LIKE literal.
            if (pType.AdiSoyadi != "") vSql = vSql + " AND UPPER(R.ADI||' '||R.SOYADI) LIKE UPPER('%" + (pType.AdiSoyadi ?? "").Replace("'", "''") + "%')";
            if (pType.Unvani != "") vSql = vSql + " AND UPPER(R.UNVANI) LIKE UPPER('%" + (pType.Unvani ?? "").Replace("'", "''") + "%')";
            // Numeric filters apply only when positive, so 0 means no filter on tax number or
            // national ID.
            if (pType.VergiNo > 0)  vSql = vSql + " AND R.VERGINO=" + SqlVtIslem.SqlKolonEkle(pType.VergiNo);
            if (pType.TCKimlikNo > 0) vSql = vSql + " AND R.TCKIMLIKNO=" + SqlVtIslem.SqlKolonEkle(pType.TCKimlikNo);
            // IlceId chooses the region filter. A positive value filters on that one region, and 0
            // filters on the comma list in IlceIdler. A negative value adds no region filter at
            // all.
            if (pType.IlceId > 0) vSql = vSql + " AND S.REKLAMBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.IlceId);
            if (pType.IlceId == 0) vSql = vSql + " AND S.REKLAMBOLGEID IN (" + IlceIdListesi(Kent.Common.ObjeDonustur.KentString(pType.IlceIdler)) + ")";
            // Each date bound is added only when KentIsDate accepts it. Either bound can be given
            // alone to make an open-ended range.
            if (Kent.Common.ObjeDonustur.KentIsDate(pType.BslIslemTarihi)) vSql = vSql + " AND B.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
            if (Kent.Common.ObjeDonustur.KentIsDate(pType.BtsIslemTarihi)) vSql = vSql + " AND B.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);
            

            DataTable vTable = new DataTable();
            vTable = VtIslem.ExecuteReader(vSql);

            vTable.TableName = "BEYANLAR";

            vSonuc.Data.Tables.Add(vTable);


            return vSonuc;
        }

        /// <summary>
        /// Turns the raw comma list into numbers only, dropping any piece that does not parse as a
        /// long. For example, " '3', 5 ,x" gives "3,5". If nothing parses, it returns "NULL", so IN
        /// (NULL) matches no region and the listing comes back empty.
        /// </summary>
        private static string IlceIdListesi(string pIlceIdler)
        {
            List<string> vIdler = new List<string>();
            foreach (string vParca in (pIlceIdler ?? "").Split(','))
            {
                long vId;
                // Whitespace is trimmed, then quotes, then whitespace again, so a piece like "
                // '12' " still parses as 12.
                if (long.TryParse(vParca.Trim().Trim('\'').Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out vId))
                    vIdler.Add(vId.ToString(CultureInfo.InvariantCulture));
            }
            return vIdler.Count > 0 ? String.Join(",", vIdler) : "NULL";
        }

       


        /// <summary>
        /// Sets the state, note and visibility flag of one declaration and stamps the caller and
        /// system date as the last change. The WHERE clause needs both the declaration ID and the
        /// registry ID to match. The result is true whenever the statement runs without throwing,
        /// even if no row matched.
        /// </summary>
        public ReklamEBelediyeType Guncelle(ReklamEBelediyeType pType)
        {
            ReklamEBelediyeType vSonuc = new ReklamEBelediyeType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            String vSql = "";

            try
            {
                vSql = "UPDATE EBL_REKLAMBEYAN B\r\n\r\n" +
                        "                        SET B.ISLEMDURUMU = " + SqlVtIslem.SqlKolonEkle(pType.IslemDurumu) + ",\r\n" +
                        "                        B.BEYANACIKLAMA = " + SqlVtIslem.SqlKolonEkle(pType.Aciklama) + ",\r\n" +
                        "                        B.SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + ",\r\n" +
                        "                        B.SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + ",\r\n" +
                        "                        B.LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(pType.LogIslemNo) + ",\r\n" +
                        "                        B.ACIKLAMAGOSTERILSINMI = " + SqlVtIslem.SqlKolonEkle(pType.AciklamaGosterilsinMi);

                vSql = vSql + " WHERE B.REKLAMBEYANID = " + SqlVtIslem.SqlKolonEkle(pType.ReklamBeyanId) + "";
                vSql = vSql + " AND B.REKLAMSICILID = " + SqlVtIslem.SqlKolonEkle(pType.ReklamSicilId) + "";

                VtIslem.ExecuteNonQuery(vSql);

                vSonuc.IslemSonuc = true;
            }
            catch (Exception)
            {
                vSonuc.IslemSonucAciklama = "Güncelleme İşlemi Gerçekleştirilemedi!!";
                vSonuc.IslemSonuc = false;
            }

            return vSonuc;
        }

        /// <summary>
        /// Returns the regions the given user may work on, as ID and ADI ordered by region ID. The
        /// user comes from pType.KullaniciId, not from ServisKontrol.
        /// </summary>
        public ReklamEBelediyeType SabitYukleme(ReklamEBelediyeType pType)
        {
            ReklamEBelediyeType vSonuc = new ReklamEBelediyeType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            String vSql = "";

            vSql = "SELECT I.REKLAMBOLGEID AS ID,I.ADI\r\n\r\n" +
                        "                        FROM EBL_REKLAMILCEYETKI R\r\n" +
                        "                        LEFT JOIN EBL_REKLAMBOLGE I ON I.REKLAMBOLGEID=R.REKLAMBOLGEID\r\n\r\n" +
                        "                        WHERE R.KULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.KullaniciId) + " \r\n" +
                        "                        ORDER BY I.REKLAMBOLGEID";

            DataTable vTable = new DataTable();
            vTable = VtIslem.ExecuteReader(vSql);

            vTable.TableName = "ILCELER";

            vSonuc.Data.Tables.Add(vTable);



            return vSonuc;
        }

        /// <summary>
        /// Reports whether both EBL_REKLAMBEYAN and EBL_REKLAMSICIL appear in Oracle's all_tables
        /// view. The result starts as true, and either missing table turns it false. Both checks
        /// always run.
        /// </summary>
        public ReklamEBelediyeType TabloKontrol(ReklamEBelediyeType pType)
        {
            ReklamEBelediyeType vSonuc = new ReklamEBelediyeType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            vSonuc.IslemSonuc = true;

            String vSql = "";

            vSql = "select 0 from all_tables where table_name='EBL_REKLAMBEYAN'";

            DataTable vTable = new DataTable();
            vTable = VtIslem.ExecuteReader(vSql);

            if (vTable.Rows.Count <= 0)
            {
                vSonuc.IslemSonuc = false;
            }

            vSql = "select 0 from all_tables where table_name='EBL_REKLAMSICIL'";

            vTable = new DataTable();
            vTable = VtIslem.ExecuteReader(vSql);

            if (vTable.Rows.Count <= 0)
            {
                vSonuc.IslemSonuc = false;
            }

            return vSonuc;
        }

        /// <summary>
        /// Returns true when the calling user in ServisKontrol has at least one region permission
        /// row, judged by COUNT(*) converted through KentLong.
        /// </summary>
        public ReklamEBelediyeType YetkiKontrol(ReklamEBelediyeType pType)
        {
            ReklamEBelediyeType vSonuc = new ReklamEBelediyeType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            String vSql = "";

            vSql = "SELECT COUNT(*) DURUM \r\n\r\n" +
                    "                    FROM EBL_REKLAMILCEYETKI\r\n\r\n" +
                    "                    WHERE KULLANICIID=" + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId); 

            vSonuc.IslemSonuc = Kent.Common.ObjeDonustur.KentLong(VtIslem.ExecuteScalar(vSql)) > 0 ? true : false;


            return vSonuc;
        }

        /// <summary>
        /// Lists only regions with DURUM=1 as ADI and ID, in the NUMILCE table, without any
        /// per-user filtering.
        /// </summary>
        public ReklamEBelediyeType SabitYuklemeIlce(ReklamEBelediyeType paramIslem)
        {
            ReklamEBelediyeType vSonuc = new ReklamEBelediyeType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            String vSql = "SELECT ADI,REKLAMBOLGEID AS ID FROM EBL_REKLAMBOLGE WHERE DURUM=1";
            

            DataTable vTable = new DataTable();
            vTable = VtIslem.ExecuteReader(vSql);

            vTable.TableName = "NUMILCE";

            vSonuc.Data.Tables.Add(vTable);

            return vSonuc;
        }

        /// <summary>
        /// Builds the permission grid for one region. It lists the service users for whom
        /// FN_SERVISKULLANICIYETKI returns 1 and adds an ONAY column to each row. ONAY is 1 when
        /// that user already has a permission row for paramIslem.IlceId, and 0 otherwise.
        /// </summary>
        public ReklamEBelediyeType KayitOku(ReklamEBelediyeType paramIslem)
        {
            ReklamEBelediyeType vSonuc = new ReklamEBelediyeType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

               DataTable vTable = new DataTable();
                String vSql = " SELECT K.ID, K.KODU, K.ADI FROM SERVISKULLANICI K WHERE FN_SERVISKULLANICIYETKI ( K.ID, 1, 110 ) = 1";
                vTable = VtIslem.ExecuteReader(vSql);

                // ONAY is added after the read so the client can edit it and send the same table
                // back to KayitYaz.
                vTable.Columns.Add("ONAY", typeof(int));

                foreach (DataRow vRow in vTable.Rows)
                {
                    vRow["ONAY"] = 0;

                    // This runs one extra query per listed user. ONAY stays 0 unless the returned
                    // ID converts to a positive number.
                    long vIlceKullaniciId = Kent.Common.ObjeDonustur.KentLong( vRow["ID"]);

                    vSql = "SELECT ID FROM EBL_REKLAMILCEYETKI \r\n" +
                            "                         WHERE KULLANICIID = " + SqlVtIslem.SqlKolonEkle(vIlceKullaniciId) + "\r\n" +
                            "                               AND REKLAMBOLGEID = " + SqlVtIslem.SqlKolonEkle(paramIslem.IlceId) + "";

                    long vKayitSayisi = Kent.Common.ObjeDonustur.KentLong(VtIslem.ExecuteScalar(vSql));

                    if (vKayitSayisi > 0)
                        vRow["ONAY"] = 1;

                }

                vTable.TableName = "ILCEBAZINDAYETKI";

                vSonuc.Data.Tables.Add(vTable);
            


            return vSonuc;
        }

        /// <summary>
        /// Replaces all permission rows of region IlceId with the users marked in the returned
        /// ILCEBAZINDAYETKI table. First it stamps the current log number, user and date onto the
        /// existing rows. Then it deletes them all, and then inserts one row per approved user.
        /// </summary>
        public ReklamEBelediyeType KayitYaz(ReklamEBelediyeType paramIslem)
        {
            ReklamEBelediyeType vSonuc = new ReklamEBelediyeType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            String vSql = "";

            vSql = String.Format("UPDATE EBL_REKLAMILCEYETKI\r\n" +
                            "                            SET \r\n" +
                            "                            LOGISLEMNO = {0},\r\n" +
                            "                            SONKAYITKULLANICIID = {1},\r\n" +
                            "                            SONKAYITTARIHI = {2}\r\n" +
                            "                            WHERE REKLAMBOLGEID = " + SqlVtIslem.SqlKolonEkle(paramIslem.IlceId), 
                            SqlVtIslem.SqlKolonEkle(paramIslem.LogIslemNo), 
                            SqlVtIslem.SqlKolonEkle(paramIslem.ServisKontrol.KullaniciId), 
                            SqlVtIslem.SqlKolonEkle(paramIslem.ServisKontrol.SistemTarih));

            VtIslem.ExecuteNonQuery(vSql);

            // After this delete the region has no permissions until the loop re-inserts them. A
            // client that sends no marked rows therefore leaves the region with no users.
            vSql = "DELETE EBL_REKLAMILCEYETKI WHERE REKLAMBOLGEID = " + SqlVtIslem.SqlKolonEkle(paramIslem.IlceId);

            VtIslem.ExecuteNonQuery(vSql);

            DataTable vTable = new DataTable();
            // Data must hold a table named ILCEBAZINDAYETKI with ID and ONAY columns, as KayitOku
            // produces it.
            vTable = paramIslem.Data.Tables["ILCEBAZINDAYETKI"];

            foreach (DataRow vRow in vTable.Rows)
            {
                long vKullaniciId = Kent.Common.ObjeDonustur.KentLong(vRow["ID"]);

                int vOnay = Kent.Common.ObjeDonustur.KentInt(vRow["ONAY"]);

                // A row is inserted only when ONAY is positive and the user ID is positive. For
                // example, ID 15 with ONAY 1 is written, while ID 15 with ONAY 0, or ID 0 with
                // ONAY 1, is skipped.
                if (vOnay > 0 && vKullaniciId > 0)
                {
                    KentIdReturn vReturnIslem = new KentIdReturn();
                    // VtDorlezaId is given the ID column with value 0 and the IdArttirKeySabit
                    // mode. It also gets KULLANICIID and REKLAMBOLGEID as the key columns and the
                    // first and last record audit fields as the other values.
                    vReturnIslem = VtIslem.VtDorlezaId("EBL_REKLAMILCEYETKI",
                                new KentColumn { ColAd = "ID", ColValue = 0 }, BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeySabit,
                                                        new List<KentColumn>
                                                            {
                                                            new KentColumn { ColAd = "KULLANICIID", ColValue = vKullaniciId },
                                                            new KentColumn { ColAd = "REKLAMBOLGEID", ColValue = paramIslem.IlceId }
                                                            },
                                                            new List<KentColumn> 
                                                            {
                                                            new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIslem.ServisKontrol.KullaniciId },
                                                            new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIslem.ServisKontrol.SistemTarih },
                                                            new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIslem.ServisKontrol.KullaniciId },
                                                            new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIslem.ServisKontrol.SistemTarih },
                                                            new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramIslem.LogIslemNo },
                                                            });
                    long vKontorlLongId = vReturnIslem.PkValue;
                }
            }
            return vSonuc;
        }

        /// <summary>
        /// Looks up the taxpayer register (BVKSICIL) code for a person (MukellefTipi 1) or a
        /// company (MukellefTipi 2). It returns the code, or a warning text, in SicilKoduVarMi.
        /// </summary>
        public ReklamEBelediyeType SicilKayitliMi(ReklamEBelediyeType pType)
        {
            ReklamEBelediyeType vSonuc = new ReklamEBelediyeType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            String vSql = "";

            switch (pType.MukellefTipi)
            {

                // For a person, the TC ID and tax number filters can both apply together. With
                // neither given, every person record in the register matches.
                case 1: //**** VERGİ TÜRÜ KIŞİ İSE ******	
                    vSql = "SELECT KODU\r\n\r\n" +
                            "                                FROM BVKSICIL \r\n\r\n" +
                            "                                WHERE MUKELLEFTIPI=1";

                    //**** TC NO GELMİŞ İSE ****//
                    if (pType.TCKimlikNo > 0) vSql = vSql + " AND TCKIMLIKNO=" + SqlVtIslem.SqlKolonEkle(pType.TCKimlikNo);
                    if (pType.VergiNo > 0) vSql = vSql + " AND VERGINO=" + SqlVtIslem.SqlKolonEkle(pType.VergiNo);
                    // Rows are ordered by SUBEMI, so the code that is reported comes from the
                    // first row in that order.
                    vSql = vSql + " ORDER BY SUBEMI";
                    break;
                // For a company, only the tax number filter is applied.
                case 2:
                    vSql = "SELECT KODU\r\n\r\n" +
                            "                                FROM BVKSICIL \r\n\r\n" +
                            "                                WHERE MUKELLEFTIPI=2";

                    //**** VERGİ NO GELMİŞ İSE *** //
                    if (pType.VergiNo > 0) vSql = vSql + " AND VERGINO=" + SqlVtIslem.SqlKolonEkle(pType.VergiNo);
                    vSql = vSql + " ORDER BY SUBEMI";

                    break;
            }

            DataTable vTable = new DataTable();
            vTable = VtIslem.ExecuteReader(vSql);


            // The first row's KODU is always reported. With 3 rows, the text becomes that code,
            // then " VE 2 TANE DAHA ...", which warns that 2 more register records exist. With 0
            // rows, the text becomes "SİCİL KAYDI YOKTUR!".
            if (vTable.Rows.Count > 0) vSonuc.SicilKoduVarMi = Kent.Common.ObjeDonustur.KentString(vTable.Rows[0]["KODU"]);
            if (vTable.Rows.Count > 1) vSonuc.SicilKoduVarMi = vSonuc.SicilKoduVarMi + " VE " + (vTable.Rows.Count - 1).ToString() + " TANE DAHA SİCİL KAYDI BULUNMAKTADIR. DOĞRU SONUÇ İÇİN KONTROL EDİNİZ!!";
            else if (vTable.Rows.Count == 0) vSonuc.SicilKoduVarMi = "SİCİL KAYDI YOKTUR!";

            return vSonuc;
        }
    }
}
