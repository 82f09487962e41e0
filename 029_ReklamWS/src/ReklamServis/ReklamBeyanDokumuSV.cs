/*
 * Builds the data for advertising declarations (beyan) of one registry record (sicil) and returns
 * it as DataTables inside a new ReklamBeyanDokumuType. ReklamSicilBeyanOku lists every declaration
 * of the registry that matches the fixed filters, with its address, ad count and a year's accrual
 * total, and adds two computed flag columns. ReklamSicilBeyanDokumu takes a caller-chosen list of
 * declaration ids and builds a header table and a detail table. Header and detail rows share a
 * BAGLANID counter: each declaration gets one header row and one detail row per advertisement,
 * plus an extra row for the VergiKalemiIdDamgaVergisi tax item when that item has a positive
 * accrual. Both methods pass the request's ServisKontrol to IstekKontrol before they read
 * anything. They read from the database through many small queries, with request values placed
 * into the SQL text by SqlKolonEkle.
 */
using System.Data;
using Kent.Common;
using Numarataj.WS.CIslem;
using Numarataj.Lib.CLib;
using Numarataj.Lib.CIslem;
using Reklam.Lib.CInterface;
using Reklam.Lib.CLib;
using Reklam.WS.CIslem;
using BelmeRo.Lib.CLib;

namespace Reklam.WS.ReklamServis
{
    /// <summary>
    /// ReklamBeyanDokumuSV
    /// </summary>
    public class ReklamBeyanDokumuSV: IReklamBeyanDokumuSV   
    {
        /// <summary>
        /// Looks up the registry by pType.SicilId and runs one query for all of its declarations.
        /// It returns a single table named REKLAMBEYANDOKUM, with one row for each declaration.
        /// </summary>
        public ReklamBeyanDokumuType ReklamSicilBeyanOku(ReklamBeyanDokumuType pType)
        {
            // The result is built in a new object. The incoming pType is only read for
            // ServisKontrol, SicilId and Yili.
            ReklamBeyanDokumuType tReklamBeyanDokumuType = new ReklamBeyanDokumuType();
            //
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //
            SabitTanitimlar.Lib.CLib.GelirBeyanTipleri tBeyanTipleri = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            //
            tReklamBeyanDokumuType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(pType.SicilId);
            //
            string pSQL = "";
            // ROWNUM is assigned as Oracle fetches the rows, which happens before the ORDER BY at
            // the end of the query is applied.
            pSQL += " SELECT ROWNUM SIRA,V.BVKBEYANID,V.KABULTARIHI,V.BEYANSIRA,N.ADRESNO,N.ILCEADI,N.ILADI,N.MAHALLEADI,N.CSBMADI,N.BINANO,N.DISKAPINO, ";
            // The correlated count gives the number of advertisements in each declaration. It is 0
            // for a declaration that has none.
            pSQL += "        N.ICKAPINO,N.SITEADI,N.BLOKADI,N.DUZADRES,(SELECT COUNT(*) FROM V_REKLAMBEYANDAKIREKLAMLAR WHERE BVKBEYANID=V.BVKBEYANID) ADET, ";
            // TOPLAM is the accrued amount minus the cancelled amount, counting only accrual rows
            // whose VADEYILI equals pType.Yili. NVL turns null amounts into 0 row by row. If no
            // row matches, SUM returns NULL, so TOPLAM is NULL. Example: TOPLAM values 500 and 200
            // with IPTALTOPLAM 0 and 50 give 700 - 50 = 650.
            pSQL += " V.BEYANKAPANMISMI DURUM,(SELECT SUM( NVL(TOPLAM,0) ) - SUM( NVL(IPTALTOPLAM,0) ) FROM V_BVKTAHAKKUKDETAY WHERE BVKBEYANID=V.BVKBEYANID AND VADEYILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Yili) + ") TOPLAM ";
            pSQL += " FROM V_BVKBEYAN V ";
            // The LEFT JOIN keeps a declaration even when it has no matching address. The N.*
            // columns are then null.
            pSQL += " LEFT JOIN V_NUMADRES N ON N.NUMBAGIMSIZBOLUMID=V.NUMBAGIMSIZBOLUMID ";
            pSQL += " WHERE V.BVKSICILID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.SicilId) + "";
            pSQL += "       AND V.BEYANSEKLI = 1 ";
            // Only declarations of the type BeyanTipi_Reklam from GelirBeyanTipleri are listed.
            pSQL += "       AND V.BEYANTIPI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(tBeyanTipleri.BeyanTipi_Reklam);
            pSQL += " ORDER BY V.BEYANSIRA ";
            //
            System.Data.DataTable tDataTable = new System.Data.DataTable();
            // The table returned by ExecuteReader replaces the empty instance created on the line
            // above.
            tDataTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(pSQL);
            // SEC and AKTIF do not come from the query. They are added to the result table so that
            // each row can be given values in the loop below.
            tDataTable.Columns.Add("SEC", typeof(int));
            tDataTable.Columns.Add("AKTIF", typeof(int));
            //
            for (int i = 0; i < tDataTable.Rows.Count; i++)
            {
                // SEC is set to 0 for every row.
                tDataTable.Rows[i]["SEC"] = 0;
                // DURUM is BEYANKAPANMISMI. A value of 0 makes AKTIF 1, and any other value makes
                // AKTIF 0.
                if (Kent.Common.ObjeDonustur.KentInt(tDataTable.Rows[i]["DURUM"]) == 0)
                    tDataTable.Rows[i]["AKTIF"] = 1;
                else
                    tDataTable.Rows[i]["AKTIF"] = 0;
            }
            //
            tDataTable.TableName = "REKLAMBEYANDOKUM";
            // The table is added to the Data collection of the result object under the name set
            // just above.
            tReklamBeyanDokumuType.Data.Tables.Add(tDataTable);
            //
            return tReklamBeyanDokumuType;
        }

