/*
 * Reads a taxpayer record's open debts for a cash desk, totals the debts that fall outside that
 * desk's permissions, and records a collection as receipt headers and receipt lines. BorcOku
 * builds one SQL text from several inputs: the search criteria, the desk's permission flags, the
 * general parameter record and which database functions exist. It may then append grouped property
 * rows from EmlakBorcTopluOku, re-sorts the result and fills display, early payment discount and
 * blocking columns. TahsilatKayit validates the chosen lines, splits them by the print mode set
 * for each declaration type, and for each line calls TahsilatMakbuzBaslikKayit when a new receipt
 * is due and then TahsilatMakbuzDetayKayit, which spreads grouped property and water payments over
 * the underlying accrual details. TahsilatLog copies an existing receipt into a log table and
 * deletes it, and runs when a receipt number is written again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using Tahsilat.Lib.CLib;
using Kent.Common;

using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;

using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;

namespace Tahsilat.WS.CIslem
{

    /// <summary>
    /// The class has no fields, so nothing is shared between calls; every method creates its own
    /// helper objects and rereads desk, taxpayer and parameter records from the database each time
    /// it runs.
    /// </summary>
    public class TahsilatIslemiCI
    {
        ////--------------------------------------------------------------------
        public DataTable BorcOku(TahsilatBorcOkumaKriterleri pBorc)
        {
            // Builds the BORC table the collection screen works from, in stages. The SQL text
            // grows step by step: a fixed column list, optional columns that depend on database
            // functions, an owner filter chosen by IslemTuru, a declaration type filter chosen by
            // the property debt mode, and a section filter from the desk's permissions. For most
            // call types a UNION ALL branch for grouped water index rows follows. After execution,
            // grouped property rows may be appended, rows are re-sorted, and each row gets EK_
            // columns that the screen and TahsilatKayit rely on.
            DataTable dtbl = new DataTable();

            GelirBolumleri bolumTipi = new GelirBolumleri();
            GelirBeyanTipleri beyanTipi = new GelirBeyanTipleri();
            // The EmlakBorcSekli value of this record decides how property declarations are read
            // below. With value 2 they are summed into groups by EmlakBorcTopluOku; with any other
            // value they are read one accrual line at a time. The same value also decides whether
            // land parcel text is appended to each row's description.
            TahsilatGenelParametreCL cParam = new TahsilatGenelParametreCI().OkuKey(1, 0);
            // A caller that sends EmlakBorcSekli 1 forces the per-line mode for this call,
            // overriding a stored value of 2. Any other criteria value leaves the stored setting
            // in force. The record is read fresh on every call, so the override never outlives the
            // call.
            if (pBorc.EmlakBorcSekli == 1) cParam.EmlakBorcSekli = 1;
            TahsilatVezneCL cVezne = new TahsilatVezneCL();
            // The desk's ten permission flags become the BOLUMTIPI filter below. Its
            // EmlakAlabilirmi flag is also one of the two conditions for appending grouped
            // property rows after the query runs.
            cVezne = new TahsilatVezneCI().OkuId(pBorc.VezneId);

            BireyKurum.Lib.CLib.BvkSicilCL cSicil = new BireyKurum.Lib.CLib.BvkSicilCL();
            // Only the Id of this record is used, to fill SICILID on the grouped property rows
            // that are added in memory rather than returned by the main query.
            cSicil = (new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(pBorc.SicilId));

            string sSql = "";

            VtIslem cVt = new VtIslem();
            // Three fixed tax item ids. A row whose SBTVERGIKALEMIID equals any of them gets
            // EK_PARCALIODEME 1 in the row loop; every other row gets 0.
            long vergiKalemiGrupId1 = 90;
            long vergiKalemiGrupId2 = 91;
            long vergiKalemiGrupId3 = 92;
            bool hacizVarMiFonksiyonuVarmi = false;
            // Each function test keeps the result schema the same whether or not the function
            // exists in the connected database. When the function is absent, a constant with the
            // same column name is selected instead, so the row loop can always read HACIZ,
            // ADAPARSEL, SBTKULLANIMTURU, SUACIKLAMA and ABONEKODU without checking for the
            // column.
            if (cVt.VtObjeVarmi("FN_HACIZVARMI"))
            {
                hacizVarMiFonksiyonuVarmi = true;
            }

            //EMLAK
            bool fonkEmlakBeyanSonYili = false;
            // When present, this function supplies the year used to pick one BVKBEYANHESAPEMLAK
            // row per declaration in the outer join further down. That join in turn fills
            // ADAPARSEL and SBTKULLANIMTURU.
            if (cVt.VtObjeVarmi("FN_EMLAKBEYANSONYILI"))
            {
                fonkEmlakBeyanSonYili = true;
            }


            //Su abone fonksiyonu var mı
            bool suAbonefonksiyonVarmi = false;
            // Besides choosing how SUACIKLAMA and ABONEKODU are selected, this flag decides
            // whether the water index UNION branch is added at all.
            if (cVt.VtObjeVarmi("FN_SUBEYANABONENO"))
            {
                suAbonefonksiyonVarmi = true;
            }

            // The payment date is converted once to the string form the SQL helpers take. It is
            // the reference date for FN_GECIKMEHESAP in the first SELECT and for FN_GECIKME in the
            // water branch, so late fees are computed as of the date the payer pays, not the
            // server's current date.
            string stDate = ObjeDonustur.KentDateString(pBorc.OdemeTarihi);
            string sEmlakJoin = "";
            // The express desk table is joined only through the condition added in the IslemTuru 5
            // block further down. This FROM entry and that condition belong together and have to
            // change together, otherwise the extra table would repeat every debt row once per
            // express desk record.
            if (pBorc.IslemTuru == 5) sEmlakJoin = ", BVKBEYANDETAYEKSPRESVEZNE E ";

            //GENEL BÖLÜMLER (YATIRIMDAN,CEVRE,RUHSAT.....VS)
            sSql = "";
            // First SELECT of the query. The water UNION branch matches its column count and order
            // position by position, so a column added here must be added there in the same place.
            // Rows from this part carry EMLAKBORCSEKLI 1, which later tells TahsilatKayit to check
            // each selected line against its own accrual detail.
            sSql = @" SELECT V.SBTVERGIKALEMIID, V.VERGIADI, V.VADETARIHI, V.VADEYILI, V.TAKSITNO, V.DONEMSIRA,V.YILI,
                        V.HEDEFID, V.DETAYKOD, V.BEYANTIPI, V.BOLUMTIPI, V.BVKSICILSUBEID, S.ID AS SICILID, 
                        V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM,  
                        FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + SqlVtIslem.SqlKolonEkle(stDate) + @" ) AS GECIKME, 
                        FN_NUMADRES(V.NUMBAGIMSIZBOLUMID) AS BEYANADRES, 
                        V.BVKTAHAKKUKDETAYID, NVL(FN_HACIZTAHSILATKONTROL(V.BVKTAHAKKUKDETAYID),0) AS HACIZTAHSILATEDILEMEZ,
                        FN_HACIZVARAKASIYILNO(V.BVKTAHAKKUKDETAYID) AS HACIZYILNO,
                        V.BVKBEYANID, V.NUMBAGIMSIZBOLUMID, V.GUZERGAHPLAKAID, V.VERGIGECIKMEALINIRMI, V.BEYANACIKLAMA, V.VERGITURU, V.VERGIKODU,
                        V.PESINODEMEINDIRIMIUYGULANIR, V.PESINODEMEINDIRIMIOPSIYONGUN, V.PESINODEMEINDIRIMORANI, 
                        V.TAHAKKUKTARIHI, V.TAHAKKUKNO, V.BEYANSIRA, V.SICILBEYANSIRA, 1 AS EMLAKBORCSEKLI,
                        (SELECT KODU ||'-'|| ADI SUBE FROM BVKSICILSUBE WHERE ID= V.BVKSICILSUBEID) SUBEKODUADI, ";
            // With the function present, a row that has a property account record shows ' Ada:…
            // Parsel:…' and the usage type name. Rows without such a record get empty strings from
            // the CASE. Without the function, both columns are constant empty strings.
            if (fonkEmlakBeyanSonYili)
                sSql += @" CASE WHEN EH.BVKBEYANID>0 THEN ' Ada:'||EH.TAPUMUDADA ||' Parsel:'||EH.TAPUMUDPARSEL ELSE '' END ADAPARSEL,
                        CASE WHEN EH.BVKBEYANID>0 THEN  (SELECT ADI FROM SBTKULLANIMTURU WHERE ID=EH.SBTKULLANIMTURUID)  ELSE '' END SBTKULLANIMTURU,";
            else
                sSql += " '' ADAPARSEL,'' SBTKULLANIMTURU,";

            // The two conditions are exact opposites, so exactly one HACIZ column is emitted. Its
            // value is only carried into the result and is not read by the row loop below.
            if (hacizVarMiFonksiyonuVarmi)
                sSql += " FN_HACIZVARMI(V.BVKTAHAKKUKDETAYID) AS HACIZ ,";
            if (!hacizVarMiFonksiyonuVarmi)
                sSql += " 0 AS HACIZ  , ";

            // In this branch SUENDEXID is always 0. Only rows from the water UNION branch carry a
            // real water index id, which TahsilatMakbuzDetayKayit needs to spread a water payment.
            if (suAbonefonksiyonVarmi)
            {
                sSql += @" CASE WHEN  nvl(FN_SUBEYANABONENO(V.DETAYKOD),0)>0 THEN ' Abone No:'|| FN_SUBEYANABONENO(V.DETAYKOD) END  SUACIKLAMA ,nvl(FN_SUBEYANABONENO(V.DETAYKOD),0) ABONEKODU,0 SUENDEXID  ";
            }
            else
            {
                sSql += " '' SUACIKLAMA ,0 ABONEKODU, 0 SUENDEXID ";
            }
            // The (+) markers make BVKBEYANHESAPEMLAK an outer join. Debts without a property
            // account row for the year chosen by FN_EMLAKBEYANSONYILI still appear, with null EH
            // columns and therefore an empty ADAPARSEL.
            if (fonkEmlakBeyanSonYili)
            {
                sSql += @"  FROM V_BVKBORC V, BVKSICIL S ,BVKBEYANHESAPEMLAK EH " + sEmlakJoin + @"
                        WHERE V.BVKSICILID = S.ID   AND EH.BVKBEYANID(+) = V.BVKBEYANID AND EH.YILI(+)=FN_EMLAKBEYANSONYILI(V.BVKBEYANID)";
            }
            else
            {
                sSql += @"  FROM V_BVKBORC V, BVKSICIL S " + sEmlakJoin + @"
                        WHERE V.BVKSICILID = S.ID  ";
            }

            // IslemTuru selects the owner filter. Value 1 filters by taxpayer code. Value 2 adds
            // the water subscriber number. Value 3 adds region, the two vehicle work license
            // declaration types and a DETAYKOD equal to the plate record id. Value 5 is the
            // express desk lookup. A value outside these adds no owner filter here.
            if (pBorc.IslemTuru == 1) sSql += @" AND S.KODU = " + SqlVtIslem.SqlKolonEkle(pBorc.SicilKodu);
            // The subscriber match compares the water function's result, turned into 0 by NVL when
            // it is null, with the requested subscriber code.
            if (pBorc.IslemTuru == 2)
            {
                sSql += @" AND S.KODU = " + SqlVtIslem.SqlKolonEkle(pBorc.SicilKodu);
                sSql += @" AND  nvl(FN_SUBEYANABONENO(V.DETAYKOD),0) = " + SqlVtIslem.SqlKolonEkle(pBorc.AboneKodu);
            }
            // Type 3 narrows the read to the work license debts of one plate record in one region
            // for the given taxpayer code.
            if (pBorc.IslemTuru == 3)
            {
                sSql += @" AND S.KODU = " + SqlVtIslem.SqlKolonEkle(pBorc.SicilKodu);
                sSql += @" AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBorc.BolgeId);
                sSql += @" AND V.BEYANTIPI IN ( " + SqlVtIslem.SqlKolonEkle(beyanTipi.BeyanTipi_AracCalismaRuhsati) + "," + SqlVtIslem.SqlKolonEkle(beyanTipi.BeyanTipi_AracCalismaRuhsatiKabahatler) + " )";
                sSql += @" AND V.DETAYKOD = " + SqlVtIslem.SqlKolonEkle(pBorc.PlakaSicilId);
            }
            if (pBorc.IslemTuru == 5)
            {
                // Express desk debts are read under taxpayer id 1, the same id TahsilatKayit gives
                // the receipt's taxpayer copy when an express declaration id is supplied. They are
                // then narrowed to one declaration by its SICILBEYANSIRA.
                sSql += @" AND S.ID = 1 ";
                sSql += @" AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBorc.BolgeId);
                sSql += " AND E.BVKBEYANID = V.BVKBEYANID ";  //duplicate kayıt gelmemesi için
                sSql += @" AND V.SICILBEYANSIRA = " + SqlVtIslem.SqlKolonEkle(pBorc.IslemNosu);
            }

            // Mode 2 removes the three property declaration types from this SELECT, because
            // EmlakBorcTopluOku returns them grouped. In both modes water index accruals are
            // removed as well, because the UNION branch returns them summed per water index
            // reading; keeping them here would list the same debt twice whenever that branch runs.
            if (cParam.EmlakBorcSekli == 2)
            {
                sSql += @" AND V.BEYANTIPI NOT IN ( " + SqlVtIslem.SqlKolonEkle(beyanTipi.BeyanTipi_EmlakMeskenBina) + "," + SqlVtIslem.SqlKolonEkle(beyanTipi.BeyanTipi_EmlakArsa) + "," + SqlVtIslem.SqlKolonEkle(beyanTipi.BeyanTipi_EmlakArazi) + "," + SqlVtIslem.SqlKolonEkle(beyanTipi.BeyanTipi_SuEndexTahakkuk) + " )";
            }
            else
            {
                sSql += @" AND V.BEYANTIPI !=" + SqlVtIslem.SqlKolonEkle(beyanTipi.BeyanTipi_SuEndexTahakkuk);
            }


            //VEZNE TEMEL YETKİLERE GÖRE BORÇ OKUMA..
            string sVezneYetki = "";

            // Each permission flag adds its two-digit section code and a comma, so a desk allowed
            // property and water builds "01,02," before trimming. The codes go into the IN list
            // without SqlKolonEkle, so the database reads them as numeric literals and compares
            // them with BOLUMTIPI as numbers.
            if (cVezne.EmlakAlabilirmi > 0) sVezneYetki += "01,";
            if (cVezne.SuAlabilirmi > 0) sVezneYetki += "02,";
            if (cVezne.CtvAlabilirmi > 0) sVezneYetki += "03,";
            if (cVezne.ReklamAlabilirmi > 0) sVezneYetki += "04,";
            if (cVezne.GenThkAlabilirmi > 0) sVezneYetki += "05,";
            if (cVezne.KiraAlabilirmi > 0) sVezneYetki += "06,";
            if (cVezne.YatKatAlabilirmi > 0) sVezneYetki += "07,";
            if (cVezne.AracCalismaRuhsatiAlabilirmi > 0) sVezneYetki += "08,";
            if (cVezne.HalRusumAlabilirmi > 0) sVezneYetki += "09,";
            if (cVezne.EmanetAlabilirmi > 0) sVezneYetki += "10,";

            // Drops the trailing comma: "01,02," has length 6, so Substring(0, 5) gives "01,02".
            if (sVezneYetki.Length > 0)
            {int nU = sVezneYetki.Length - 1; sVezneYetki = sVezneYetki.Substring(0, nU); }
            // An empty list adds no section condition at all. That happens here for TUMBORC, and
            // also when the desk has none of the ten flags set.
            if (pBorc.VezneBorcTuru == "TUMBORC") sVezneYetki = ""; //tüm borç okunsun
            if (sVezneYetki.Length > 0)
            {
                sSql += @" AND V.BOLUMTIPI IN ( " + sVezneYetki + " )";
            }
            // The water index branch is skipped for express desk reads and when FN_SUBEYANABONENO
            // is not in the database. In those cases water index debts do not appear in the result
            // at all, since the SELECT above already excludes them.
            if (pBorc.IslemTuru != 5)
            {                
                //Su endeks borç satırları...
                if (suAbonefonksiyonVarmi)
                {
                    // UNION ALL keeps every row from both parts without removing duplicates. The
                    // second SELECT must list the same number of columns in the same order as the
                    // first.
                    sSql += @"
                                UNION ALL ";
                    // The inner query sums V_BVKBORC rows of declaration type 21 into one row per
                    // declaration, taxpayer, due date, installment and water index reading,
                    // keeping the reading values for the description. FN_GECIKME computes the late
                    // fee on the summed total and due date. Tax item columns come from the
                    // SBTVERGIKALEMI row with id 30. The accrual detail id is 0, and
                    // EMLAKBORCSEKLI 3 marks the row so that TahsilatMakbuzDetayKayit spreads its
                    // payment over the details sharing its SUENDEXID.
                    sSql += @" SELECT VK.ID SBTVERGIKALEMIID,  VK.ADI VERGIADI, T.VADETARIHI, T.YILI, T.TAKSITNO, T.DONEMSIRA,T.YILI,
                        B.HEDEFID, B.DETAYKOD, T.BEYANTIPI, T.BOLUMTIPI, 0 BVKSICILSUBEID, S.ID AS SICILID, 
                        T.BORCTUTAR, T.BORCKDV, T.BORCTOPLAM,FN_GECIKME(1,1,0,T.BORCTOPLAM,T.VADETARIHI," + SqlVtIslem.SqlKolonEkle(stDate) + @") GECIKME, 
                        FN_NUMADRES(B.NUMBAGIMSIZBOLUMID) AS BEYANADRES, 
                        0 BVKTAHAKKUKDETAYID, NVL(FN_HACIZTAHSILATKONTROL(0),0) AS HACIZTAHSILATEDILEMEZ,FN_HACIZVARAKASIYILNO(0) AS HACIZYILNO,
                        T.BVKBEYANID, B.NUMBAGIMSIZBOLUMID, B.GUZERGAHPLAKAID, VK.GECIKMEALINIRMI VERGIGECIKMEALINIRMI, B.ACIKLAMA BEYANACIKLAMA, VK.VERGITURU, VK.KODU VERGIKODU,
                        VK.PESINODEMEINDIRIMIUYGULANIR, VK.PESINODEMEINDIRIMIOPSIYONGUN, VK.PESINODEMEINDIRIMORANI, 
                         T.TAHAKKUKTARIHI,  0 TAHAKKUKNO, B.BEYANSIRA,B.SICILBEYANSIRA, 3 AS EMLAKBORCSEKLI,
                          '' AS  SUBEKODUADI,  '' ADAPARSEL,  ''  SBTKULLANIMTURU, 0 AS HACIZ  ,
                           '('||T.ILKENDEX||'/'||T.SONENDEX||'='||T.SARFIYAT||')Abone Kodu:'||ABONEKODU SUACIKLAMA ,ABONEKODU, SUENDEXID 
                         FROM (SELECT BVKBEYANID,V.BVKSICILID, BEYANTIPI, BOLUMTIPI,  VADETARIHI,TAHAKKUKTARIHI,V.YILI, TAKSITNO,DONEMSIRA,SUENDEXID,ILKENDEX,SONENDEX,SARFIYAT,ABONEKODU, COUNT(BVKBEYANID) AS SAYISI,
                             SUM(BORCTUTAR) AS BORCTUTAR,  SUM(BORCKDV) AS BORCKDV, SUM(BORCTOPLAM) AS BORCTOPLAM
                        FROM  V_BVKBORC V
                        INNER JOIN SUENDEX ENX ON  V.SUENDEXID= ENX.ID
                        INNER JOIN SUABONESICILHAREKET ASH ON ENX.SUABONESICILHAREKETID=ASH.ID
                        INNER JOIN SUABONETANITIMI ABO ON ASH.SUABONETANITIMIID=ABO.ID
                        WHERE BEYANTIPI= 21 ";
                    // The owner filter here is narrower than in the first SELECT. IslemTuru 1 and
                    // 3 both filter only by taxpayer code, 2 also filters by subscriber code, and
                    // other values add nothing. The region and plate criteria of type 3 therefore
                    // do not reach the water rows.
                    if (pBorc.IslemTuru == 1 || pBorc.IslemTuru == 3) sSql += " AND SICILKODU = " + SqlVtIslem.SqlKolonEkle(pBorc.SicilKodu);
                    if (pBorc.IslemTuru == 2)
                    {
                        sSql += " AND SICILKODU = " + SqlVtIslem.SqlKolonEkle(pBorc.SicilKodu);
                        sSql += " AND ABONEKODU = " + SqlVtIslem.SqlKolonEkle(pBorc.AboneKodu);
                    }
                    sSql +=@" GROUP BY BVKBEYANID,v.BVKSICILID,BEYANTIPI, BOLUMTIPI,  VADETARIHI,V.YILI,TAHAKKUKTARIHI, TAKSITNO ,DONEMSIRA,SUENDEXID,ILKENDEX,SONENDEX,SARFIYAT,ABONEKODU
                        ORDER BY VADETARIHI, TAKSITNO, BEYANTIPI) T
                        INNER JOIN BVKSICIL S ON T.BVKSICILID = S.ID
                        INNER JOIN  BVKBEYAN B ON T.BVKBEYANID = B.ID
                        INNER JOIN SBTVERGIKALEMI VK ON VK.ID = 30 ";

                    if (pBorc.VezneBorcTuru == "TUMBORC") sVezneYetki = ""; //tüm borç okunsun
                    // The same section list built for the first SELECT filters the grouped water
                    // rows on T.BOLUMTIPI. When the list is empty, no condition is added.
                    if (sVezneYetki.Length > 0)
                    {
                        sSql += @" AND T.BOLUMTIPI IN ( " + sVezneYetki + " )";
                    }

                    // This ORDER BY applies to the whole union result. The DefaultView sort below
                    // replaces it, so it only affects the raw reader output.
                    sSql += @"  ORDER BY VADETARIHI, BEYANTIPI, BVKBEYANID, TAKSITNO , DONEMSIRA";
                }
            }

            // Runs the assembled text in one round trip. The rest of the method works on this
            // DataTable in memory, apart from the per-row plate lookups and the grouped property
            // read.
            dtbl = VtIslem.ExecuteReader(sSql);

            dtbl.TableName = "BORC";

            //EMLAK TOPLU BORÇ
            if (cVezne.EmlakAlabilirmi > 0 && cParam.EmlakBorcSekli == 2)
            {

                // Grouped property rows are appended only when the desk may collect property and
                // the effective mode is 2, so a caller that forces mode 1 never reaches this
                // block. The grouped read filters by taxpayer code alone; it applies neither the
                // desk's section list nor the IslemTuru filters.
                DataTable dtEmlakBorcToplu = new DataTable();
                dtEmlakBorcToplu = EmlakBorcTopluOku(pBorc);

                foreach (DataRow row in dtEmlakBorcToplu.Rows)
                {
                    // The grouped query names its amount columns TUTAR, KDV and TOPLAM. They are
                    // read here and written to the BORC columns BORCTUTAR, BORCKDV and BORCTOPLAM
                    // below.
                    int satirBeyanTipi = ObjeDonustur.KentInt(row["BEYANTIPI"]);
                    int satirBolumTipi = ObjeDonustur.KentInt(row["BOLUMTIPI"]);
                    long vergiKalemiId = ObjeDonustur.KentLong(row["SBTVERGIKALEMIID"]);
                    int yillar = ObjeDonustur.KentInt(row["YILI"]);
                    int taksitNo = ObjeDonustur.KentInt(row["TAKSITNO"]);
                    DateTime? vadeTarihi = ObjeDonustur.KentDate(row["VADETARIHI"]);
                    decimal borcTutar = ObjeDonustur.KentDecimal(row["TUTAR"]);
                    decimal borcKdv = ObjeDonustur.KentDecimal(row["KDV"]);
                    decimal borcToplam = ObjeDonustur.KentDecimal(row["TOPLAM"]);
                    decimal gecikmeTutar = ObjeDonustur.KentDecimal(row["GECIKME"]);
                    int emlakBeyanSayisi = ObjeDonustur.KentInt(row["EMLAKBEYANSAYISI"]);

                    SbtVergiKalemiCL cVkalemi = new SbtVergiKalemiCL();
                    // One tax item read per grouped row supplies the code, name, late fee flag and
                    // tax type, which the grouped query does not return.
                    cVkalemi = new SbtVergiKalemiCI().OkuId(vergiKalemiId);

                    // Rows.Add with no values appends a new row. Columns not assigned below, such
                    // as DONEMSIRA, SICILBEYANSIRA, ADAPARSEL, SUBEKODUADI and SUACIKLAMA, keep
                    // their column defaults, and the description code reads them through the
                    // ObjeDonustur helpers.
                    DataRow detayrow = dtbl.Rows.Add();
                    detayrow["BEYANTIPI"] = satirBeyanTipi;
                    detayrow["BOLUMTIPI"] = satirBolumTipi;
                    detayrow["SBTVERGIKALEMIID"] = cVkalemi.Id;
                    detayrow["VERGIKODU"] = cVkalemi.Kodu;
                    detayrow["VERGIADI"] = cVkalemi.Adi;
                    detayrow["TAKSITNO"] = taksitNo;
                    detayrow["VADETARIHI"] = vadeTarihi;
                    detayrow["BORCTUTAR"] = borcTutar;
                    detayrow["BORCKDV"] = borcKdv;
                    detayrow["BORCTOPLAM"] = borcToplam;
                    detayrow["GECIKME"] = gecikmeTutar;
                    detayrow["YILI"] = yillar;
                    detayrow["VADEYILI"] = ObjeDonustur.KentDateYil(vadeTarihi); 
                    // HEDEFID, DETAYKOD, the address and the declaration id are left blank because
                    // one grouped row stands for several declarations and accruals.
                    detayrow["HEDEFID"] = 0;
                    detayrow["DETAYKOD"] = 0;
                    detayrow["SICILID"] = cSicil.Id;
                    detayrow["BEYANADRES"] = "";
                    // A grouped row carries accrual detail id 0. TahsilatKayit skips its
                    // per-detail balance and existence checks for rows whose EMLAKBORCSEKLI is not
                    // 1. TahsilatMakbuzDetayKayit later finds the individual details again from
                    // taxpayer code, tax item, due date, installment and declaration type.
                    detayrow["BVKTAHAKKUKDETAYID"] = 0;
                    detayrow["BVKBEYANID"] = 0;
                    detayrow["NUMBAGIMSIZBOLUMID"] = 0;
                    detayrow["GUZERGAHPLAKAID"] = 0;
                    detayrow["VERGIGECIKMEALINIRMI"] = cVkalemi.GecikmeAlinirmi;
                    detayrow["VERGITURU"] = cVkalemi.VergiTuru;
                    // A zero discount flag and rate mean the early payment discount block never
                    // applies to grouped property rows.
                    detayrow["PESINODEMEINDIRIMIUYGULANIR"] = 0;
                    detayrow["PESINODEMEINDIRIMIOPSIYONGUN"] = 0;
                    detayrow["PESINODEMEINDIRIMORANI"] = 0;
                    detayrow["TAHAKKUKNO"] = 0;
                    detayrow["BEYANSIRA"] = 0;
                    detayrow["BEYANACIKLAMA"] = "";

                    // TahsilatMakbuzDetayKayit tests mode 2, together with section 1 and amount
                    // line type 1, to start spreading the paid amount over the individual property
                    // accruals.
                    detayrow["EMLAKBORCSEKLI"] = 2;
                }
            }

            // Due date is the first key, so the oldest debts come first. Rows equal on every
            // earlier key are finally ordered by tax item code.
            dtbl.DefaultView.Sort = "VADETARIHI ASC, BOLUMTIPI ASC, BEYANTIPI ASC, SICILBEYANSIRA ASC, TAKSITNO ASC, BVKBEYANID ASC, VERGIKODU ASC";
            // ToTable copies the rows into a new table in view order. The row loop below and
            // EK_SIRA therefore follow the sorted order, not the query order.
            dtbl = dtbl.DefaultView.ToTable();

            // Each pass of the row loop assigns every one of these columns. The exceptions are the
            // three EK_INDIRIMONCESI columns, which are set only for discounted rows and stay
            // empty otherwise.
            dtbl.Columns.Add("EK_SIRA", typeof(int));
            dtbl.Columns.Add("EK_SEC", typeof(int));
            dtbl.Columns.Add("EK_ACIKLAMA", typeof(string));
            dtbl.Columns.Add("EK_ACIKLAMA2", typeof(string));
            dtbl.Columns.Add("EK_BOLUMTIPIADI", typeof(string));
            dtbl.Columns.Add("EK_BEYANTIPIADI", typeof(string));
            dtbl.Columns.Add("EK_ILKDURUMUTUTAR", typeof(decimal));
            dtbl.Columns.Add("EK_ILKDURUMUKDV", typeof(decimal));
            dtbl.Columns.Add("EK_ILKDURUMUTOPLAM", typeof(decimal));
            dtbl.Columns.Add("EK_ILKDURUMUSONUCTOPLAM", typeof(decimal));
            dtbl.Columns.Add("EK_HESAPLANANGECIKME", typeof(decimal));
            dtbl.Columns.Add("EK_SONUCTOPLAM", typeof(decimal));
            dtbl.Columns.Add("EK_INDIRIMVAR", typeof(int));
            dtbl.Columns.Add("EK_INDIRIMACIKLAMA", typeof(string));
            dtbl.Columns.Add("EK_INDIRIMONCESITUTAR", typeof(decimal));
            dtbl.Columns.Add("EK_INDIRIMONCESIKDV", typeof(decimal));
            dtbl.Columns.Add("EK_INDIRIMONCESITOPLAM", typeof(decimal));
            dtbl.Columns.Add("EK_TAHSILATAENGELVARMI", typeof(int));
            dtbl.Columns.Add("EK_TAHSILATAENGELACIKLAMA", typeof(string));
            dtbl.Columns.Add("EK_PLAKAKODU", typeof(string));
            dtbl.Columns.Add("EK_PLAKAKOOPERATIFADI", typeof(string));
            dtbl.Columns.Add("EK_PARCALIODEME", typeof(int));

            string stAcik = "";
            string stAcik2 = "";
            // EK_SIRA numbers rows from 1 in sorted order. The counter advances once per row at
            // the end of the loop.
            int nSira = 1;
            foreach (DataRow row in dtbl.Rows)
            {
                stAcik = "";
                // Water rows, BOLUMTIPI 2, use a dash format. With YILI 0, TAKSITNO 3, DONEMSIRA
                // 2, SUACIKLAMA " Abone No:7", code K and name N, the text becomes "3-2 Abone No:7
                // K-N". No separator is added after DONEMSIRA, and any zero part is simply left
                // out.
                if (ObjeDonustur.KentInt(row["BOLUMTIPI"]) == 2)
                {
                    if (ObjeDonustur.KentInt(row["YILI"]) > 0) stAcik += ObjeDonustur.KentInt(row["YILI"]) + "-";
                    if (ObjeDonustur.KentInt(row["TAKSITNO"]) > 0) stAcik += ObjeDonustur.KentInt(row["TAKSITNO"]) + "-";
                    if (ObjeDonustur.KentInt(row["DONEMSIRA"]) > 0) stAcik += ObjeDonustur.KentInt(row["DONEMSIRA"]);
                    stAcik += ObjeDonustur.KentDbString(row["SUACIKLAMA"]);
                    stAcik += " " + ObjeDonustur.KentString(row["VERGIKODU"]);
                    stAcik += "-" + ObjeDonustur.KentString(row["VERGIADI"]);
                }
                else
                {
                    // Other sections read as an installment. TAKSITNO 2, BOLUMTIPI 1,
                    // SICILBEYANSIRA 4, code K and name N give "2.Taksit Byn-4 K-N". Section 5
                    // leaves out the word "Taksit", so the same values there give "2. Byn-4 K-N".
                    if (ObjeDonustur.KentInt(row["YILI"]) > 0) stAcik += ObjeDonustur.KentInt(row["YILI"]) + "-";
                    if (ObjeDonustur.KentInt(row["TAKSITNO"]) > 0) stAcik += ObjeDonustur.KentInt(row["TAKSITNO"]) + ".";
                    if (ObjeDonustur.KentInt(row["BOLUMTIPI"]) != 5) stAcik += "Taksit";
                    if (ObjeDonustur.KentLong(row["SICILBEYANSIRA"]) > 0) stAcik += " Byn-" + ObjeDonustur.KentString(row["SICILBEYANSIRA"]);
                    stAcik += " " + ObjeDonustur.KentString(row["VERGIKODU"]);
                    stAcik += "-" + ObjeDonustur.KentString(row["VERGIADI"]);
                    // Parcel text is added only in per-line mode, where ADAPARSEL comes from the
                    // outer join. Grouped property rows carry no such value.
                    if (cParam.EmlakBorcSekli != 2) //toplu borç seçilmemişse
                    {
                        if (ObjeDonustur.KentString(row["ADAPARSEL"]) != "") stAcik += " " + ObjeDonustur.KentString(row["SBTKULLANIMTURU"]) + ObjeDonustur.KentString(row["ADAPARSEL"]);
                    }
                    // SUBEKODUADI comes from the correlated subquery on BVKSICILSUBE. Water index
                    // and grouped rows set it empty or leave it unset, so they get no branch text.
                    if (ObjeDonustur.KentString(row["SUBEKODUADI"]).Length > 0) stAcik += " Şube:" + ObjeDonustur.KentString(row["SUBEKODUADI"]);

                }

                stAcik2 = ObjeDonustur.KentString(row["BEYANACIKLAMA"]);

                row["EK_PLAKAKODU"] = "";
                row["EK_PLAKAKOOPERATIFADI"] = "";
                // Vehicle work license rows keep the plate record id in DETAYKOD. Each such row
                // runs one extra query for the plate code and cooperative name, using only the
                // first returned row. When the GUZERGAHPLAKA table does not exist, both columns
                // stay empty strings.
                if (ObjeDonustur.KentInt(row["BOLUMTIPI"]) == bolumTipi.BolumTipi_AracCalismaRuhsati)
                {
                    long plakaSicilId = ObjeDonustur.KentLong(row["DETAYKOD"]);

                    if (cVt.VtTabloVarmi("", "GUZERGAHPLAKA"))
                    {
                        sSql = "Select * FROM V_GUZERGAHPLAKASICILDETAY WHERE GUZERGAHPLAKASICILID = " + SqlVtIslem.SqlKolonEkle(plakaSicilId);
                        DataTable dtPlaka = VtIslem.ExecuteReader(sSql);
                        if (dtPlaka.Rows.Count > 0)
                        {
                            row["EK_PLAKAKODU"] = ObjeDonustur.KentString(dtPlaka.Rows[0]["GUZERGAHPLAKAKODU"]);
                            row["EK_PLAKAKOOPERATIFADI"] = ObjeDonustur.KentString(dtPlaka.Rows[0]["GUZERGAHKOOPADI"]);
                        }
                    }
                }

                // Rows of the three fixed tax items get EK_PARCALIODEME 1; every other row keeps
                // the 0 set just before.
                long vergiKalemiId = 0;
                vergiKalemiId = ObjeDonustur.KentLong(row["SBTVERGIKALEMIID"]);
                row["EK_PARCALIODEME"] = 0;
                if (vergiKalemiGrupId1 + vergiKalemiGrupId2 + vergiKalemiGrupId3 > 0)
                {
                    if (vergiKalemiId == vergiKalemiGrupId1) row["EK_PARCALIODEME"] = 1;
                    if (vergiKalemiId == vergiKalemiGrupId2) row["EK_PARCALIODEME"] = 1;
                    if (vergiKalemiId == vergiKalemiGrupId3) row["EK_PARCALIODEME"] = 1;
                }

                row["EK_SIRA"] = nSira;
                row["EK_SEC"] = 0;
                row["EK_ACIKLAMA"] = stAcik;
                row["EK_ACIKLAMA2"] = stAcik2;
                // Section and declaration type names come from GelirBolumleri and
                // GelirBeyanTipleri. Declaration type 1 is the exception: it shows "Bina-" plus
                // the trimmed usage type name from the property join.
                row["EK_BOLUMTIPIADI"] = bolumTipi.GelirBolumTipiAdi(ObjeDonustur.KentInt(row["BOLUMTIPI"]));
                if (ObjeDonustur.KentInt(row["BEYANTIPI"]) == 1)
                    row["EK_BEYANTIPIADI"] = "Bina-" + ObjeDonustur.KentString(row["SBTKULLANIMTURU"]).Trim();
                else
                    row["EK_BEYANTIPIADI"] = beyanTipi.GelirBeyanTipiAdi(ObjeDonustur.KentInt(row["BEYANTIPI"]));


                // The late fee must be zeroed before the two assignments below, so that
                // EK_HESAPLANANGECIKME and EK_SONUCTOPLAM leave out a fee this tax item does not
                // charge. The zero also flows into EK_ILKDURUMUSONUCTOPLAM and into the blocking
                // check at the end of the loop.
                if (ObjeDonustur.KentInt(row["VERGIGECIKMEALINIRMI"]) == 0) row["GECIKME"] = 0;

                // EK_SONUCTOPLAM is what the payer owes for the row: total plus late fee. It is
                // recomputed in the discount block when a discount applies.
                row["EK_HESAPLANANGECIKME"] = ObjeDonustur.KentDecimal(row["GECIKME"]);
                row["EK_SONUCTOPLAM"] = ObjeDonustur.KentDecimal(row["GECIKME"]) + ObjeDonustur.KentDecimal(row["BORCTOPLAM"]);


                //İNDİRİM ERKEN ÖDEME HESAPLAR..
                decimal dTutar = 0;
                decimal dKdv = 0;
                decimal dToplam = 0;
                decimal dTutarOncesi = 0;
                decimal dKdvOncesi = 0;
                decimal dToplamOncesi = 0;
                decimal dIndirimTutar = 0;



                //Erken ödeme indirimi hesaplama
                row["EK_INDIRIMVAR"] = 0;
                row["EK_INDIRIMACIKLAMA"] = "";
                // The early payment discount needs all of the following: valid accrual and due
                // dates, a discount flag of 1, a positive rate, a payment date no later than the
                // due date, and a payment date inside the option window counted from the accrual
                // date. A row that fails any test keeps EK_INDIRIMVAR 0 and an empty discount
                // text.
                if (
                        ObjeDonustur.KentIsDate(row["TAHAKKUKTARIHI"]) &&
                        ObjeDonustur.KentIsDate(row["VADETARIHI"])
                )
                {

                    DateTime tahakkukTarihi = Convert.ToDateTime(ObjeDonustur.KentDate(row["TAHAKKUKTARIHI"]));
                    DateTime vadeTarihi = Convert.ToDateTime(ObjeDonustur.KentDate(row["VADETARIHI"]));
                    // A payment after the due date gets no discount, even if the option window
                    // counted from the accrual date has not yet ended.
                    if (ObjeDonustur.KentInt(row["PESINODEMEINDIRIMIUYGULANIR"]) == 1 &&
                        ObjeDonustur.KentDecimal(row["PESINODEMEINDIRIMORANI"]) > 0 &&
                        pBorc.OdemeTarihi <= vadeTarihi)
                    {
                        //Alana göre indirim uygula

                        decimal dIndirimOrani = ObjeDonustur.KentDecimal(row["PESINODEMEINDIRIMORANI"]);
                        // Rates above 100 are treated as 100, so the discount can remove at most
                        // the whole amount.
                        if (dIndirimOrani > 100) dIndirimOrani = 100;


                        // Option days below 1 count as 1. The window ends nGun − 1 days after the
                        // accrual date: with 15 days and an accrual on day D, payments up to day
                        // D+14 qualify, and with 1 day only a payment on the accrual date does.
                        // The comparison uses full DateTime values, so a time part on either date
                        // can change the outcome.
                        int nGun = ObjeDonustur.KentInt(row["PESINODEMEINDIRIMIOPSIYONGUN"]);
                        if (nGun <= 0) nGun = 1;
                        DateTime dTarih = tahakkukTarihi.AddDays(nGun - 1);
                        if (pBorc.OdemeTarihi <= dTarih)
                        {
                            // The undiscounted amounts are kept both in locals and in the
                            // EK_INDIRIMONCESI columns. TahsilatKayit later uses the matching
                            // IndirimOncesi values of the selected line to record how much of the
                            // accrual the discount cancels.
                            dTutar = ObjeDonustur.KentDecimal(row["BORCTUTAR"]);
                            dKdv = ObjeDonustur.KentDecimal(row["BORCKDV"]);
                            dToplam = ObjeDonustur.KentDecimal(row["BORCTOPLAM"]);
                            dTutarOncesi = dTutar;
                            dKdvOncesi = dKdv;
                            dToplamOncesi = dToplam;

                            row["EK_INDIRIMONCESITUTAR"] = dTutar;
                            row["EK_INDIRIMONCESIKDV"] = dKdv;
                            row["EK_INDIRIMONCESITOPLAM"] = dToplam;

                            //INDIRIM HESAPLA
                            if (dTutar > 0)
                            {
                                // The amount discount is the amount times rate/100, rounded to 2
                                // decimals by KentSayiYuvarla with YuvarlamaSekli.Yukari. An
                                // amount of 100 at rate 10 loses 10.00, leaving 90.00.
                                dIndirimTutar = KentCommon.KentSayiYuvarla(dTutar * (dIndirimOrani / Convert.ToDecimal(100)), YuvarlamaSekli.Yukari, 2);
                                dTutar = dTutar - dIndirimTutar;
                            }
                            if (dKdv > 0)
                            {
                                // For KDV the rate fraction is rounded first and then multiplied,
                                // and the product is not rounded again. KDV 18 at rate 10 loses 18
                                // × 0.10 = 1.8, leaving 16.2.
                                dIndirimTutar = dKdv * KentCommon.KentSayiYuvarla(dIndirimOrani / Convert.ToDecimal(100), YuvarlamaSekli.Yukari, 2);
                                dKdv = dKdv - dIndirimTutar;
                            }

                            // The new total is rebuilt from the discounted parts, which is why
                            // discounted rows pass the Tutar+Kdv=Toplam check below. With 90 and
                            // 16.2 the total is 106.2, and for an original total of 118 the
                            // description gains the rounded difference of 11.8.
                            dToplam = dTutar + dKdv;
                            row["EK_ACIKLAMA"] += "(E.Ö.İ=" + ObjeDonustur.KentString(KentCommon.KentSayiYuvarla((dToplamOncesi - dToplam), YuvarlamaSekli.Yukari, 2)) + "TL.)";

                            // From here on the BORC columns hold the discounted amounts the payer
                            // will pay. EK_SONUCTOPLAM is recomputed from them plus the late fee,
                            // which may already have been zeroed.
                            row["BORCTUTAR"] = dTutar;
                            row["BORCKDV"] = dKdv;
                            row["BORCTOPLAM"] = dToplam;
                            row["EK_SONUCTOPLAM"] = ObjeDonustur.KentDecimal(row["GECIKME"]) + ObjeDonustur.KentDecimal(row["BORCTOPLAM"]); ;

                            row["EK_INDIRIMVAR"] = 1;
                            string sAcik = "";
                            sAcik += "Indirimsiz Toplam = " + ObjeDonustur.KentString(dToplamOncesi) + " - ";
                            sAcik += "Indirimli Toplam = " + ObjeDonustur.KentString(dToplam);
                            row["EK_INDIRIMACIKLAMA"] = sAcik;
                        }
                    }
                }

                // Snapshot of the payable amounts after any discount and late fee zeroing, kept in
                // columns apart from the BORC columns.
                row["EK_ILKDURUMUTUTAR"] = ObjeDonustur.KentDecimal(row["BORCTUTAR"]);
                row["EK_ILKDURUMUKDV"] = ObjeDonustur.KentDecimal(row["BORCKDV"]);
                row["EK_ILKDURUMUTOPLAM"] = ObjeDonustur.KentDecimal(row["BORCTOPLAM"]);
                row["EK_ILKDURUMUSONUCTOPLAM"] = ObjeDonustur.KentDecimal(row["GECIKME"]) + ObjeDonustur.KentDecimal(row["BORCTOPLAM"]);

                row["EK_TAHSILATAENGELVARMI"] = 0;
                row["EK_TAHSILATAENGELACIKLAMA"] = "";

                // Rereads the amounts after any discount, so the checks below see the figures
                // actually payable.
                dTutar = ObjeDonustur.KentDecimal(row["BORCTUTAR"]);
                dKdv = ObjeDonustur.KentDecimal(row["BORCKDV"]);
                dToplam = ObjeDonustur.KentDecimal(row["BORCTOPLAM"]);
                // A row whose stored parts do not add up, for example 100 + 18 with a total of
                // 120, is flagged with a message telling the cashier not to collect it.
                if ((dTutar + dKdv) != dToplam)
                {
                    row["EK_TAHSILATAENGELVARMI"] = 1;
                    row["EK_TAHSILATAENGELACIKLAMA"] = "Tutar+Kdv=Toplam eşitliğini sağlamıyor. Tahsilat yapmayınız..";
                }
                // A row with zero amount and zero KDV but a positive late fee is also flagged.
                // When both checks apply, this message replaces the previous one.
                if (dTutar == 0 && dKdv == 0 && ObjeDonustur.KentDecimal(row["GECIKME"]) > 0)
                {
                    row["EK_TAHSILATAENGELVARMI"] = 1;
                    row["EK_TAHSILATAENGELACIKLAMA"] = "Tutar,Kdv sıfır(0), Gecikme > 0.. Tahsilat yapmayınız..";
                }

                nSira += 1;
            }

            return dtbl;
        }
        ////--------------------------------------------------------------------
        public DataTable VezneYetkiDisindakiBorclar(TahsilatBorcOkumaKriterleri pBorc)
        {
            // Groups the taxpayer's debts that the desk is not allowed to collect by section and
            // returns the BORCDIGER table, with one row per section 1 to 10 whose total is
            // positive. Unlike BorcOku, it filters only by taxpayer code and applies no
            // declaration type, express desk or TUMBORC handling.
            DataTable dtbl = new DataTable();

            GelirBolumleri gelirBolumleri = new GelirBolumleri();
            GelirBeyanTipleri beyanTipi = new GelirBeyanTipleri();
            TahsilatVezneCL cVezne = new TahsilatVezneCL();
            cVezne = new TahsilatVezneCI().OkuId(pBorc.VezneId);

            string stDate = ObjeDonustur.KentDateString(pBorc.OdemeTarihi);
            string sSql = "";
            // Only total, section, late fee flag and the late fee as of the payment date are
            // selected, because the method returns sums rather than individual debt lines.
            sSql += " SELECT V.BORCTOPLAM, V.BOLUMTIPI, V.VERGIGECIKMEALINIRMI, ";
            sSql += "   FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + SqlVtIslem.SqlKolonEkle(stDate) + " ) AS GECIKME ";
            sSql += " FROM V_BVKBORC V, BVKSICIL S ";
            sSql += " WHERE V.BVKSICILID = S.ID ";
            sSql += "       AND S.KODU = " + SqlVtIslem.SqlKolonEkle(pBorc.SicilKodu);

            //VEZNE TEMEL YETKİLERE GÖRE BORÇ OKUMA..
            string sVezneYetki = "";
            // The list is built exactly as in BorcOku, in "01,02" form, but below it is used with
            // NOT IN, which keeps the opposite set of sections.
            if (cVezne.EmlakAlabilirmi > 0) sVezneYetki += "01,";
            if (cVezne.SuAlabilirmi > 0) sVezneYetki += "02,";
            if (cVezne.CtvAlabilirmi > 0) sVezneYetki += "03,";
            if (cVezne.ReklamAlabilirmi > 0) sVezneYetki += "04,";
            if (cVezne.GenThkAlabilirmi > 0) sVezneYetki += "05,";
            if (cVezne.KiraAlabilirmi > 0) sVezneYetki += "06,";
            if (cVezne.YatKatAlabilirmi > 0) sVezneYetki += "07,";
            if (cVezne.AracCalismaRuhsatiAlabilirmi > 0) sVezneYetki += "08,";
            if (cVezne.HalRusumAlabilirmi > 0) sVezneYetki += "09,";
            if (cVezne.EmanetAlabilirmi > 0) sVezneYetki += "10,";
            if (sVezneYetki.Length > 0)
            {
                int nVergi = sVezneYetki.Length - 1; sVezneYetki = sVezneYetki.Substring(0, nVergi); 
            }
            if (sVezneYetki.Length > 0)
            {
                //vezne yetkisi olmayan bölümlerin borçları okunur (filtre tersine çevrildi)
                sSql += " AND V.BOLUMTIPI NOT IN ( " + sVezneYetki + " )";
            }

            DataTable dtblGenelV = null;
            dtblGenelV = VtIslem.ExecuteReader(sSql);

            // Each section has three running sums: amount, late fee, and amount plus fee. A
            // BOLUMTIPI outside 1 to 10 matches no branch and is left out of every sum.
            decimal detEmlakTutar = 0;
            decimal detEmlakGecikme = 0;
            decimal detEmlakToplam = 0;
            decimal detSuTutar = 0;
            decimal detSuGecikme = 0;
            decimal detSuToplam = 0;
            decimal detCevreTutar = 0;
            decimal detCevreGecikme = 0;
            decimal detCevreToplam = 0;
            decimal detIlanTutar = 0;
            decimal detIlanGecikme = 0;
            decimal detIlanToplam = 0;
            decimal detGenelTutar = 0;
            decimal detGenelGecikme = 0;
            decimal detGenelToplam = 0;
            decimal detKiraTutar = 0;
            decimal detKiraGecikme = 0;
            decimal detKiraToplam = 0;
            decimal detYatKatTutar = 0;
            decimal detYatKatGecikme = 0;
            decimal detYatKatToplam = 0;
            decimal detArtTutar = 0;
            decimal detArtGecikme = 0;
            decimal detArtToplam = 0;
            decimal detHalTutar = 0;
            decimal detHalGecikme = 0;
            decimal detHalToplam = 0;
            decimal detEmanetTutar = 0;
            decimal detEmanetGecikme = 0;
            decimal detEmanetToplam = 0;

            if (dtblGenelV.Rows.Count > 0)
            {
                for (int nR = 0; nR < dtblGenelV.Rows.Count; nR++)
                {
                    int bolumTipi = ObjeDonustur.KentInt(dtblGenelV.Rows[nR]["BOLUMTIPI"]);
                    int vergiGecikmeAlinirmi = ObjeDonustur.KentInt(dtblGenelV.Rows[nR]["VERGIGECIKMEALINIRMI"]);
                    decimal gecikme = ObjeDonustur.KentDecimal(dtblGenelV.Rows[nR]["GECIKME"]);
                    decimal borcToplam = ObjeDonustur.KentDecimal(dtblGenelV.Rows[nR]["BORCTOPLAM"]);
                    // A tax item that takes no late fee contributes only its debt. A total of 200
                    // with a fee of 15 adds 200, 15 and 215 to its section's sums, or 200, 0 and
                    // 200 when the flag is 0.
                    if (vergiGecikmeAlinirmi == 0) gecikme = 0;
                    decimal borcSonucToplam = borcToplam + gecikme;

                    if (bolumTipi == 1)
                    {
                        detEmlakTutar += borcToplam;
                        detEmlakGecikme += gecikme;
                        detEmlakToplam += borcSonucToplam;
                    }
                    if (bolumTipi == 2)
                    {
                        detSuTutar += borcToplam;
                        detSuGecikme += gecikme;
                        detSuToplam += borcSonucToplam;
                    }
                    if (bolumTipi == 3)
                    {
                        detCevreTutar += borcToplam;
                        detCevreGecikme += gecikme;
                        detCevreToplam += borcSonucToplam;
                    }
                    if (bolumTipi == 4)
                    {
                        detIlanTutar += borcToplam;
                        detIlanGecikme += gecikme;
                        detIlanToplam += borcSonucToplam;
                    }
                    if (bolumTipi == 5)
                    {
                        detGenelTutar += borcToplam;
                        detGenelGecikme += gecikme;
                        detGenelToplam += borcSonucToplam;
                    }
                    if (bolumTipi == 6)
                    {
                        detKiraTutar += borcToplam;
                        detKiraGecikme += gecikme;
                        detKiraToplam += borcSonucToplam;
                    }
                    if (bolumTipi == 7)
                    {
                        detYatKatTutar += borcToplam;
                        detYatKatGecikme += gecikme;
                        detYatKatToplam += borcSonucToplam;
                    }
                    if (bolumTipi == 8)
                    {
                        detArtTutar += borcToplam;
                        detArtGecikme += gecikme;
                        detArtToplam += borcSonucToplam;
                    }
                    if (bolumTipi == 9)
                    {
                        detHalTutar += borcToplam;
                        detHalGecikme += gecikme;
                        detHalToplam += borcSonucToplam;
                    }
                    if (bolumTipi == 10)
                    {
                        detEmanetTutar += borcToplam;
                        detEmanetGecikme += gecikme;
                        detEmanetToplam += borcSonucToplam;
                    }
                }
            }

            // Rows are added in section order 1 to 10, and a section whose total is zero or less
            // gets no row. An empty table therefore means no section summed to a positive total.
            dtbl.TableName = "BORCDIGER";
            dtbl.Columns.Add("BOLUMTIPI", typeof(int));
            dtbl.Columns.Add("ACIKLAMA", typeof(string));
            dtbl.Columns.Add("TUTAR", typeof(decimal));
            dtbl.Columns.Add("GECIKME", typeof(decimal));
            dtbl.Columns.Add("TOPLAM", typeof(decimal));

            // For example, property debts of 300 with 20 in late fees, outside a desk that
            // collects only water, give the single row 1, "Emlak", 300, 20, 320.
            if (detEmlakToplam > 0) dtbl.Rows.Add(new Object[] { 1, "Emlak", detEmlakTutar, detEmlakGecikme, detEmlakToplam });
            if (detSuToplam > 0) dtbl.Rows.Add(new Object[] { 2, "Su", detSuTutar, detSuGecikme, detSuToplam });
            if (detCevreToplam > 0) dtbl.Rows.Add(new Object[] { 3, "Çevre Temizlik", detCevreTutar, detCevreGecikme, detCevreToplam });
            if (detIlanToplam > 0) dtbl.Rows.Add(new Object[] { 4, "İlan Reklam", detIlanTutar, detIlanGecikme, detIlanToplam });
            if (detGenelToplam > 0) dtbl.Rows.Add(new Object[] { 5, "Genel Tahakkuk", detGenelTutar, detGenelGecikme, detGenelToplam });
            if (detKiraToplam > 0) dtbl.Rows.Add(new Object[] { 6, "Kira", detKiraTutar, detKiraGecikme, detKiraToplam });
            if (detYatKatToplam > 0) dtbl.Rows.Add(new Object[] { 7, "Yatırımlara Katılım", detYatKatTutar, detYatKatGecikme, detYatKatToplam });
            if (detArtToplam > 0) dtbl.Rows.Add(new Object[] { 8, "Araç Çalışma Ruhsatı", detArtTutar, detArtGecikme, detArtToplam });
            if (detHalToplam > 0) dtbl.Rows.Add(new Object[] { 9, "Hal Rusum", detHalTutar, detHalGecikme, detHalToplam });
            if (detEmanetToplam > 0) dtbl.Rows.Add(new Object[] { 10, "Emanet", detEmanetTutar, detEmanetGecikme, detEmanetToplam });



            return dtbl;
        }
        ////--------------------------------------------------------------------
        public DataTable EmlakBorcTopluOku(TahsilatBorcOkumaKriterleri pBorc)
        {
            // Sums the taxpayer's open property debts of the three property declaration types into
            // one row per declaration type, section, tax item, due date, year and installment,
            // then computes each group's late fee separately. BorcOku appends these rows in
            // grouped mode. TahsilatMakbuzDetayKayit later finds the individual accruals again
            // from the same grouping values.
            DataTable dtbl = new DataTable();

            GelirBeyanTipleri beyanTipi = new GelirBeyanTipleri();
            TahsilatVezneCL cVezne = new TahsilatVezneCL();
            cVezne = new TahsilatVezneCI().OkuId(pBorc.VezneId);
            BireyKurum.Lib.CLib.BvkSicilCL cSicil = new BireyKurum.Lib.CLib.BvkSicilCL();
            cSicil = (new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(pBorc.SicilId));

            string sSql = "";
            string stDate = ObjeDonustur.KentDateString(pBorc.OdemeTarihi);
            sSql = "";
            // EMLAKBEYANSAYISI counts the accrual rows in each group. GECIKME is selected as 0 so
            // that the column exists in the result and can be overwritten per row below.
            sSql = @" SELECT BEYANTIPI, BOLUMTIPI, SBTVERGIKALEMIID, VADETARIHI,YILI, TAKSITNO, COUNT(BVKBEYANID) AS EMLAKBEYANSAYISI,
                             SUM(BORCTUTAR) AS TUTAR,  SUM(BORCKDV) AS KDV, SUM(BORCTOPLAM) AS TOPLAM, 
                             0 AS GECIKME
                      FROM  V_BVKBORC V
                      WHERE V.BVKSICILID > 0
                            AND SICILKODU = " + SqlVtIslem.SqlKolonEkle(pBorc.SicilKodu) + @"
                            AND V.BEYANTIPI IN ( " + SqlVtIslem.SqlKolonEkle(beyanTipi.BeyanTipi_EmlakMeskenBina) + "," + SqlVtIslem.SqlKolonEkle(beyanTipi.BeyanTipi_EmlakArsa) + "," + SqlVtIslem.SqlKolonEkle(beyanTipi.BeyanTipi_EmlakArazi) + " )";
            // These grouping keys are the values TahsilatMakbuzDetayKayit filters by when it
            // spreads a grouped payment; that query also filters by taxpayer code and compares due
            // dates by day.
            sSql += @" GROUP BY BEYANTIPI, BOLUMTIPI, SBTVERGIKALEMIID, VADETARIHI, YILI,TAKSITNO 
                       ORDER BY VADETARIHI, TAKSITNO, BEYANTIPI ";

            dtbl = VtIslem.ExecuteReader(sSql);
            dtbl.TableName = "EMLAKBORC";

            foreach (DataRow row in dtbl.Rows)
            {
                DateTime? vadeTarihi = ObjeDonustur.KentDate(row["VADETARIHI"]);
                decimal nToplam = ObjeDonustur.KentDecimal(row["TOPLAM"]);
                row["GECIKME"] = 0;
                // Groups without a valid due date, or with a total of zero or less, keep a late
                // fee of 0.
                if (ObjeDonustur.KentIsDate(vadeTarihi) && nToplam > 0)
                {
                    // The late fee comes from FN_GECIKME applied to the group total, due date and
                    // payment date. It uses bound parameters whose names match the colon
                    // placeholders in the text, so the fee is computed on the group sum rather
                    // than per accrual.
                    sSql = @"Select FN_GECIKME(1,1,0,:nToplam,:dVadeTarihi,:sOdemeTarihi) GECIKME from DUAL";
                    List<Oracle.DataAccess.Client.OracleParameter> lParam = new List<Oracle.DataAccess.Client.OracleParameter>();
                    Oracle.DataAccess.Client.OracleParameter param = new Oracle.DataAccess.Client.OracleParameter();
                    param = new Oracle.DataAccess.Client.OracleParameter("nToplam", Oracle.DataAccess.Client.OracleDbType.Decimal);
                    param.Value = ObjeDonustur.KentDecimal(nToplam);
                    lParam.Add(param);
                    param = new Oracle.DataAccess.Client.OracleParameter("dVadeTarihi", Oracle.DataAccess.Client.OracleDbType.Date);
                    param.Value = ObjeDonustur.KentDate(vadeTarihi);
                    lParam.Add(param);
                    param = new Oracle.DataAccess.Client.OracleParameter("sOdemeTarihi", Oracle.DataAccess.Client.OracleDbType.NVarchar2);
                    param.Value = ObjeDonustur.KentDateString(stDate);
                    lParam.Add(param);

                    // One scalar query runs per group, so each grouped property installment costs
                    // one extra round trip.
                    decimal nGecikme = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(sSql, lParam));
                    row["GECIKME"] = nGecikme;
                }
            }



            return dtbl;

        }
        ////--------------------------------------------------------------------
        public TahsilatGenelParametreCL TahsilatParametreBilgileri(List<TahsilatGenelParametreCL> pTahsilat)
        {
            // Returns the first record with KayitTipi 1 and Sira 0. If the list has none,
            // including when it is empty, a new default record is returned, and TahsilatKayit then
            // checks its MakbuzSatirSayisi before printing.
            TahsilatGenelParametreCL rec = new TahsilatGenelParametreCL();
            foreach (var param in pTahsilat)
            {
                if (param.KayitTipi == 1 && param.Sira == 0)
                {
                    rec = param;
                    return rec;
                }
            }
            return rec;
        }

        ////--------------------------------------------------------------------
        public Boolean BeyanTipiToMakbuzBasimSekliVarmi(int beyanTipi,List<TahsilatGenelParametreCL> pTahsilat)
        {
            // Records of KayitTipi 2 use Sira as the declaration type they configure. The result
            // is true at the first match and false for an empty list.
            foreach (var param in pTahsilat)
            {
                if (param.KayitTipi == 2 && param.Sira == beyanTipi)
                {
                    return true;
                }
            }
            return false;
        }
        ////--------------------------------------------------------------------
        public int BeyanTipiToMakbuzBasimSekli(int beyanTipi, List<TahsilatGenelParametreCL> pTahsilat)
        {
            // Reads the print mode of the first KayitTipi 2 record whose Sira equals the
            // declaration type. Only 1, 2 and 3 are accepted, so a stored 0 or 5 becomes 1, and a
            // type with no record also gets 1.
            int makbuzBasimSekli = 1;
            foreach (var param in pTahsilat)
            {
                if (param.KayitTipi == 2 && param.Sira == beyanTipi)
                {
                    makbuzBasimSekli = param.MakbuzSatiriTutarYazmaSekli;
                    if (makbuzBasimSekli < 1 || makbuzBasimSekli > 3) makbuzBasimSekli = 1;
                    return makbuzBasimSekli;
                }
            }
            return makbuzBasimSekli;
        }
        ////--------------------------------------------------------------------
        //KAYIT
        public TahsilatKayitSonuc TahsilatKayit(TahsilatKayitMakbuzBaslik pMakbuzBaslik, List<TahsilatBorcSecilenler> pDetay, ServisIstek pIstek)
        {
            // Saves one collection in stages. It checks the header, desk, taxpayer, bank, express
            // declaration and every selected line, returning HataKodu 1 with a message at the
            // first failure. It then expands the lines by print mode, obtains one collection
            // number id, and writes receipt headers and lines, opening a new receipt whenever the
            // line limit is reached. Finally it sums the written receipts. All checks run before
            // the first database write.
            string logIslemNo = pMakbuzBaslik.LogIslemNo;
            //------------------------------------------------------
            TahsilatKayitSonuc rKayitSonuc = new TahsilatKayitSonuc();
            rKayitSonuc.HataKodu = 0;
            rKayitSonuc.HataAciklama = "";
            rKayitSonuc.MakbuzBaslikId = 0;
            rKayitSonuc.IlkMakbuzNo = 0;
            rKayitSonuc.SonMakbuzNo = 0;
            rKayitSonuc.MakbuzlarinToplami = 0;


            List<TahsilatGenelParametreCL> cTahsilat = new List<TahsilatGenelParametreCL>();
            TahsilatGenelParametreCL cPrm = new TahsilatGenelParametreCL();
            // The parameter list is read once and used three ways: for the line limit, the
            // declaration type check and the print mode split.
            cTahsilat = new TahsilatGenelParametreCI().Liste(); 
            cPrm = TahsilatParametreBilgileri(cTahsilat);


            //--------------------------------------------------------------
            //Kontrol
            //--------------------------------------------------------------
            string sSql = "";
            // Each header check returns the result with HataKodu 1 and a message naming the
            // method. Nothing has been written to the database at this point.
            if (pDetay.Count <= 0)
            {
                rKayitSonuc.HataKodu = 1;
                rKayitSonuc.HataAciklama = "Tahsilat detay kayıtları mevcut değil(TahsilatIslemiCI_TahsilatKayit)";
                return rKayitSonuc;
            }
            if (!ObjeDonustur.KentIsDate(pMakbuzBaslik.MakbuzTarihi))
            {
                rKayitSonuc.HataKodu = 1;
                rKayitSonuc.HataAciklama = "Makbuz tarihi tanımlı değil(TahsilatIslemiCI_TahsilatKayit)";
                return rKayitSonuc;
            }
            if (!ObjeDonustur.KentIsDate(pMakbuzBaslik.OdemeTarihi))
            {
                rKayitSonuc.HataKodu = 1;
                rKayitSonuc.HataAciklama = "Ödeme tarihi tanımlı değil(TahsilatIslemiCI_TahsilatKayit)";
                return rKayitSonuc;
            }
            if (pMakbuzBaslik.OdemeSekli <= 0)
            {
                rKayitSonuc.HataKodu = 1;
                rKayitSonuc.HataAciklama = "Ödeme şekli tanımlı değil(TahsilatIslemiCI_TahsilatKayit)";
                return rKayitSonuc;
            }

            if (pMakbuzBaslik.KesilecekSeri.Length <= 0)
            {
                rKayitSonuc.HataKodu = 1;
                rKayitSonuc.HataAciklama = "Makbuz kesilecek seri tanımlı değil(TahsilatIslemiCI_TahsilatKayit)";
                return rKayitSonuc;
            }
            if (pMakbuzBaslik.TahsilatYili <= 0)
            {
                rKayitSonuc.HataKodu = 1;
                rKayitSonuc.HataAciklama = "Tahsilat yılı tanımlı değil(TahsilatIslemiCI_TahsilatKayit)";
                return rKayitSonuc;
            }
            // The two accepted values pick the numbering branch in TahsilatMakbuzBaslikKayit. An
            // empty string uses the number counted here from the desk's last number.
            // "VEZNEMAKBUZBASLIKSON" takes the highest stored number for the year, desk and
            // series, plus one.
            if (pMakbuzBaslik.MakbuzNoNasilOlussun != "" && pMakbuzBaslik.MakbuzNoNasilOlussun != "VEZNEMAKBUZBASLIKSON")
            {
                rKayitSonuc.HataKodu = 1;
                rKayitSonuc.HataAciklama = "Tahsilat makbuz numarası oluşma şekli tanımsız..(TahsilatIslemiCI_TahsilatKayit)";
                return rKayitSonuc;
            }
            // With E, receipts are printed and a new one is opened per page of lines; with H, all
            // lines go under one header.
            if (pMakbuzBaslik.MakbuzKesilirmi != "E" && pMakbuzBaslik.MakbuzKesilirmi != "H")
            {
                rKayitSonuc.HataKodu = 1;
                rKayitSonuc.HataAciklama = "Makbuz kesilirmi parametresi tanımsız.(E/H)..(TahsilatIslemiCI_TahsilatKayit)";
                return rKayitSonuc;
            }


            TahsilatVezneCL cVezne = new TahsilatVezneCL();
            cVezne = new TahsilatVezneCI().OkuId(pMakbuzBaslik.VezneId);
            if (!cVezne.KayitVarmi)
            {
                rKayitSonuc.HataKodu = 1;
                rKayitSonuc.HataAciklama = "Vezne ID tanımlı değil(TahsilatIslemiCI_TahsilatKayit)";
                return rKayitSonuc;
            }

            // A desk set to use its own settings must define a positive line count, even when this
            // call prints no receipt.
            if (cVezne.KayitVarmi && cVezne.VezneAyarlariniKullan > 0)
            {
                if (cVezne.MakbuzSatirSayisi <= 0)
                {
                    rKayitSonuc.HataKodu = 1;
                    rKayitSonuc.HataAciklama = "Vezne makbuz ayarları kullanılacak fakat vezne makbuz satırı tanımlı değil(TahsilatIslemiCI_TahsilatKayit)";
                    return rKayitSonuc;
                }
            }

            //Makbuz kesilecek
            if (pMakbuzBaslik.MakbuzKesilirmi == "E" && cVezne.VezneAyarlariniKullan > 0 && cVezne.MakbuzSatirSayisi > 0)
            {
                // The desk's line count replaces the parameter's only when printing and desk
                // settings are both on. cPrm is read fresh for each call, so the change does not
                // carry over to later calls.
                cPrm.MakbuzSatirSayisi = cVezne.MakbuzSatirSayisi;
            }


            // Printing needs a positive line count, since nSatirNo is compared with it to decide
            // when the next receipt opens.
            if (pMakbuzBaslik.MakbuzKesilirmi == "E" && cPrm.MakbuzSatirSayisi <= 0)
            {
                rKayitSonuc.HataKodu = 1;
                rKayitSonuc.HataAciklama = "Makbuz kesilecek fakat makbuz satır sayısı (parametrede/vezne) tanımsız(TahsilatIslemiCI_TahsilatKayit)";
                return rKayitSonuc;
            }

            BireyKurum.Lib.CLib.BvkSicilCL cSicil = new BireyKurum.Lib.CLib.BvkSicilCL();
            cSicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(pMakbuzBaslik.SicilId);
            // The taxpayer record supplies the header's taxpayer columns and the taxpayer code
            // written on each line.
            if (!cSicil.KayitVarmi)
            {
                rKayitSonuc.HataKodu = 1;
                rKayitSonuc.HataAciklama = "Sicil ID tanımlı değil(TahsilatIslemiCI_TahsilatKayit)";
                return rKayitSonuc;
            }

            //Banka seçildiyse banka tanımlı mı
            if (pMakbuzBaslik.BankaId > 0)
            {
                // The bank is checked only when an id is given; a zero id leaves SBTBANKAID out of
                // the header update.
                SbtBankaCL cBanka = new SbtBankaCL();
                cBanka = new SbtBankaCI().OkuId(pMakbuzBaslik.BankaId);
                if (cBanka.KayitVarmi == false)
                {
                    rKayitSonuc.HataKodu = 1;
                    rKayitSonuc.HataAciklama = "Banka ID tanımlı değil(TahsilatIslemiCI_TahsilatKayit)";
                    return rKayitSonuc;
                }
            }
            // For an express desk payment, the loaded taxpayer is replaced by an in-memory record
            // with Id 1 and the payer's personal data copied from the express declaration. This
            // record feeds the header's taxpayer columns and the lines' taxpayer code. The header
            // and lines still store pMakbuzBaslik.SicilId as the taxpayer id.
            if (pMakbuzBaslik.EkspresVezneBeyanId > 0)
            {
                BireyKurum.Lib.CLib.BvkBeyanDetayEkspresVezneCL cEksprs = new BireyKurum.Lib.CLib.BvkBeyanDetayEkspresVezneCL();
                cEksprs = new BireyKurum.WS.CIslem.BvkBeyanDetayEkspresVezneCI().OkuId(pMakbuzBaslik.EkspresVezneBeyanId);

                if (cEksprs.KayitVarmi == false)
                {
                    rKayitSonuc.HataKodu = 1;
                    rKayitSonuc.HataAciklama = "Ekspres Vezne Beyan ID tanımlı değil(TahsilatIslemiCI_TahsilatKayit)";
                    return rKayitSonuc;
                }

                cSicil = new BireyKurum.Lib.CLib.BvkSicilCL();
                cSicil.Id = 1;
                cSicil.Adi = cEksprs.Adi;
                cSicil.Soyadi = cEksprs.Soyadi;
                cSicil.TcKimlikNo = cEksprs.TcKimlikNo;
                cSicil.BabaAdi = cEksprs.BabaAdi;
                cSicil.AnaAdi = cEksprs.AnaAdi;
                cSicil.DogumYeri = cEksprs.DogumYeri;
                cSicil.DogumTarihi = cEksprs.DogumTarihi;
                cSicil.EvTelefonu = cEksprs.EvTelefon;
                cSicil.CepTelefonu = cEksprs.CepTelefon;
                cSicil.VergiDairesi = cEksprs.VergiDairesi;
                cSicil.VergiNo = cEksprs.VergiNo;
                cSicil.SicilAdres = cEksprs.Adres;
            }
            
            //Detaylar için tutar sıfır mı,vade tarihi var mı, tahakkuk detay var mı
            //hesaplanan tutar eşit mi
            foreach (var det in pDetay)
            {
                //Tutar+KDV değerleri dolu gelmiş mi
                decimal dTop = det.Tutar + det.Kdv;
                // Each line needs a positive amount plus KDV. A line carrying only a late fee
                // fails here.
                if (dTop <= 0)
                {
                    rKayitSonuc.HataKodu = 1;
                    rKayitSonuc.HataAciklama = "Tutar ve Kdv Toplam değeri vermiyor..(TahsilatIslemiCI_TahsilatKayit)";
                    return rKayitSonuc;
                }

                // SonucToplam includes the late fee, and it must be positive on its own as well.
                dTop = det.SonucToplam;
                if (dTop <= 0)
                {
                    rKayitSonuc.HataKodu = 1;
                    rKayitSonuc.HataAciklama = "Tahsil edilecek tutar sıfır ve sıfırdan küçük..(TahsilatIslemiCI_TahsilatKayit)";
                    return rKayitSonuc;
                }
              
                // Per-line debts are checked against the open balance: an open balance of 100 with
                // Toplam 120 fails, while 100 and 100 passes. When the view has no row for the
                // detail, the balance counts as 0 and any positive Toplam fails. Grouped property
                // and water lines skip this test.
                if (det.EmlakBorcSekli == 1)
                {
                    //Borç bilgileri...
                    sSql = "SELECT BORCTOPLAM FROM V_BVKBORC WHERE BVKTAHAKKUKDETAYID=" + SqlVtIslem.SqlKolonEkle(det.TahakkukDetayId);
                    DataTable dt = VtIslem.ExecuteReader(sSql);
                    decimal pBorcTutari = 0;
                    if (dt.Rows.Count > 0) pBorcTutari = ObjeDonustur.KentDbDecimal(dt.Rows[0]["BORCTOPLAM"]);

                    dTop = det.Toplam;
                    if (pBorcTutari - dTop < 0)
                    {
                        rKayitSonuc.HataKodu = 1;
                        rKayitSonuc.HataAciklama = "Tahsil edilecek tutar karşığı yok(TahsilatIslemiCI_TahsilatKayit)";
                        return rKayitSonuc;
                    }
                }
               
                //Toplam + Gecikme = SonucToplam olmalı
                if (det.Toplam + det.Gecikme != det.SonucToplam)
                {
                    // The three figures must agree exactly as decimals: Toplam 100 with Gecikme 5
                    // needs SonucToplam 105.
                    rKayitSonuc.HataKodu = 1;
                    rKayitSonuc.HataAciklama = "Tahsil edilecek rakamlar tutarsız (Toplam+Gecikme=Borc değerini vermiyor)..(TahsilatIslemiCI_TahsilatKayit)";
                    return rKayitSonuc;
                }


                //Vade tarihi var mı tahakkuk detayda
                if (!ObjeDonustur.KentIsDate(det.VadeTarihi))
                {
                    // Every line needs a due date, because grouped property and water payments
                    // locate their accrual details by it.
                    rKayitSonuc.HataKodu = 1;
                    rKayitSonuc.HataAciklama = "Tahsil edilecek detayda vade tarihi geçersiz..(TahsilatIslemiCI_TahsilatKayit)";
                    return rKayitSonuc;
                }

                // The accrual detail must exist only for per-line debts; grouped lines carry
                // detail id 0.
                if (det.EmlakBorcSekli == 1)
                {
                    //TAHAKKUK DETAY KAYIT VAR MI...
                    BvkTahakkukDetayCL cTahDet = new BvkTahakkukCI().TahakkukDetayOkuId(det.TahakkukDetayId);
                    if (!cTahDet.KayitVarmi)
                    {
                        rKayitSonuc.HataKodu = 1;
                        rKayitSonuc.HataAciklama = "TahakkukDetay kaydı tanımlı değil..(TahsilatIslemiCI_TahsilatKayit)";
                        return rKayitSonuc;
                    }
                }

                //bölümtipi ve beyantipi var mı
                if (det.BolumTipi <= 0)
                {
                    // Section and declaration type must be positive. The section later selects the
                    // cancellation header's BolumTipi and the spread branch in
                    // TahsilatMakbuzDetayKayit.
                    rKayitSonuc.HataKodu = 1;
                    rKayitSonuc.HataAciklama = "Bölüm tipi tanımsız..(TahsilatIslemiCI_TahsilatKayit)";
                    return rKayitSonuc;
                }
                if (det.BeyanTipi <= 0)
                {
                    rKayitSonuc.HataKodu = 1;
                    rKayitSonuc.HataAciklama = "Beyan tipi tanımsız..(TahsilatIslemiCI_TahsilatKayit)";
                    return rKayitSonuc;
                }
                // A declaration type with no KayitTipi 2 parameter record is refused.
                // BeyanTipiToMakbuzBasimSekli below therefore always finds a record, though a
                // stored mode outside 1 to 3 still falls back to 1.
                if (!BeyanTipiToMakbuzBasimSekliVarmi(det.BeyanTipi,cTahsilat))
                {
                    rKayitSonuc.HataKodu = 1;
                    rKayitSonuc.HataAciklama = "Beyan tipi tanımsız..(TahsilatIslemiCI_TahsilatKayit)";
                    return rKayitSonuc;
                }
            }

            // Each selected line becomes one to three receipt lines, copied with Clone and then
            // adjusted. TutarSekli 1 marks the amount line, 2 the KDV line and 3 the late fee
            // line. KDV and fee lines are always placed directly after their own amount line.
            List<TahsilatBorcSecilenler> dListeMakbuz = new List<TahsilatBorcSecilenler>();
            TahsilatBorcSecilenler detMakbuz = new TahsilatBorcSecilenler();
            foreach (var det in pDetay)
            {
                //Makbuz basım şekline göre satırlar tutar, kdv ve gecikme olarak parçalanır

                int makbuzBasimSekli = BeyanTipiToMakbuzBasimSekli(det.BeyanTipi, cTahsilat); 
                // Mode 1 keeps the selection as a single line carrying amount, KDV and late fee
                // together.
                if (makbuzBasimSekli == 1)
                {
                    detMakbuz = (TahsilatBorcSecilenler)det.Clone();
                    detMakbuz.TutarSekli = 1;
                    detMakbuz.TutarSekliAciklama = "";
                    dListeMakbuz.Add(detMakbuz);
                }
                // Mode 2 moves KDV to its own line and keeps the late fee on the amount line.
                // Amount 100, KDV 18 and fee 5 give a line of 100 + 0 + 5 = 105 and a "Kdv" line
                // of 18, still 123 in all. Zero KDV adds no second line.
                if (makbuzBasimSekli == 2)
                {
                    detMakbuz = (TahsilatBorcSecilenler)det.Clone();
                    detMakbuz.Tutar = det.Tutar;
                    detMakbuz.Kdv = 0;
                    detMakbuz.Toplam = detMakbuz.Tutar + detMakbuz.Kdv;
                    detMakbuz.Gecikme = det.Gecikme;
                    detMakbuz.HesaplananGecikme = det.HesaplananGecikme;
                    detMakbuz.SonucToplam = detMakbuz.Toplam + detMakbuz.Gecikme;
                    detMakbuz.TutarSekli = 1;
                    detMakbuz.TutarSekliAciklama = "";
                    dListeMakbuz.Add(detMakbuz);
                    if (det.Kdv > 0)
                    {
                        detMakbuz = (TahsilatBorcSecilenler)det.Clone();
                        detMakbuz.Tutar = 0;
                        detMakbuz.Kdv = det.Kdv;
                        detMakbuz.Toplam = detMakbuz.Tutar + detMakbuz.Kdv;
                        detMakbuz.Gecikme = 0;
                        detMakbuz.HesaplananGecikme = 0;
                        detMakbuz.SonucToplam = detMakbuz.Toplam + detMakbuz.Gecikme;
                        detMakbuz.TutarSekli = 2;
                        detMakbuz.TutarSekliAciklama = "Kdv";
                        dListeMakbuz.Add(detMakbuz);
                    }
                }
                // Mode 3 gives each part its own line. The same figures give an amount line of
                // 100, a "Kdv" line of 18 and a "Gecikme" line of 5; parts equal to zero get no
                // line.
                if (makbuzBasimSekli == 3)
                {
                    detMakbuz = (TahsilatBorcSecilenler)det.Clone();
                    detMakbuz.Tutar = det.Tutar;
                    detMakbuz.Kdv = 0;
                    detMakbuz.Toplam = detMakbuz.Tutar + detMakbuz.Kdv;
                    detMakbuz.Gecikme = 0;
                    detMakbuz.HesaplananGecikme = 0;
                    detMakbuz.SonucToplam = detMakbuz.Toplam + detMakbuz.Gecikme;
                    detMakbuz.TutarSekli = 1;
                    detMakbuz.TutarSekliAciklama = "";
                    dListeMakbuz.Add(detMakbuz);
                    if (det.Kdv > 0)
                    {
                        detMakbuz = (TahsilatBorcSecilenler)det.Clone();
                        detMakbuz.Tutar = 0;
                        detMakbuz.Kdv = det.Kdv;
                        detMakbuz.Toplam = detMakbuz.Tutar + detMakbuz.Kdv;
                        detMakbuz.Gecikme = 0;
                        detMakbuz.HesaplananGecikme = 0;
                        detMakbuz.SonucToplam = detMakbuz.Toplam + detMakbuz.Gecikme;
                        detMakbuz.TutarSekli = 2;
                        detMakbuz.TutarSekliAciklama = "Kdv";
                        dListeMakbuz.Add(detMakbuz);
                    }
                    if (det.Gecikme > 0)
                    {
                        detMakbuz = (TahsilatBorcSecilenler)det.Clone();
                        detMakbuz.Tutar = 0;
                        detMakbuz.Kdv = 0;
                        detMakbuz.Toplam = detMakbuz.Tutar + detMakbuz.Kdv;
                        detMakbuz.Gecikme = det.Gecikme;
                        detMakbuz.HesaplananGecikme = det.HesaplananGecikme;
                        detMakbuz.SonucToplam = det.Gecikme;
                        detMakbuz.TutarSekli = 3;
                        detMakbuz.TutarSekliAciklama = "Gecikme";
                        dListeMakbuz.Add(detMakbuz);
                    }
                }
            }

            //Makbuz Numara bul
            KentIdReturn rId = new KentIdReturn();
            // The line limit is taken before the loop; in H mode the value is never consulted.
            int nSatirSayisi = cPrm.MakbuzSatirSayisi;

            // The desk is reread just before numbering, so the counter starts from its current
            // last receipt number. A negative stored value is treated as 0, so the first printed
            // receipt then gets number 1.
            cVezne = new TahsilatVezneCI().OkuId(pMakbuzBaslik.VezneId);
            long sonMakbuz = cVezne.SonMakbuzNo;
            if (sonMakbuz <= 0) sonMakbuz = 0;


            // One collection number row is created per call, with YILI and TAHSILATNO as key
            // columns. Its id is stamped on every header and line written below, so they can be
            // found as one collection.
            rId = VtIslem.VtDorlezaIdSEQ("BVKTAHSILATNO",
             new KentColumn() { ColAd = "ID", ColValue = 0 },
             KentIdIslemTuru.IdArttirKeyArttir,
             new List<KentColumn>()
             {
                new KentColumn() { ColAd = "YILI", ColValue = pMakbuzBaslik.TahsilatYili },
                new KentColumn() { ColAd = "TAHSILATNO", ColValue = 1 },
             },
             new List<KentColumn>()
             {
                new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                new KentColumn() { ColAd = "LINKID", ColValue = pIstek.LinkNo },
                new KentColumn() { ColAd = "LOGISLEMNO", ColValue = logIslemNo },
             });
            long nTahsilatNoId = rId.PkValue;

            // One header object is reused for every receipt of this collection. Only
            // KesilecekMakbuzNo changes between receipts.
            TahsilatKayitMakbuzBaslik cBaslik = new TahsilatKayitMakbuzBaslik();
            cBaslik.TahsilatYili = pMakbuzBaslik.TahsilatYili;
            cBaslik.VezneId = pMakbuzBaslik.VezneId;
            cBaslik.MakbuzKesilirmi = pMakbuzBaslik.MakbuzKesilirmi;
            cBaslik.KesilecekSeri = pMakbuzBaslik.KesilecekSeri;
            cBaslik.MakbuzTarihi = pMakbuzBaslik.MakbuzTarihi;
            cBaslik.OdemeSekli = pMakbuzBaslik.OdemeSekli;
            cBaslik.OdemeTipi = pMakbuzBaslik.OdemeTipi;
            cBaslik.OdemeTarihi = pMakbuzBaslik.OdemeTarihi;
            cBaslik.OdemeNo = pMakbuzBaslik.OdemeNo;
            cBaslik.BankaId = pMakbuzBaslik.BankaId;
            cBaslik.SicilId = pMakbuzBaslik.SicilId;
            cBaslik.AboneId = pMakbuzBaslik.AboneId;
            cBaslik.TahsilatNoId = nTahsilatNoId;
            cBaslik.EkspresVezneBeyanId = pMakbuzBaslik.EkspresVezneBeyanId;
            cBaslik.EkspresVezneIslemNosu = pMakbuzBaslik.EkspresVezneIslemNosu;
            cBaslik.MakbuzNoNasilOlussun = pMakbuzBaslik.MakbuzNoNasilOlussun;
            cBaslik.BankaTahsilatIslemNo = pMakbuzBaslik.BankaTahsilatIslemNo;
            cBaslik.VezneAdi = pMakbuzBaslik.VezneAdi;
            cBaslik.MakbuzMesaji = pMakbuzBaslik.MakbuzMesaji;
            cBaslik.LogIslemNo = logIslemNo;
            cBaslik.Sicil = cSicil;
            // The number is filled inside the loop, just before each header is written.
            cBaslik.KesilecekMakbuzNo = 0; //İŞLEM SIRASINDA DOLDURULACAK

            TahsilatKayitMakbuzBaslikDonus cBaslikDonus = new TahsilatKayitMakbuzBaslikDonus();
            

            // Starts as true, so the first line always opens a header in both E and H modes.
            bool bMakbuzBasligiKayitEt = true;
            int nSatirNo = 0;
            long nBaslikId = 0;
            long nDetayId = 0;
            // Index of the current line in dListeMakbuz, used to look ahead to the KDV line during
            // discount cancellation.
            int nListeIdx = -1;

            foreach (var rec in dListeMakbuz)
            {
                nListeIdx += 1;
                //makbuz satırları dolup taşması...
                if (pMakbuzBaslik.MakbuzKesilirmi == "E" && nSatirNo == nSatirSayisi) bMakbuzBasligiKayitEt = true;

                // A header is written whenever the flag is set, and in E mode the flag is set
                // again each time nSatirNo reaches the limit. With a limit of 8 and 19 lines,
                // receipts hold 8, 8 and 3 lines and sonMakbuz advances three times. In H mode the
                // flag is never set again, so all lines share one header and nSatirNo keeps
                // growing.
                if (bMakbuzBasligiKayitEt)
                {
                    //makbuz hiç kesilmemesi
                    if (pMakbuzBaslik.MakbuzKesilirmi == "H")
                    {
                        nSatirNo = 0;
                        bMakbuzBasligiKayitEt = false;
                    }

                    //makbuz kesilmesi
                    if (pMakbuzBaslik.MakbuzKesilirmi == "E")
                    {
                        // Each printed receipt takes the next number in sequence, and the line
                        // counter restarts for it.
                        sonMakbuz += 1;
                        nSatirNo = 0;
                        bMakbuzBasligiKayitEt = false;
                    }

                    // The header receives the counted number. In the VEZNEMAKBUZBASLIKSON branch
                    // the header's number is taken from the table instead, but this counted value
                    // is still written to the desk's last number.
                    cBaslik.KesilecekMakbuzNo = sonMakbuz;
                    cBaslikDonus = TahsilatMakbuzBaslikKayit(cBaslik, pIstek);


                    // The result keeps the latest header id, the first receipt number seen and the
                    // latest one. The two numbers bound the total query at the end.
                    nBaslikId = cBaslikDonus.MakbuzBaslikId;
                    rKayitSonuc.MakbuzBaslikId = cBaslikDonus.MakbuzBaslikId;
                    if (rKayitSonuc.IlkMakbuzNo == 0) rKayitSonuc.IlkMakbuzNo = cBaslikDonus.MakbuzNo;
                    rKayitSonuc.SonMakbuzNo = cBaslikDonus.MakbuzNo;
                }
                
                // An id of 0 means no header row was obtained, so the method stops before writing
                // a line without a header.
                if (nBaslikId == 0)
                {
                    rKayitSonuc.HataKodu = 1;
                    rKayitSonuc.HataAciklama = "Makbuz Kayıt Id oluşmadı. Tahsilat yapmayınız(Tür=1)..(TahsilatIslemiCI_TahsilatKayit)";
                    return rKayitSonuc;
                }

                TahsilatKayitMakbuzDetay cDetay = new TahsilatKayitMakbuzDetay();
                cDetay.Tutar = rec.Tutar;                
                cDetay.Kdv = rec.Kdv;
                cDetay.Toplam = rec.Toplam;
                cDetay.Gecikme = rec.Gecikme;
                cDetay.HesaplananGecikme = rec.HesaplananGecikme;
                cDetay.SonucToplam = rec.SonucToplam;
                cDetay.VadeTarihi = rec.VadeTarihi;
                cDetay.Aciklama = rec.Aciklama;
                cDetay.TutarSekli = rec.TutarSekli;
                cDetay.TutarSekliAciklama = rec.TutarSekliAciklama;

                cDetay.TahakkukDetayId = rec.TahakkukDetayId;
                cDetay.TahsilatNoId = nTahsilatNoId;
                cDetay.MakbuzBaslikId = nBaslikId;
                cDetay.VergiKalemiId = rec.VergiKalemiId;
                cDetay.BolumTipi = rec.BolumTipi;
                cDetay.BeyanTipi = rec.BeyanTipi;
                cDetay.TaksitNo = rec.TaksitNo;
                cDetay.EmlakBorcSekli = rec.EmlakBorcSekli;
                // Each line stores the taxpayer id from the request, even for express desk
                // payments whose header taxpayer copy has Id 1.
                cDetay.SicilId = pMakbuzBaslik.SicilId;
                cDetay.SicilKodu = cSicil.Kodu;
                cDetay.SuEndexId = rec.SuEndexId;
                cDetay.LogIslemNo = logIslemNo;
            
                // SatirNo counts from 1 within each receipt, because nSatirNo is reset whenever a
                // header opens. SatirNoSayac 0 marks the main line; the spread lines written by
                // TahsilatMakbuzDetayKayit use 11 upward under the same SatirNo.
                nSatirNo += 1;
                cDetay.SatirNo = nSatirNo;
                cDetay.SatirNoSayac = 0;
                nDetayId = TahsilatMakbuzDetayKayit(cDetay, pIstek);

                // TahsilatMakbuzDetayKayit returns -1 or -2 when a grouped property or water
                // payment could not be spread to its full amount. The lines already written stay
                // in place.
                if (nDetayId == -1)
                {
                    rKayitSonuc.HataKodu = 1;
                    rKayitSonuc.HataAciklama = " Emlak Detay Tutarları Uyumsuz";
                    return rKayitSonuc;
                }
                if (nDetayId == -2)
                {
                    rKayitSonuc.HataKodu = 1;
                    rKayitSonuc.HataAciklama = " Su Detay Tutarları Uyumsuz";
                    return rKayitSonuc;
                }
                //PESIN ÖDEME İNDİRİMİ  VARSA HESAPLANMIŞ PESİN ÖDEME İNDİRİMİ İPTALİ YAPILIR
                if (rec.IndirimVar == 1 && rec.TutarSekli == 1)
                {
                    // A discounted amount line gets an approved accrual cancellation for the
                    // discount, linked to its accrual detail and to this receipt header. The
                    // TutarSekli 1 test makes this run once per selected line, since the split KDV
                    // and fee lines are clones carrying the same IndirimVar.
                    BvkTahakkukIptalBaslikCL iptalB = new BvkTahakkukIptalBaslikCL();
                    iptalB.KayitVarmi = false;
                    iptalB.Id = 0;
                    iptalB.Yili = pMakbuzBaslik.TahsilatYili;
                    iptalB.IslemNo = 1;
                    iptalB.SicilId = pMakbuzBaslik.SicilId;
                    iptalB.BolumTipi = rec.BolumTipi;
                    iptalB.IptalTarihi = pMakbuzBaslik.MakbuzTarihi;
                    iptalB.IptalAciklama = "Ceza peşin ödeme indiriminden dolayı";
                    iptalB.DuzenlemeTarihi = pMakbuzBaslik.MakbuzTarihi;
                    iptalB.DuzenlemeVtTarihi = pMakbuzBaslik.MakbuzTarihi;
                    iptalB.DuzenleyenKullaniciId = pIstek.KullaniciId;
                    iptalB.OnayTarihi = pMakbuzBaslik.MakbuzTarihi;
                    iptalB.OnayVtTarihi = pMakbuzBaslik.MakbuzTarihi;
                    iptalB.OnayKullaniciId = pIstek.KullaniciId;
                    iptalB.OnayDurumu = 1;
                    iptalB.CezaPesinOdemeIndirimi = 1;
                    iptalB.TahakkukDetayIdPesinOdemeCeza = rec.TahakkukDetayId;
                    iptalB.TahsilatMakbuzBaslikIdPesinOdemeCeza= nBaslikId;
                    iptalB.LogIslemNo = logIslemNo;

                    BvkTahakkukIptalBaslikCL dTah = new BvkTahakkukIptalBaslikCL();
                    dTah = new BireyKurum.WS.CIslem.BvkTahakkukIptalCI().TahakkukIptalBaslikKayit(iptalB, pIstek);

                    // A cancellation error sets HataKodu 1 and the message but does not stop the
                    // loop. The remaining lines are still written, and the returned result still
                    // carries the error.
                    if (dTah.SonucAciklama.Length > 0)
                    {
                        rKayitSonuc.HataKodu = 1;
                        rKayitSonuc.HataAciklama = dTah.SonucAciklama + " (TahsilatIslemiCI_TahsilatKayit)";
                    }

                    // Cancellation details are written only when the header call returned a
                    // positive id.
                    if (dTah.Id > 0)
                    {
                        List<BvkTahakkukIptalDetayCL> lIptalDet = new List<BvkTahakkukIptalDetayCL>();
                        BvkTahakkukIptalDetayCL iptalDet = new BvkTahakkukIptalDetayCL();
                        iptalDet.Id = 0;
                        iptalDet.Yili = pMakbuzBaslik.TahsilatYili;
                        iptalDet.TahakkukIptalBaslikId = dTah.Id;
                        iptalDet.TahakkukDetayId = rec.TahakkukDetayId;
                        iptalDet.TahakkukAciklama = rec.Aciklama;
                        iptalDet.BorcTutar = rec.IndirimOncesiTutar;
                        iptalDet.BorcKdv = rec.IndirimOncesiKdv;
                        iptalDet.BorcToplam = rec.IndirimOncesiToplam;

                        // In print modes 2 and 3 the amount line has KDV 0, and the paid KDV is on
                        // the next line with TutarSekli 2. A KDV line always follows its own
                        // amount line, so this lookahead cannot read another selection's KDV.
                        decimal odenenKdv = rec.Kdv;
                        if (nListeIdx + 1 < dListeMakbuz.Count && dListeMakbuz[nListeIdx + 1].TutarSekli == 2) odenenKdv = dListeMakbuz[nListeIdx + 1].Kdv;
                        // Cancelled parts are the undiscounted figures minus the paid ones. With
                        // 100, 18 and 118 before, and 90 and 16.2 paid, they are 10, 1.8 and 118 −
                        // 106.2 = 11.8. In mode 1 rec.Kdv already holds 16.2, so the toplam
                        // expression reduces to 118 − rec.Toplam.
                        decimal tutar = rec.IndirimOncesiTutar - rec.Tutar;
                        decimal kdv = rec.IndirimOncesiKdv - odenenKdv;
                        decimal toplam = rec.IndirimOncesiToplam - (rec.Toplam + odenenKdv - rec.Kdv);
                        iptalDet.IptalTutar = tutar;
                        iptalDet.IptalKdv = kdv;
                        iptalDet.IptalToplam = toplam;
                        iptalDet.LogIslemNo = logIslemNo;
                        lIptalDet.Add(iptalDet);
                        string sErr = new BireyKurum.WS.CIslem.BvkTahakkukIptalCI().TahakkukIptalDetayKayit(pMakbuzBaslik.TahsilatYili,dTah.Id, lIptalDet, pIstek);

                        if (sErr.Length > 0)
                        {
                            rKayitSonuc.HataKodu = 1;
                            rKayitSonuc.HataAciklama = sErr + " (TahsilatIslemiCI_TahsilatKayit)";
                        }
                    }
                }

            }

            //Makbuzların toplamı
            DataTable dtbl = null;
            // Totals SONUCTOPLAM over the receipts numbered from the first to the last one written
            // here in the same year, desk and series. Cancelled headers are skipped, and so are
            // spread lines, because only MAKBUZSATIRNOSAYAC 0 counts; each selected line is
            // therefore counted once.
            sSql = "Select NVL(SUM(TMD.SONUCTOPLAM),0) AS TOPLAM ";
            sSql += "FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD ";
            sSql += "WHERE TMB.ID > 0  ";
            sSql += "AND TMB.YILI = " + SqlVtIslem.SqlKolonEkle(pMakbuzBaslik.TahsilatYili) + " ";
            sSql += "AND TMB.TAHSVEZNEID = " + SqlVtIslem.SqlKolonEkle(pMakbuzBaslik.VezneId) + " ";
            sSql += "AND TMB.MAKBUZSERI = " + SqlVtIslem.SqlKolonEkle(pMakbuzBaslik.KesilecekSeri) + " ";
            sSql += "AND TMB.MAKBUZNO >= " + SqlVtIslem.SqlKolonEkle(rKayitSonuc.IlkMakbuzNo) + " ";
            sSql += "AND TMB.MAKBUZNO <= " + SqlVtIslem.SqlKolonEkle(rKayitSonuc.SonMakbuzNo) + " ";
            sSql += "AND TMB.IPTALDURUMU = 0  ";
            sSql += "AND TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID  ";
            sSql += "AND TMD.MAKBUZSATIRNOSAYAC = 0 ";
            dtbl = null;
            dtbl = VtIslem.ExecuteReader(sSql);
            if (dtbl.Rows.Count > 0)
            {
                // The aggregate returns a single row; the loop just stores its TOPLAM.
                for (int nD = 0; nD < dtbl.Rows.Count; nD++)
                {
                    rKayitSonuc.MakbuzlarinToplami = ObjeDonustur.KentDecimal(dtbl.Rows[nD]["TOPLAM"]);
                }
            }

            return rKayitSonuc;

        }
        //KAYIT
        ////--------------------------------------------------------------------
        public TahsilatKayitMakbuzBaslikDonus TahsilatMakbuzBaslikKayit(TahsilatKayitMakbuzBaslik pBaslik, ServisIstek pIstek)
        {
            // Writes one receipt header in two steps. First, one of two numbering branches inserts
            // the key and creation columns. Second, an UPDATE fills the payment, time and taxpayer
            // columns on the new id; when printing, the desk's last receipt number is then updated
            // too. Returns the header id and receipt number, both left at 0 when
            // MakbuzNoNasilOlussun is neither accepted value.
            string logIslemNo = pBaslik.LogIslemNo;
            TahsilatKayitMakbuzBaslikDonus cBaslikDonus = new TahsilatKayitMakbuzBaslikDonus();
            cBaslikDonus.MakbuzBaslikId = 0;
            cBaslikDonus.MakbuzNo = 0;

            int nSaat = 0;
            int nDakika = 0;
            int nSaniye = 0;
            string sSql = "";
            DateTime dTarih = DateTime.Now;
            // Hour, minute and second of the server clock are stored as three separate header
            // columns.
            nSaat = DateTime.Now.Hour;
            nDakika = DateTime.Now.Minute;
            nSaniye = DateTime.Now.Second;


            KentIdReturn rId = new KentIdReturn();

            // With an empty numbering mode the caller's number is used as is. Any existing receipt
            // with the same year, desk, series and number is therefore first copied to the log
            // table and deleted by TahsilatLog, with a message saying a receipt was printed over
            // an existing one. The log call must come before the insert, which uses the same key.
            if (pBaslik.MakbuzNoNasilOlussun == "")
            {
                string sUyari = "Mevcut makbuz üzerine takrar makbuz basıldı. Uyarılar dikkate alınmadı";
                TahsilatLog(pBaslik.TahsilatYili, pBaslik.VezneId, pBaslik.KesilecekSeri, pBaslik.KesilecekMakbuzNo, sUyari, pIstek);

                // The key columns are year, desk, series and number. The remaining columns listed
                // here are written with the insert rather than by the UPDATE below.
                rId = VtIslem.VtDorlezaIdSEQ("BVKTAHSILATMAKBUZBASLIK",
                 new KentColumn() { ColAd = "ID", ColValue = 0 },
                 KentIdIslemTuru.IdArttirKeyArttir,
                 new List<KentColumn>()
             {
                new KentColumn() { ColAd = "YILI", ColValue = pBaslik.TahsilatYili },
                new KentColumn() { ColAd = "TAHSVEZNEID", ColValue = pBaslik.VezneId },
                new KentColumn() { ColAd = "MAKBUZSERI", ColValue = pBaslik.KesilecekSeri },
                new KentColumn() { ColAd = "MAKBUZNO", ColValue = pBaslik.KesilecekMakbuzNo },
             },
                 new List<KentColumn>()
             {
                new KentColumn() { ColAd = "MAKBUZTARIHI", ColValue = pBaslik.MakbuzTarihi },
                new KentColumn() { ColAd = "ODEMETARIHI", ColValue = pBaslik.OdemeTarihi },
                new KentColumn() { ColAd = "BVKSICILID", ColValue = pBaslik.SicilId },
                new KentColumn() { ColAd = "BVKTAHSILATNOID", ColValue = pBaslik.TahsilatNoId },
                new KentColumn() { ColAd = "IPTALDURUMU", ColValue = 0 },
                new KentColumn() { ColAd = "TAHSVEZNEADI", ColValue = pBaslik.VezneAdi },
                new KentColumn() { ColAd = "MAKBUZMESAJI", ColValue = pBaslik.MakbuzMesaji },

                new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                new KentColumn() { ColAd = "LINKID", ColValue = pIstek.LinkNo },
                new KentColumn() { ColAd = "LOGISLEMNO", ColValue = logIslemNo },
             });
                cBaslikDonus.MakbuzBaslikId = rId.PkValue;
                cBaslikDonus.MakbuzNo = pBaslik.KesilecekMakbuzNo;
            }

            // The next number is the highest stored for the year, desk and series plus one: a
            // highest of 41 gives 42, and no receipts give 1.
            if (pBaslik.MakbuzNoNasilOlussun == "VEZNEMAKBUZBASLIKSON")
            {
                long nSonMakbuzNo = 0;
                sSql = "";
                sSql = "Select NVL(MAX(MAKBUZNO),0) AS SONMAKBUZ ";
                sSql += "FROM BVKTAHSILATMAKBUZBASLIK ";
                sSql += "WHERE ID > 0  ";
                sSql += "AND YILI = " + SqlVtIslem.SqlKolonEkle(pBaslik.TahsilatYili) + " ";
                sSql += "AND TAHSVEZNEID = " + SqlVtIslem.SqlKolonEkle(pBaslik.VezneId) + " ";
                sSql += "AND MAKBUZSERI = " + SqlVtIslem.SqlKolonEkle(pBaslik.KesilecekSeri) + " ";
                DataTable dt = null;
                dt = VtIslem.ExecuteReader(sSql);
                if (dt.Rows.Count > 0)
                {
                    for (int nD = 0; nD < dt.Rows.Count; nD++)
                    {
                        nSonMakbuzNo = ObjeDonustur.KentLong(dt.Rows[nD]["SONMAKBUZ"]);
                    }
                }
                nSonMakbuzNo += 1;

                // This insert does not include TAHSVEZNEADI or MAKBUZMESAJI, which the other
                // branch writes. The stored number is returned from rId.UiValue.
                rId = VtIslem.VtDorlezaIdSEQ("BVKTAHSILATMAKBUZBASLIK",
                 new KentColumn() { ColAd = "ID", ColValue = 0 },
                 KentIdIslemTuru.IdArttirKeyArttir,
                 new List<KentColumn>()
             {
                new KentColumn() { ColAd = "YILI", ColValue = pBaslik.TahsilatYili },
                new KentColumn() { ColAd = "TAHSVEZNEID", ColValue = pBaslik.VezneId },
                new KentColumn() { ColAd = "MAKBUZSERI", ColValue = pBaslik.KesilecekSeri },
                new KentColumn() { ColAd = "MAKBUZNO", ColValue = nSonMakbuzNo },
             },
                 new List<KentColumn>()
             {
                new KentColumn() { ColAd = "MAKBUZTARIHI", ColValue = pBaslik.MakbuzTarihi },
                new KentColumn() { ColAd = "ODEMETARIHI", ColValue = pBaslik.OdemeTarihi },
                new KentColumn() { ColAd = "BVKSICILID", ColValue = pBaslik.SicilId },
                new KentColumn() { ColAd = "BVKTAHSILATNOID", ColValue = pBaslik.TahsilatNoId },
                new KentColumn() { ColAd = "IPTALDURUMU", ColValue = 0 },

                new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                new KentColumn() { ColAd = "LINKID", ColValue = pIstek.LinkNo },
                new KentColumn() { ColAd = "LOGISLEMNO", ColValue = logIslemNo },
             });
                cBaslikDonus.MakbuzBaslikId = rId.PkValue;
                cBaslikDonus.MakbuzNo = ObjeDonustur.KentLong(rId.UiValue);
            }

            // The UPDATE adds the columns not written by the insert. Optional columns (subscriber,
            // bank, express declaration) are added only when their id is positive. Every clause
            // before the last fixed one ends in a comma, so optional clauses can be skipped
            // without breaking the syntax.
            sSql = "";
            sSql += " UPDATE BVKTAHSILATMAKBUZBASLIK SET ";
            sSql += " ODEMESEKLI = " + SqlVtIslem.SqlKolonEkle(pBaslik.OdemeSekli) + ",";
            sSql += " ODEMETIPI = " + SqlVtIslem.SqlKolonEkle(pBaslik.OdemeTipi) + ",";
            sSql += " ODEMENO = " + SqlVtIslem.SqlKolonEkle(pBaslik.OdemeNo) + ",";    
            sSql += " BANKATAHSILATISLEMNO = " + SqlVtIslem.SqlKolonEkle(pBaslik.BankaTahsilatIslemNo) + ",";        
            sSql += " VTTARIHI = " + SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih )+ ",";
            sSql += " SAAT = " + SqlVtIslem.SqlKolonEkle(nSaat) + ",";
            sSql += " DAKIKA = " + SqlVtIslem.SqlKolonEkle(nDakika) + ",";
            sSql += " SANIYE = " + SqlVtIslem.SqlKolonEkle(nSaniye) + ",";
            if (ObjeDonustur.KentLong(pBaslik.AboneId) > 0) {
                sSql += " SUABONETANITIMIID = " + SqlVtIslem.SqlKolonEkle(pBaslik.AboneId) + ",";
            }
            sSql += " SICILKODU = " + SqlVtIslem.SqlKolonEkle(pBaslik.Sicil.Kodu) + ",";
            sSql += " SICILTCKIMLIKNO = " + SqlVtIslem.SqlKolonEkle(pBaslik.Sicil.TcKimlikNo) + ",";
            sSql += " SICILVERGIDAIRESI = " + SqlVtIslem.SqlKolonEkle(pBaslik.Sicil.VergiDairesi) + ",";
            sSql += " SICILVERGINO = " + SqlVtIslem.SqlKolonEkle(pBaslik.Sicil.VergiNo) + ",";
            sSql += " SICILADI = " + SqlVtIslem.SqlKolonEkle(pBaslik.Sicil.Adi) + ",";
            sSql += " SICILSOYADI = " + SqlVtIslem.SqlKolonEkle(pBaslik.Sicil.Soyadi) + ",";
            sSql += " SICILYETKILISI = " + SqlVtIslem.SqlKolonEkle(pBaslik.Sicil.Yetkilisi) + ",";
            sSql += " SICILBABAADI = " + SqlVtIslem.SqlKolonEkle(pBaslik.Sicil.BabaAdi) + ",";
            sSql += " SICILANAADI = " + SqlVtIslem.SqlKolonEkle(pBaslik.Sicil.AnaAdi) + ",";
            sSql += " SICILDOGUMYERI = " + SqlVtIslem.SqlKolonEkle(pBaslik.Sicil.DogumYeri) + ",";
            sSql += " SICILDOGUMTARIHI = " + SqlVtIslem.SqlKolonEkle(pBaslik.Sicil.DogumTarihi) + ",";
            // The address is cut to its first 200 characters.
            sSql += " SICILADRES = " + ((ObjeDonustur.KentString(pBaslik.Sicil.SeciliAdres).Length <= 200) ? SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(pBaslik.Sicil.SeciliAdres)) : SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(pBaslik.Sicil.SeciliAdres).Substring(0, 200))) + ",";
            sSql += " BVKTAHSILATNOID = " + SqlVtIslem.SqlKolonEkle(pBaslik.TahsilatNoId) + ",";
            if (pBaslik.BankaId > 0) sSql += " SBTBANKAID = " + SqlVtIslem.SqlKolonEkle(pBaslik.BankaId) + ",";
            if (pBaslik.EkspresVezneBeyanId > 0) sSql += " BVKEKSPRESVEZNEBEYANID = " + SqlVtIslem.SqlKolonEkle(pBaslik.EkspresVezneBeyanId) + ",";
            sSql += " SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih) + ",";
            sSql += " SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId) + ",";
            sSql += " LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(logIslemNo) + ",";
            sSql += " EKSPRESVEZNEISLEMNO = " + SqlVtIslem.SqlKolonEkle(pBaslik.EkspresVezneIslemNosu);
            // Targets the id just returned by whichever insert branch ran.
            sSql += " WHERE ID = " + SqlVtIslem.SqlKolonEkle(cBaslikDonus.MakbuzBaslikId);
                     
            VtIslem.ExecuteNonQuery(sSql);
            // The desk's last number is set to the caller's counter in both numbering modes;
            // TahsilatKayit continues from this value on the next collection.
            if (pBaslik.MakbuzKesilirmi == "E")
            {
                sSql = "";
                sSql += " UPDATE TAHSVEZNE SET ";
                sSql += " SONMAKBUZNO = " + SqlVtIslem.SqlKolonEkle(pBaslik.KesilecekMakbuzNo);                
                sSql += " WHERE ID = " + SqlVtIslem.SqlKolonEkle(pBaslik.VezneId);
                VtIslem.ExecuteNonQuery(sSql);
            }
           
            return cBaslikDonus;
        }
        ////--------------------------------------------------------------------
        public long TahsilatMakbuzDetayKayit(TahsilatKayitMakbuzDetay pDetay, ServisIstek pIstek)
        {
            // Writes one receipt line in stages: an insert of its key columns, an UPDATE with the
            // amounts, and a balance recomputation for its accrual detail. For grouped payments it
            // then writes extra lines that spread the paid amount over the individual accrual
            // details. Returns the line id, or -1 or -2 when a grouped property or water spread
            // does not reach the full amount.
            long lKayitId = 0;
            string sSql = "";

            KentIdReturn rId = new KentIdReturn();

            // The line is keyed by header id, line number and counter. The main line uses the
            // counter passed in, which TahsilatKayit sets to 0, and spread lines use 11 upward.
            rId = VtIslem.VtDorlezaIdSEQ("BVKTAHSILATMAKBUZDETAY",
               new KentColumn() { ColAd = "ID", ColValue = 0 },
               KentIdIslemTuru.IdArttirKeyArttir,
               new List<KentColumn>()
             {
                new KentColumn() { ColAd = "BVKTAHSILATMAKBUZBASLIKID", ColValue = pDetay.MakbuzBaslikId },
                new KentColumn() { ColAd = "MAKBUZSATIRNO", ColValue = pDetay.SatirNo },
                new KentColumn() { ColAd = "MAKBUZSATIRNOSAYAC", ColValue = pDetay.SatirNoSayac },
             },
               new List<KentColumn>()
             {
                new KentColumn() { ColAd = "TUTARSEKLI", ColValue = pDetay.TutarSekli },
                new KentColumn() { ColAd = "BVKTAHSILATNOID", ColValue = pDetay.TahsilatNoId },

                new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                new KentColumn() { ColAd = "LINKID", ColValue = pIstek.LinkNo },
                new KentColumn() { ColAd = "LOGISLEMNO", ColValue = pDetay.LogIslemNo },
             });

            lKayitId = rId.PkValue;

            sSql = "";
            sSql += " UPDATE BVKTAHSILATMAKBUZDETAY SET ";
            // Grouped lines carry detail id 0, so the column is left unset for them.
            if (pDetay.TahakkukDetayId > 0) sSql += " BVKTAHAKKUKDETAYID = " + SqlVtIslem.SqlKolonEkle(pDetay.TahakkukDetayId) + ",";
            sSql += " ACIKLAMA = " + SqlVtIslem.SqlKolonEkle(pDetay.Aciklama) + ",";
            sSql += " TUTAR = " + SqlVtIslem.SqlKolonEkle(pDetay.Tutar) + ",";
            sSql += " KDV = " + SqlVtIslem.SqlKolonEkle(pDetay.Kdv) + ",";
            sSql += " TOPLAM = " + SqlVtIslem.SqlKolonEkle(pDetay.Toplam) + ",";
            sSql += " GECIKME = " + SqlVtIslem.SqlKolonEkle(pDetay.Gecikme) + ",";
            sSql += " HESAPLANANGECIKME = " + SqlVtIslem.SqlKolonEkle(pDetay.HesaplananGecikme) + ",";
            sSql += " SONUCTOPLAM = " + SqlVtIslem.SqlKolonEkle(pDetay.SonucToplam) + ",";
            sSql += " TUTARSEKLI = " + SqlVtIslem.SqlKolonEkle(pDetay.TutarSekli) + ",";
            sSql += " TUTARSEKLIACIKLAMA = " + SqlVtIslem.SqlKolonEkle(pDetay.TutarSekliAciklama) + ",";
            sSql += " LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(pDetay.LogIslemNo) + ",";
            sSql += " SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId) + ",";
            sSql += " SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih) + ",";
            sSql += " VADETARIHI = " + SqlVtIslem.SqlKolonEkle(pDetay.VadeTarihi);
            sSql += " WHERE ID = " + SqlVtIslem.SqlKolonEkle(lKayitId);
            VtIslem.ExecuteNonQuery(sSql);


            //BVK TAHAKKUK - TAHAKKUK DETAY  TUTAR  GÜNCELLEME        
            string snd = new BireyKurum.WS.CIslem.BvkTahakkukCI().TahakkukBakiyeHesapla(pDetay.TahakkukDetayId);

            //EMLAK TOPLU BORÇ ÖDEMESİYSE..FIFO BAKIYE DÜŞMESİ YAPILACAK
            if (pDetay.BolumTipi == 1 && pDetay.TutarSekli == 1 && pDetay.EmlakBorcSekli==2)
            {
                //1-Tutarı parçalamaya başla
                int nSiraEk = 10;
                // Property spread for grouped property amount lines. The paid Tutar is split over
                // open accruals with the same taxpayer code, section, tax item, due date day,
                // installment and declaration type, oldest due date first. Each accrual gets its
                // full BORCTUTAR until the remainder is smaller, and the late fee is written only
                // on the first row. Paying 150 over accruals of 100 and 80 writes spread lines of
                // 100 (with a fee of 7, SONUCTOPLAM 107) and 50.
                decimal dTutar = pDetay.Tutar;
                decimal dGecikme = pDetay.Gecikme;

                // TRUNC matches due dates by day, and the declaration type is inserted as plain
                // number text.
                sSql = @"SELECT BVKTAHAKKUKDETAYID, VADETARIHI, BORCTUTAR
                         FROM  V_BVKBORC
                         WHERE BVKSICILID > 0
                                AND SICILKODU = " + SqlVtIslem.SqlKolonEkle(pDetay.SicilKodu) + @"
                                AND BOLUMTIPI = " + SqlVtIslem.SqlKolonEkle(pDetay.BolumTipi) + @"
                                AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(pDetay.VergiKalemiId) + @"
                                AND TRUNC(VADETARIHI)= " + SqlVtIslem.SqlKolonEkle(pDetay.VadeTarihi) + @"
                                AND TAKSITNO = " + SqlVtIslem.SqlKolonEkle(pDetay.TaksitNo) + @"
                                AND BEYANTIPI = " + pDetay.BeyanTipi.ToString() + @"  
                         ORDER BY VADETARIHI";
                DataTable dt = VtIslem.ExecuteReader(sSql);
                decimal dTutarTop = 0;
                dTutarTop = 0;
                foreach (DataRow row in dt.Rows)
                {
                    long nBvkTahakkukDetayId = ObjeDonustur.KentLong(row["BVKTAHAKKUKDETAYID"]);
                    DateTime? dVadeTarihi = row["VADETARIHI"].KentDate();
                    decimal dBorcTutar = ObjeDonustur.KentDecimal(row["BORCTUTAR"]);                    

                    decimal dDusecekBorcTutar = dBorcTutar;
                    // Stops as soon as the paid amount is used up; later accruals are not touched.
                    if(dTutar <= 0)
                    {
                        break;
                    }
                    // When the remainder exceeds this accrual, the whole accrual is taken.
                    // Otherwise only the remainder is taken, and the remainder becomes 0.
                    if (dTutar > dDusecekBorcTutar)
                    {
                        dTutar -= dDusecekBorcTutar;                                               
                    } 
                    else
                    {
                        dDusecekBorcTutar = dTutar;
                        dTutar = 0; 
                    }
                    // An accrual whose BORCTUTAR is zero or less writes no spread line.
                    if (dDusecekBorcTutar > 0)
                    {
                        decimal dSonucToplam = dDusecekBorcTutar + dGecikme;

                        
                        dTutarTop += dDusecekBorcTutar;
                        // The counter starts at 10 and is raised before each insert, so the spread
                        // lines get 11, 12 and so on under the same line number.
                        nSiraEk += 1;
                        rId = VtIslem.VtDorlezaIdSEQ("BVKTAHSILATMAKBUZDETAY",
                          new KentColumn() { ColAd = "ID", ColValue = 0 },
                         KentIdIslemTuru.IdArttirKeyArttir,
                          new List<KentColumn>()
                     {
                        new KentColumn() { ColAd = "BVKTAHSILATMAKBUZBASLIKID", ColValue = pDetay.MakbuzBaslikId },
                        new KentColumn() { ColAd = "MAKBUZSATIRNO", ColValue = pDetay.SatirNo },
                        new KentColumn() { ColAd = "MAKBUZSATIRNOSAYAC", ColValue = nSiraEk },
                     },
                          new List<KentColumn>()
                     {
                        new KentColumn() { ColAd = "BVKTAHAKKUKDETAYID", ColValue = nBvkTahakkukDetayId },
                        new KentColumn() { ColAd = "ACIKLAMA", ColValue = pDetay.Aciklama },
                        new KentColumn() { ColAd = "TUTAR", ColValue = dDusecekBorcTutar },
                        new KentColumn() { ColAd = "KDV", ColValue = 0 },
                        new KentColumn() { ColAd = "TOPLAM", ColValue = dDusecekBorcTutar },
                        new KentColumn() { ColAd = "GECIKME", ColValue = dGecikme },
                        new KentColumn() { ColAd = "HESAPLANANGECIKME", ColValue = dGecikme },
                        new KentColumn() { ColAd = "SONUCTOPLAM", ColValue = dSonucToplam },
                        new KentColumn() { ColAd = "VADETARIHI", ColValue = dVadeTarihi },
                        new KentColumn() { ColAd = "TUTARSEKLI", ColValue = pDetay.TutarSekli },
                        new KentColumn() { ColAd = "BVKTAHSILATNOID", ColValue = pDetay.TahsilatNoId },

                        new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                        new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                        new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                        new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                        new KentColumn() { ColAd = "LINKID", ColValue = pIstek.LinkNo },
                        new KentColumn() { ColAd = "LOGISLEMNO", ColValue = pDetay.LogIslemNo },
                     });
                    }

                    // The late fee is set to zero after the first row, so the fee is recorded once
                    // for the group.
                    dGecikme = 0;
                    // Each visited accrual's balance is recomputed after its spread line is
                    // written.
                    snd = new BireyKurum.WS.CIslem.BvkTahakkukCI().TahakkukBakiyeHesapla(nBvkTahakkukDetayId);
                }
                
                //düşemedi... // Emlak vade tarihi eşleşmezse tahsilat boşa gider
                if (dTutarTop != pDetay.Tutar)
                {
                    // If the spread lines do not add up to the paid amount, for example 150 paid
                    // while only 120 is open, the method returns -1. The main line and any spread
                    // lines already written are kept.
                    return -1;
                }
                
            }          
            
            //SU TOPLU BORÇ ÖDEMESİYSE..FIFO BAKIYE DÜŞMESİ YAPILACAK
            if (pDetay.BolumTipi == 2 && pDetay.TutarSekli == 1 && pDetay.EmlakBorcSekli == 3)
            {
                //1-Tutarı parçalamaya başla
                int nSiraEk = 10;
                // Water spread for grouped water amount lines. Amount and KDV are split separately
                // over accruals with the same water index id, section, exact due date, installment
                // and water index declaration type. A line of 50, 9 and 59 over accruals of 30 +
                // 5.4 and 20 + 3.6 writes spread lines of 35.4 and 23.6, whose sum of 59 matches
                // Toplam.
                decimal dTutar = pDetay.Tutar;
                decimal dKdv = pDetay.Kdv;
                decimal dToplam = pDetay.Toplam;
                decimal dGecikme = pDetay.Gecikme;

                GelirBeyanTipleri cAdT = new GelirBeyanTipleri();

                // Unlike the property query, this one compares the due date without TRUNC.
                sSql = @"SELECT BVKTAHAKKUKDETAYID, VADETARIHI, BORCTUTAR,BORCKDV,BORCTOPLAM,VERGIADI
                         FROM  V_BVKBORC
                         WHERE BVKSICILID > 0
                                AND SUENDEXID = " + SqlVtIslem.SqlKolonEkle(pDetay.SuEndexId) + @"
                                AND BOLUMTIPI = " + SqlVtIslem.SqlKolonEkle(pDetay.BolumTipi) + @"
                                AND VADETARIHI = " + SqlVtIslem.SqlKolonEkle(pDetay.VadeTarihi) + @"
                                AND TAKSITNO = " + SqlVtIslem.SqlKolonEkle(pDetay.TaksitNo) + @"
                                AND BEYANTIPI IN ( " + SqlVtIslem.SqlKolonEkle(cAdT.BeyanTipi_SuEndexTahakkuk) + @" )  
                         ORDER BY VADETARIHI";
                DataTable dt = VtIslem.ExecuteReader(sSql);
                decimal dTutarTop = 0;
                dTutarTop = 0;
                foreach (DataRow row in dt.Rows)
                {
                    long nBvkTahakkukDetayId = ObjeDonustur.KentLong(row["BVKTAHAKKUKDETAYID"]);
                    DateTime? dVadeTarihi = row["VADETARIHI"].KentDate();
                    decimal dBorcTutar = ObjeDonustur.KentDecimal(row["BORCTUTAR"]);
                    decimal dBorcKdv = ObjeDonustur.KentDecimal(row["BORCKDV"]);
                    decimal dBorcToplam = ObjeDonustur.KentDecimal(row["BORCTOPLAM"]);
                    
                    string sVergiAdi = ObjeDonustur.KentDbString(row["VERGIADI"]);

                    decimal dDusecekBorcTutar = dBorcTutar;
                    decimal dDusecekBorcKdv = dBorcKdv;
                    decimal dDusecekBorcToplam = dBorcToplam;
                    // Amount and KDV are consumed independently, each from its own remainder,
                    // using the same take-all-or-remainder rule as the property branch.
                    if (dTutar > dDusecekBorcTutar)
                    {
                        dTutar -= dDusecekBorcTutar;
                    }
                    else
                    {
                        dDusecekBorcTutar = dTutar;
                        dTutar = 0;
                    }
                    if (dKdv > dDusecekBorcKdv)
                    {
                        dKdv -= dDusecekBorcKdv;
                    }
                    else
                    {
                        dDusecekBorcKdv = dKdv;
                        dKdv = 0;
                    }

                    // The line total is rebuilt from the two parts taken, not copied from the
                    // row's stored BORCTOPLAM.
                    dDusecekBorcToplam = dDusecekBorcTutar + dDusecekBorcKdv;

                    // Unlike the property branch, the loop does not stop early. Rows that would
                    // receive nothing write no line.
                    if (dDusecekBorcToplam > 0)
                    {
                        decimal dSonucToplam = dDusecekBorcToplam + dGecikme;

                        dTutarTop += dDusecekBorcToplam;
                        nSiraEk += 1;
                        rId = VtIslem.VtDorlezaIdSEQ("BVKTAHSILATMAKBUZDETAY",
                          new KentColumn() { ColAd = "ID", ColValue = 0 },
                           KentIdIslemTuru.IdArttirKeyArttir,
                          new List<KentColumn>()
                     {
                        new KentColumn() { ColAd = "BVKTAHSILATMAKBUZBASLIKID", ColValue = pDetay.MakbuzBaslikId },
                        new KentColumn() { ColAd = "MAKBUZSATIRNO", ColValue = pDetay.SatirNo },
                        new KentColumn() { ColAd = "MAKBUZSATIRNOSAYAC", ColValue = nSiraEk },
                     },
                          new List<KentColumn>()
                     {
                        new KentColumn() { ColAd = "BVKTAHAKKUKDETAYID", ColValue = nBvkTahakkukDetayId },
                        new KentColumn() { ColAd = "ACIKLAMA", ColValue = sVergiAdi },
                        new KentColumn() { ColAd = "TUTAR", ColValue = dDusecekBorcTutar },
                        new KentColumn() { ColAd = "KDV", ColValue = dDusecekBorcKdv },
                        new KentColumn() { ColAd = "TOPLAM", ColValue = dDusecekBorcToplam },
                        new KentColumn() { ColAd = "GECIKME", ColValue = dGecikme },
                        new KentColumn() { ColAd = "HESAPLANANGECIKME", ColValue = dGecikme },
                        new KentColumn() { ColAd = "SONUCTOPLAM", ColValue = dSonucToplam },
                        new KentColumn() { ColAd = "VADETARIHI", ColValue = dVadeTarihi },
                        new KentColumn() { ColAd = "TUTARSEKLI", ColValue = pDetay.TutarSekli },
                        new KentColumn() { ColAd = "BVKTAHSILATNOID", ColValue = pDetay.TahsilatNoId },

                        new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                        new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                        new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                        new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                        new KentColumn() { ColAd = "LINKID", ColValue = pIstek.LinkNo },
                        new KentColumn() { ColAd = "LOGISLEMNO", ColValue = pDetay.LogIslemNo },
                     });
                    }

                    // As in the property branch, the late fee goes only on the first accrual row.
                    dGecikme = 0;
                }

                //düşemedi...
                if (dTutarTop != pDetay.Toplam)
                {
                    // A spread that does not reach the line's Toplam returns -2.
                    return -2;
                }
            }
            // On success the main line's id is returned, not the id of any spread line.
            return lKayitId;
        }
        ////--------------------------------------------------------------------
        //SİLME
        public void TahsilatLog(int pYili, long pVezneId, string pSeri, long pMakbuz, string pAciklama, ServisIstek pIstek)
        {
            // Moves an existing receipt to the log table. When a header with this year, desk,
            // series and number exists, one BASLIK row for the header and one DETAY row per line
            // are written to BVKTAHSILATMAKBUZISLEM, all carrying the given message and the
            // current time. The lines and then the header are deleted afterwards. When no such
            // header exists, nothing happens.
            int nSaat = 0;
            int nDakika = 0;
            int nSaniye = 0;
            string sSql = "";
            DateTime dTarih = DateTime.Now;
            nSaat = DateTime.Now.Hour;
            nDakika = DateTime.Now.Minute;
            nSaniye = DateTime.Now.Second;

            BvkTahsilatMakbuzBaslikCL cBaslik = new BvkTahsilatMakbuzBaslikCL();
            cBaslik = new BvkTahsilatCI().TahsilatMakbuzBaslikOkuKey(pYili, pVezneId, pSeri, pMakbuz);
            if (cBaslik.KayitVarmi)
            {
                List<BvkTahsilatMakbuzDetayCL> lDetay = new List<BvkTahsilatMakbuzDetayCL>();
                lDetay = new BvkTahsilatCI().TahsilatMakbuzDetayList(cBaslik.Id, false);

                // KAYITDURUMU tells the header row (BASLIK) apart from the line rows (DETAY) in
                // the log table.
                string sKayitDurum = "BASLIK";
                string sAcik = pAciklama;


                sSql = "";
                sSql += "INSERT INTO BVKTAHSILATMAKBUZISLEM ";
                sSql += "( ID, YILI, TAHSVEZNEID, MAKBUZSERI, MAKBUZNO, ODEMESEKLI, ODEMETARIHI, ODEMENO, BANKATAHSILATISLEMNO, ";
                sSql += "  MAKBUZTARIHI, SBTBANKAID, BVKSICILID, EKSPRESVEZNEISLEMNO, SICILKODU, SICILADI, SICILSOYADI, ";
                sSql += " IPTALACIKLAMA, IPTALTARIHI, IPTALVTTARIHI, IPTALSAAT, IPTALDAKIKA, IPTALSANIYE, BVKEKSPRESVEZNEBEYANID, ";
                sSql += " KULLANICIID, KULLANICIKODU, KAYITDURUMU, SONKAYITTARIHI, SONKAYITKULLANICIID)";
                sSql += " VALUES (";
                // The log row id is one more than the largest id in the table, computed inside the
                // insert itself.
                sSql += " (Select NVL(MAX(ID),0)+1 FROM BVKTAHSILATMAKBUZISLEM WHERE ID > 0), ";
                sSql += SqlVtIslem.SqlKolonEkle(cBaslik.Yili) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(cBaslik.VezneId) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(cBaslik.MakbuzSeri) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(cBaslik.MakbuzNosu) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(cBaslik.OdemeSekli) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(cBaslik.OdemeTarihi) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(cBaslik.OdemeNo) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(cBaslik.BankaTahsilatIslemNo) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(cBaslik.MakbuzTarihi) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(cBaslik.BankaId) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(cBaslik.SicilId) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(cBaslik.EkspresVezneIslemNo) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(cBaslik.SicilKodu) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(cBaslik.SicilAdi) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(cBaslik.SicilSoyadi) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(sAcik) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(dTarih) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(nSaat) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(nDakika) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(nSaniye) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(cBaslik.EkspresVezneBeyanId) + ",";                
                sSql += SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(pIstek.KullaniciKod) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(sKayitDurum) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih) + ",";
                sSql += SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId ) + ")";
                VtIslem.ExecuteNonQuery(sSql);
                
                // Each detail row repeats the header's columns and adds the line's own numbers and
                // amounts, so every log row can be read on its own.
                foreach (BvkTahsilatMakbuzDetayCL rec in lDetay)
                {
                    sKayitDurum = "DETAY";
                    sSql = "";
                    sSql += "INSERT INTO BVKTAHSILATMAKBUZISLEM ";
                    sSql += "( ID, YILI, TAHSVEZNEID, MAKBUZSERI, MAKBUZNO, ODEMESEKLI, ODEMETARIHI, ODEMENO, BANKATAHSILATISLEMNO, ";
                    sSql += "  MAKBUZTARIHI, SBTBANKAID, BVKSICILID, EKSPRESVEZNEISLEMNO, SICILKODU, SICILADI, SICILSOYADI, ";
                    sSql += " IPTALACIKLAMA, IPTALTARIHI, IPTALVTTARIHI, IPTALSAAT, IPTALDAKIKA, IPTALSANIYE, BVKEKSPRESVEZNEBEYANID, ";
                    sSql += " KULLANICIID, KULLANICIKODU, KAYITDURUMU, ";
                    sSql += " MAKBUZSATIRNO, MAKBUZSATIRNOSAYAC, BVKTAHAKKUKDETAYID, ";
                    sSql += " ACIKLAMA, TUTAR, KDV, TOPLAM, GECIKME, HESAPLANANGECIKME, SONUCTOPLAM, ";
                    sSql += " VADETARIHI, TUTARSEKLIACIKLAMA, SONKAYITTARIHI, SONKAYITKULLANICIID) ";
                    sSql += " VALUES (";
                    sSql += " (Select NVL(MAX(ID),0)+1 FROM BVKTAHSILATMAKBUZISLEM WHERE ID > 0), ";
                    sSql += SqlVtIslem.SqlKolonEkle(cBaslik.Yili) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(cBaslik.VezneId) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(cBaslik.MakbuzSeri) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(cBaslik.MakbuzNosu) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(cBaslik.OdemeSekli) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(cBaslik.OdemeTarihi) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(cBaslik.OdemeNo) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(cBaslik.BankaTahsilatIslemNo) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(cBaslik.MakbuzTarihi) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(cBaslik.BankaId) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(cBaslik.SicilId) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(cBaslik.EkspresVezneIslemNo) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(cBaslik.SicilKodu) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(cBaslik.SicilAdi) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(cBaslik.SicilSoyadi) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(sAcik) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(dTarih) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(nSaat) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(nDakika) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(nSaniye) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(cBaslik.EkspresVezneBeyanId) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(pIstek.KullaniciKod) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(sKayitDurum) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(rec.MakbuzSatirNo) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(rec.MakbuzSatirNoSayac) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(rec.TahakkukDetayId) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(rec.Aciklama) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(rec.Tutar) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(rec.Kdv) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(rec.Toplam) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(rec.Gecikme) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(rec.HesaplananGecikme) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(rec.SonucToplam) + ",";                    
                    sSql += SqlVtIslem.SqlKolonEkle(rec.VadeTarihi) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(rec.TutarSekliAciklama) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih) + ",";
                    sSql += SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId ) + " )";
                    VtIslem.ExecuteNonQuery(sSql);
                }

                //KAYDI SİL...
                sSql = "";
                // Lines are deleted by header id before the header is deleted, so no line is left
                // pointing to a removed header.
                sSql += " DELETE FROM BVKTAHSILATMAKBUZDETAY ";
                sSql += " WHERE BVKTAHSILATMAKBUZBASLIKID = " + SqlVtIslem.SqlKolonEkle(cBaslik.Id);
                VtIslem.ExecuteNonQuery(sSql);

                // The header is deleted by the same year, desk, series and number used for the
                // lookup.
                sSql = "";
                sSql += " DELETE FROM BVKTAHSILATMAKBUZBASLIK ";
                sSql += " WHERE YILI = " + SqlVtIslem.SqlKolonEkle(pYili);
                sSql += " AND TAHSVEZNEID = " + SqlVtIslem.SqlKolonEkle(pVezneId);
                sSql += " AND MAKBUZSERI = " + SqlVtIslem.SqlKolonEkle(pSeri);
                sSql += " AND MAKBUZNO = " + SqlVtIslem.SqlKolonEkle(pMakbuz);
                VtIslem.ExecuteNonQuery(sSql);
            }
        }
        ////--------------------------------------------------------------------
        public long PlakaVarMi(int pKodu1, string pKodu2, int pKodu3)
        {
            // Returns the plate id whose three code parts match, or 0 when the GUZERGAHPLAKA table
            // does not exist.
            string sSql = "";
            VtIslem cVt = new VtIslem();

            if (cVt.VtTabloVarmi("", "GUZERGAHPLAKA") == false) return 0;

            sSql = @" SELECT GUZERGAHPLAKAID FROM V_GUZERGAHPLAKA
                      WHERE PLAKAKODU1 = " + SqlVtIslem.SqlKolonEkle(pKodu1) + @"
                            AND PLAKAKODU2 = " + SqlVtIslem.SqlKolonEkle(pKodu2) + @"
                            AND PLAKAKODU3 = " + SqlVtIslem.SqlKolonEkle(pKodu3);
            long nId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sSql));
            return nId;

        }
        ////--------------------------------------------------------------------
        public bool PlakaSicilVarMi(long pPlakaSicilId)
        {
            // Returns true when the plate record id maps to a positive plate id. Unlike
            // PlakaVarMi, it does not test whether the table exists.
            string sSql = "";
            sSql = @" SELECT GUZERGAHPLAKAID FROM V_GUZERGAHPLAKASICILDETAY
                      WHERE GUZERGAHPLAKASICILID = " + SqlVtIslem.SqlKolonEkle(pPlakaSicilId);
            long nId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sSql));
            if (nId > 0) return true;
            else return false;
        }
        ////--------------------------------------------------------------------
        public DataTable PlakaSicilleri(long nPlakaId)
        {
            // Lists every plate record of one plate, in their own sequence order, as the
            // PLAKASICIL table.
            string sSql = "";
            sSql = @" SELECT * FROM V_GUZERGAHPLAKASICILDETAY
                      WHERE GUZERGAHPLAKAID = " + SqlVtIslem.SqlKolonEkle(nPlakaId) + @"
                      ORDER BY GUZERGAHPLAKASICILSIRA";
            DataTable dtbl = VtIslem.ExecuteReader(sSql); dtbl.TableName = "PLAKASICIL";
            return dtbl;
        }
        ////--------------------------------------------------------------------
        public DataTable KasaVezneYetkiDoldur(Int64 pKasaId)
        {

            // Lists the full desk rows a cash office may use, joined through TAHSKASAVEZNEYETKI
            // and ordered by desk code, as the KASAVEZNEYETKI table.
            DataTable dtbl = new DataTable();
            string sSql = "";
            sSql = @"SELECT V.* 
                     FROM TAHSKASAVEZNEYETKI KV, TAHSVEZNE V 
                     WHERE V.ID > 0 
                           AND KV.TAHSKASAID = " + SqlVtIslem.SqlKolonEkle(pKasaId) + @"
                           AND KV.TAHSVEZNEID = V.ID
                     ORDER BY V.KODU";
            dtbl = VtIslem.ExecuteReader(sSql);
            dtbl.TableName = "KASAVEZNEYETKI";



            return dtbl;

        }

    }
}