        /// <summary>
        /// Looks up the registry by pType.SicilKodu, not by SicilId. It then walks pType.Beyanlar
        /// in order and builds the BEYANBASLIK and BEYANDETAY tables. Every value is filtered by
        /// pType.Yili.
        /// </summary>
        public ReklamBeyanDokumuType ReklamSicilBeyanDokumu(ReklamBeyanDokumuType pType)
        {
            ReklamBeyanDokumuType tReklamBeyanDokumuType = new ReklamBeyanDokumuType();
            //
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //
            SabitTanitimlar.Lib.CLib.GelirBeyanTipleri tBeyanTipleri = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            //
            ReklamGenelParametreCL tParametre = new ReklamGenelParametreCI().Oku();
            // The VergiKalemiIdDamgaVergisi tax item is read once, from the general parameters.
            // Its code and name are then reused for every advertisement row of every declaration.
            SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL tSbtVergiKalemiCL = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(tParametre.VergiKalemiIdDamgaVergisi);
            // A code of 0 or less turns off the extra Damga row and its query further down.
            long pDamgaVergiKodu = tSbtVergiKalemiCL.Kodu;
            string pDamgaVergiAdi = tSbtVergiKalemiCL.Adi;
            //
            tReklamBeyanDokumuType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
            //
            System.Data.DataTable tBaslikTable = new System.Data.DataTable();
            // BEYANBASLIK holds one row per declaration that is found. The rows are filled from
            // the registry, the declaration, its address and its first accrual record.
            tBaslikTable.TableName = "BEYANBASLIK";
            // BAGLANID is the value that links a header row to its rows in BEYANDETAY.
            tBaslikTable.Columns.Add("BAGLANID", typeof(long));
            tBaslikTable.Columns.Add("SICILKODU", typeof(long));
            tBaslikTable.Columns.Add("SICILTCNO", typeof(long));
            tBaslikTable.Columns.Add("SICILADI", typeof(string));
            tBaslikTable.Columns.Add("SICILSOYADI", typeof(string));
            tBaslikTable.Columns.Add("SICILUNVANI", typeof(string));
            tBaslikTable.Columns.Add("SICILADSOYAD", typeof(string));
            tBaslikTable.Columns.Add("SICILBABAADI", typeof(string));
            tBaslikTable.Columns.Add("SICILMESLEK", typeof(string));
            tBaslikTable.Columns.Add("SICILADRES", typeof(string));
            tBaslikTable.Columns.Add("SICILDOGUMYERI", typeof(string));
            tBaslikTable.Columns.Add("SICILDOGUMYILI", typeof(int));
            tBaslikTable.Columns.Add("SICILTELEFON", typeof(string));
            tBaslikTable.Columns.Add("BEYANID", typeof(long));
            tBaslikTable.Columns.Add("BEYANSIRA", typeof(long));
            tBaslikTable.Columns.Add("BEYANADRESNO", typeof(long));
            tBaslikTable.Columns.Add("BEYANTARIHI", typeof(string));
            tBaslikTable.Columns.Add("BEYANADRES", typeof(string));
            tBaslikTable.Columns.Add("ILADI", typeof(string));
            tBaslikTable.Columns.Add("ILCEADI", typeof(string));
            tBaslikTable.Columns.Add("MAHALLEADI", typeof(string));
            tBaslikTable.Columns.Add("VERILISSEKLI", typeof(string));
            tBaslikTable.Columns.Add("TAHAKKUKTARIHI", typeof(string));
            tBaslikTable.Columns.Add("TAHAKKUKNO", typeof(long));
            tBaslikTable.Columns.Add("YILI", typeof(int));
            tBaslikTable.Columns.Add("VERGIDAIRESIADI", typeof(string));
            tBaslikTable.Columns.Add("SICILVERGINO", typeof(string));
            //
            System.Data.DataTable tDetayTable = new System.Data.DataTable();
            // BEYANDETAY gets one row for each advertisement of a declaration. An optional Damga
            // row may follow each advertisement row.
            tDetayTable.TableName = "BEYANDETAY";
            tDetayTable.Columns.Add("BAGLANID", typeof(long));
            tDetayTable.Columns.Add("ACIKLAMA", typeof(string));
            tDetayTable.Columns.Add("REKLAMADI", typeof(string));
            tDetayTable.Columns.Add("BEYANDURUMU", typeof(string));
            tDetayTable.Columns.Add("EBATYON", typeof(string));
            tDetayTable.Columns.Add("ALANI", typeof(decimal));
            tDetayTable.Columns.Add("ADET", typeof(int));
            tDetayTable.Columns.Add("SURE", typeof(int));
            tDetayTable.Columns.Add("VERGIFIYATI", typeof(decimal));
            tDetayTable.Columns.Add("VERGI", typeof(decimal));
            tDetayTable.Columns.Add("ODENECEKVERGI", typeof(decimal));
            //
            System.Data.DataTable tDataTable = null;
            string pSQL = "";
            // i grows only for declarations that are found, so BAGLANID runs 1, 2, 3 with no gaps.
            // Example: Beyanlar {10, 11, 12} where 11 does not exist gives header rows 1 for id 10
            // and 2 for id 12.
            int i = 0;
            foreach (long pBeyanId in pType.Beyanlar)
            {
                BireyKurum.Lib.CLib.BvkBeyanCL tBeyanCL = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(pBeyanId);
                // An id with no record adds no header row and no detail rows, and it does not use
                // up a BAGLANID value.
                if (!tBeyanCL.KayitVarmi)
                    continue;
                //
                BvkBeyanDetayReklamCL tBeyanDetayReklamCL = new BvkBeyanDetayReklamCI().OkuId(tBeyanCL.Id);
                NumBagimsizBolumCL tBagimsizBolumCL = new NumBagimsizBolumCI().OkuId(tBeyanCL.BagimsizBolumId);
                // The address record is passed through BagimsizBolumClassDuzenleme. The object it
                // returns supplies AdresNo, SonucAdres and the Bina/Csbm/Mahalle chain used below.
                tBagimsizBolumCL = new NumaratajCI().BagimsizBolumClassDuzenleme(tBagimsizBolumCL);
                //
                string pVerilisSekli = "";
                // BeyanVerilisSekli values 1 to 6 map to fixed labels. Any other value leaves
                // VERILISSEKLI as an empty string.
                if (tBeyanCL.BeyanVerilisSekli == 1)
                    pVerilisSekli = "Elden";
                if (tBeyanCL.BeyanVerilisSekli == 2)
                    pVerilisSekli = "Posta";
                if (tBeyanCL.BeyanVerilisSekli == 3)
                    pVerilisSekli = "İnternet";
                if (tBeyanCL.BeyanVerilisSekli == 4)
                    pVerilisSekli = "Tutanak";
                if (tBeyanCL.BeyanVerilisSekli == 5)
                    pVerilisSekli = "Sehven";
                if (tBeyanCL.BeyanVerilisSekli == 6)
                    pVerilisSekli = "Diğer";
                //
                i++;
                //
                string pTahakkukTarihi = "";
                long pTahakkukNo = 0;
                pSQL = "";
                // Only the first row of this query is used. The query has no ORDER BY, so it does
                // not fix which row comes first when there are several.
                pSQL += "SELECT V.TAHAKKUKTARIHI, V.TAHAKKUKNO FROM V_BVKTAHAKKUKTAHSILATDETAY V \r\n";
                pSQL += "                                WHERE V.BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(tBeyanCL.Id) + "\r\n";
                pSQL += "                                      AND V.BEYANANAGELIRIMI = 1 \r\n";
                pSQL += "                                      AND V.TAHAKKUKNO > 0\r\n";
                pSQL += "                                      AND V.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Yili) + "";
                tDataTable = null;
                tDataTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(pSQL);
                // When no row matches, TAHAKKUKTARIHI stays an empty string and TAHAKKUKNO stays
                // 0.
                if (tDataTable.Rows.Count > 0)
                {
                    pTahakkukTarihi = Kent.Common.ObjeDonustur.KentDateString(tDataTable.Rows[0]["TAHAKKUKTARIHI"]);
                    pTahakkukNo = Kent.Common.ObjeDonustur.KentLong(tDataTable.Rows[0]["TAHAKKUKNO"]);
                }
                //
                DataRow tBaslikRow = tBaslikTable.NewRow();
                tBaslikRow["BAGLANID"] = i;
                tBaslikRow["SICILKODU"] = tReklamBeyanDokumuType.Sicil.Kodu;
                tBaslikRow["SICILTCNO"] = tReklamBeyanDokumuType.Sicil.TcKimlikNo;
                tBaslikRow["SICILADI"] = tReklamBeyanDokumuType.Sicil.Adi;
                tBaslikRow["SICILSOYADI"] = tReklamBeyanDokumuType.Sicil.Soyadi;
                tBaslikRow["SICILUNVANI"] = tReklamBeyanDokumuType.Sicil.Unvani;
                // SICILADSOYAD puts the surname first, then the first name, separated by one
                // space.
                tBaslikRow["SICILADSOYAD"] = tReklamBeyanDokumuType.Sicil.Soyadi + " " + tReklamBeyanDokumuType.Sicil.Adi;
                tBaslikRow["SICILBABAADI"] = tReklamBeyanDokumuType.Sicil.BabaAdi;
                // SICILMESLEK is always written as an empty string.
                tBaslikRow["SICILMESLEK"] = "";
                tBaslikRow["SICILADRES"] = tReklamBeyanDokumuType.Sicil.SicilAdres;
                tBaslikRow["SICILDOGUMYERI"] = tReklamBeyanDokumuType.Sicil.DogumYeri;
                tBaslikRow["SICILDOGUMYILI"] = Kent.Common.ObjeDonustur.KentDateYil(tReklamBeyanDokumuType.Sicil.DogumTarihi);
                tBaslikRow["SICILTELEFON"] = tReklamBeyanDokumuType.Sicil.IsTelefonu;
                tBaslikRow["BEYANID"] = tBeyanCL.Id;
                tBaslikRow["BEYANSIRA"] = tBeyanCL.BeyanSira;
                tBaslikRow["BEYANADRESNO"] = tBagimsizBolumCL.AdresNo;
                tBaslikRow["BEYANTARIHI"] = Kent.Common.ObjeDonustur.KentDateString(tBeyanCL.BeyanTarihi);
                tBaslikRow["BEYANADRES"] = tBagimsizBolumCL.SonucAdres;
                // The province and district names are read through the Koy and Bucak levels of the
                // address chain. The neighbourhood name is read directly from MahalleBilgi.
                tBaslikRow["ILADI"] = tBagimsizBolumCL.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi.IlBilgi.Adi;
                tBaslikRow["ILCEADI"] = tBagimsizBolumCL.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi.Adi;
                tBaslikRow["MAHALLEADI"] = tBagimsizBolumCL.BinaBilgi.CsbmBilgi.MahalleBilgi.Adi;
                tBaslikRow["VERILISSEKLI"] = pVerilisSekli;
                tBaslikRow["TAHAKKUKTARIHI"] = pTahakkukTarihi;
                tBaslikRow["TAHAKKUKNO"] = pTahakkukNo;
                tBaslikRow["YILI"] = pType.Yili;
                tBaslikRow["VERGIDAIRESIADI"] = tReklamBeyanDokumuType.Sicil.VergiDairesi;
                tBaslikRow["SICILVERGINO"] = tReklamBeyanDokumuType.Sicil.VergiNo;
                tBaslikTable.Rows.Add(tBaslikRow);
                //
                pSQL = "";
                // This query reads every advertisement of the declaration in REKLAMSIRA order.
                // BEYANDURUMU becomes 'PASİF' only when BEYANKAPANMISMI is 1, and 'AKTİF' for any
                // other value, including null.
                pSQL += "SELECT V.REKLAMSIRA,V.ACIKLAMA, V.VERGIADI, V.EBAT1, V.EBAT2, V.YON, V.ADET, V.HESAPLANANALAN, V.MUAFALAN, V.TOPLAMALAN,\r\n";
                pSQL += "                                CASE V.BEYANKAPANMISMI\r\n                                WHEN 1 THEN 'PASİF'\r\n                                ELSE 'AKTİF'\r\n                                END BEYANDURUMU ,\r\n";
                // VERGIFIYATI is the unit price for the advertisement's price group and tax item
                // in pType.Yili. It is NULL when no price row exists.
                pSQL += "                                (SELECT VERGIFIYATI FROM SBTVERGIKALEMIFIYATLARI WHERE ID > 0    AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Yili) + "\r\n";
                pSQL += "                                    AND SBTFIYATGRUBUID = V.SBTFIYATGRUBUID\r\n";
                pSQL += "                                            AND SBTVERGIKALEMIID =V.SBTVERGIKALEMIID) VERGIFIYATI \r\n";
                pSQL += "                                FROM V_REKLAMBEYANDAKIREKLAMLAR V \r\n";
                pSQL += "                                WHERE V.BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(tBeyanCL.Id) + "\r\n";
                pSQL += "                                ORDER BY V.REKLAMSIRA";
                tDataTable = null;
                tDataTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(pSQL);
                if (tDataTable.Rows.Count > 0)
                {
                    // foreach reads tDataTable.Rows once, before the loop starts. Assigning new
                    // tables to tDataTable inside the loop does not change the rows being walked.
                    foreach (DataRow tDataRow in tDataTable.Rows)
                    {
                        long pReklamSira = Kent.Common.ObjeDonustur.KentLong(tDataRow["REKLAMSIRA"]);
                        string pAciklama = Kent.Common.ObjeDonustur.KentString(tDataRow["ACIKLAMA"]);
                        string pVergiAdi = Kent.Common.ObjeDonustur.KentString(tDataRow["VERGIADI"]);
                        string pBeyanDurumu = Kent.Common.ObjeDonustur.KentString(tDataRow["BEYANDURUMU"]);
                        // EBATYON is made by joining EBAT1, EBAT2 and YON with "x". Each value is
                        // first converted with KentDecimal or KentInt and then turned into text
                        // with KentString.
                        string pEbatYon = Kent.Common.ObjeDonustur.KentString(Kent.Common.ObjeDonustur.KentDecimal(tDataRow["EBAT1"])) + "x" + Kent.Common.ObjeDonustur.KentString(Kent.Common.ObjeDonustur.KentDecimal(tDataRow["EBAT2"])) + "x" + Kent.Common.ObjeDonustur.KentString(Kent.Common.ObjeDonustur.KentInt(tDataRow["YON"]));
                        decimal pToplamAlan = Kent.Common.ObjeDonustur.KentDecimal(tDataRow["TOPLAMALAN"]);
                        decimal pVergiFiyati = Kent.Common.ObjeDonustur.KentDecimal(tDataRow["VERGIFIYATI"]);
                        int pAdet = Kent.Common.ObjeDonustur.KentInt(tDataRow["ADET"]);
                        //
                        decimal pVergi = 0;
                        pSQL = "";
                        // This sums only the rows for this advertisement: BEYANALTSIRA matches
                        // REKLAMSIRA, BEYANANAGELIRIMI is 1, and YILI is pType.Yili. Example:
                        // TOPLAM 300 and 100 with IPTALTOPLAM 0 and 100 give 300. The aggregate
                        // always returns one row, but its value is NULL when nothing matches.
                        pSQL += " SELECT  SUM( V.TOPLAM ) - SUM( V.IPTALTOPLAM ) AS VERGITOPLAM FROM V_BVKTAHAKKUKDETAY V ";
                        pSQL += " WHERE V.BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(tBeyanCL.Id) + "";
                        pSQL += "       AND V.BEYANALTSIRA = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pReklamSira) + "";
                        pSQL += "       AND V.BEYANANAGELIRIMI = 1 ";
                        pSQL += "       AND V.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Yili) + "";
                        tDataTable = null;
                        tDataTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(pSQL);
                        if (tDataTable.Rows.Count > 0)
                        {
                            pVergi = Kent.Common.ObjeDonustur.KentDecimal(tDataTable.Rows[0]["VERGITOPLAM"]);
                        }
                        //
                        tBaslikRow = tDetayTable.NewRow();
                        tBaslikRow["BAGLANID"] = i;
                        tBaslikRow["ACIKLAMA"] = pAciklama;
                        tBaslikRow["REKLAMADI"] = pVergiAdi;
                        tBaslikRow["BEYANDURUMU"] = pBeyanDurumu;
                        tBaslikRow["EBATYON"] = pEbatYon;
                        tBaslikRow["ALANI"] = Kent.Common.ObjeDonustur.KentDecimal(pToplamAlan);
                        tBaslikRow["ADET"] = Kent.Common.ObjeDonustur.KentInt(pAdet);
                        // SURE is always written as 0 in detail rows.
                        tBaslikRow["SURE"] = 0;
                        tBaslikRow["VERGIFIYATI"] = Kent.Common.ObjeDonustur.KentDecimal(pVergiFiyati);
                        tBaslikRow["VERGI"] = Kent.Common.ObjeDonustur.KentDecimal(pVergi);
                        // ODENECEKVERGI gets the same amount as VERGI.
                        tBaslikRow["ODENECEKVERGI"] = Kent.Common.ObjeDonustur.KentDecimal(pVergi);
                        tDetayTable.Rows.Add(tBaslikRow);
                        //
                        if (pDamgaVergiKodu > 0)
                        {
                            pSQL = "";
                            // The Damga total is filtered by the tax item's VERGIKODU and by
                            // VADEYILI. It does not use BEYANANAGELIRIMI or YILI, unlike the
                            // advertisement total above.
                            pSQL += " SELECT  SUM( V.TOPLAM ) - SUM( V.IPTALTOPLAM ) AS DAMGATOPLAM FROM V_BVKTAHAKKUKDETAY V ";
                            pSQL += " WHERE V.BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(tBeyanCL.Id) + "";
                            pSQL += "       AND V.BEYANALTSIRA = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pReklamSira) + "";
                            pSQL += "       AND V.VERGIKODU = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pDamgaVergiKodu) + "";
                            pSQL += "       AND V.VADEYILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Yili) + "";
                            tDataTable = null;
                            tDataTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(pSQL);
                            decimal pDamgaVergi = 0;
                            if (tDataTable.Rows.Count > 0)
                            {
                                pDamgaVergi = Kent.Common.ObjeDonustur.KentDecimal(tDataTable.Rows[0]["DAMGATOPLAM"]);
                                // The extra row is added only for a positive total. A zero,
                                // negative or NULL-converted total adds nothing.
                                if (pDamgaVergi > 0)
                                {
                                    // In the Damga row, EBATYON is blank and ALANI is 0, while
                                    // ADET is kept. VERGIFIYATI is not set, so it stays DBNull.
                                    pEbatYon = "";
                                    pToplamAlan = 0;
                                    tBaslikRow = tDetayTable.NewRow();
                                    tBaslikRow["BAGLANID"] = i;
                                    tBaslikRow["ACIKLAMA"] = pAciklama;
                                    tBaslikRow["REKLAMADI"] = pDamgaVergiAdi;
                                    tBaslikRow["BEYANDURUMU"] = pBeyanDurumu;
                                    tBaslikRow["EBATYON"] = pEbatYon;
                                    tBaslikRow["ALANI"] = Kent.Common.ObjeDonustur.KentDecimal(pToplamAlan);
                                    tBaslikRow["ADET"] = Kent.Common.ObjeDonustur.KentInt(pAdet);
                                    tBaslikRow["SURE"] = 0;
                                    tBaslikRow["VERGI"] = Kent.Common.ObjeDonustur.KentDecimal(pDamgaVergi);
                                    tBaslikRow["ODENECEKVERGI"] = Kent.Common.ObjeDonustur.KentDecimal(pDamgaVergi);
                                    tDetayTable.Rows.Add(tBaslikRow);
                                }
                            }
                        }
                    }
                }
            }
            //
            tReklamBeyanDokumuType.Data.Tables.Add(tBaslikTable);
            tReklamBeyanDokumuType.Data.Tables.Add(tDetayTable);
            //
            return tReklamBeyanDokumuType;
        }
    }
}
