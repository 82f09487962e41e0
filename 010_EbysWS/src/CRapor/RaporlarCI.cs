/*
 * Builds the work-queue menu of a document management service by running Oracle queries over
 * documents (EBYSEVRAK) and their routing, handover and control records. MenuListesi fills one
 * shared DataSet with many small tables. Each table holds only document IDs and is named after its
 * queue, and the caller's role flags decide which queries run. MenuBilgiGetir instead picks a
 * single detail query by SorguTur code and returns it alone. Each list method has a BILGI twin
 * with the same WHERE clause plus display columns, so the filters in a pair must be changed
 * together or a menu entry and its detail list will disagree.
 */
using BelmeRo.WS.Vt;
using Ebys.Lib.CInterface;
using System.Data;
using System.Web;

namespace Ebys.WS.CRapor
{
    public partial class RaporlarCI
    {
        /// <summary>
        /// Adds one named table per queue to gridListe, in call order, and returns them all. Tables
        /// are looked up by name, and DataSet.Tables.Add throws on a repeated name. The role
        /// branches are therefore arranged so that no queue method runs twice in one pass.
        /// </summary>
        public static DataSet MenuListesi(EbysSorguKriteri gelenDegiskenler)
        {
            // Sets the session's default date format to DD.MM.YYYY, so implicit date and string
            // conversions in this session read and print dates as day.month.year. The returned
            // table carries no data of interest.
            DataTable sdt = VtIslem.ExecuteReader("ALTER session set NLS_DATE_FORMAT='DD.MM.YYYY'");
            DataSet gridListe = new DataSet();
            // Opens a VtBaglan connection that stays open for the whole run and is closed only at
            // the end. There is no try/finally, so an exception from any query propagates to the
            // caller before v.Close is reached.
            BelmeRo.WS.Vt.VtBaglan v = new BelmeRo.WS.Vt.VtBaglan();
            v.Open();

            VekaletKontrol(gelenDegiskenler, gridListe);
            VekaletAlan(gelenDegiskenler, gridListe);
            GelenHavaleKabul(gelenDegiskenler, gridListe);
            GelenIslemiDevamEdene(gelenDegiskenler, gridListe);
            GelenNumaraAlmayan(gelenDegiskenler, gridListe);
            // The incoming archive-removal queue is added only when the unit parameter is exactly
            // 1. Any other value, including 0, skips it.
            if (gelenDegiskenler.BirimParametreArsiveKaldirAktif == 1)
            {
                GelenArsivKaldir(gelenDegiskenler, gridListe);
            }

            // Only when YaziIsleriMi is 1 does the caller also get the incoming queues of
            // documents not yet routed, routings returned, and routings awaiting acceptance.
            if (gelenDegiskenler.YaziIsleriMi == 1)
            {
                GelenHavaleEdilmeyen(gelenDegiskenler, gridListe);
                GelenHavaleIade(gelenDegiskenler, gridListe);
                GelenHavaleKabulBekleyen(gelenDegiskenler, gridListe);
            }

            // YoneticiMi 1 and 2 are mutually exclusive, so the three handover tables are added at
            // most once. With 1 they are always shown, plus the staff reply queue. With 2 they are
            // shown only when yoneticiyeGelenHavaleleriGorsun is 1, and any other YoneticiMi value
            // shows none of them.
            if (gelenDegiskenler.YoneticiMi == 1)
            {
                GidenZimmetEdilmeyen(gelenDegiskenler, gridListe);
                GidenZimmetIade(gelenDegiskenler, gridListe);
                GidenZimmetKabulBekleyen(gelenDegiskenler, gridListe);
                GidenPersonelinCevapVerilecekler(gelenDegiskenler, gridListe);
            }

            if (gelenDegiskenler.YoneticiMi == 2)
            {
                if (gelenDegiskenler.yoneticiyeGelenHavaleleriGorsun == 1)
                {
                    GidenZimmetEdilmeyen(gelenDegiskenler, gridListe);
                    GidenZimmetIade(gelenDegiskenler, gridListe);
                    GidenZimmetKabulBekleyen(gelenDegiskenler, gridListe);
                }
            }
            GidenCevapVerilecekler(gelenDegiskenler, gridListe);
            GidenIslemiDevamEden(gelenDegiskenler, gridListe);
            GidenParafBekleyen(gelenDegiskenler, gridListe);
            GidenParafKabul(gelenDegiskenler, gridListe);
            GidenParafIade(gelenDegiskenler, gridListe);
            GidenParafIadeBilgi(gelenDegiskenler, gridListe);
            GidenNumaraVerilecekler(gelenDegiskenler, gridListe);
            GidenNumaraAlipPostayaGonderilecekler(gelenDegiskenler, gridListe);
            // The posting tables are added when YaziIsleriMi is 1, or otherwise when
            // BirimPostacisi is positive. Putting the second test in the else branch keeps the two
            // tables from being added twice. For example, YaziIsleriMi 0 with BirimPostacisi 3
            // adds them once, and 0 with 0 adds neither.
            if (gelenDegiskenler.YaziIsleriMi == 1)
            {
                GidenPostaKabul(gelenDegiskenler, gridListe);
                GidenPostalanacaklar(gelenDegiskenler, gridListe);
            }
            else
            {
                if (gelenDegiskenler.BirimPostacisi > 0)
                {
                    GidenPostaKabul(gelenDegiskenler, gridListe);
                    GidenPostalanacaklar(gelenDegiskenler, gridListe);
                }
            }
            GidenPostayaGonderilipKabulBekleyen(gelenDegiskenler, gridListe);

            // Control queues differ by role. YoneticiMi 1 sees the unit-wide list of pending
            // controls. YoneticiMi 2 sees the controls it sent that are pending, returned or
            // finished, each filtered to its own documents.
            if (gelenDegiskenler.YoneticiMi == 1)
            {
                GidenKontolEdilecekler(gelenDegiskenler, gridListe);
            }
            if (gelenDegiskenler.YoneticiMi == 2)
            {
                GidenKontroleGonderilipKabulBekleyen(gelenDegiskenler, gridListe);
                GidenKontrolIade(gelenDegiskenler, gridListe);
                GidenKontrolBiten(gelenDegiskenler, gridListe);
            }
            GidenHavaleKabulBekleyen(gelenDegiskenler, gridListe);

            GelenMesaj(gelenDegiskenler, gridListe);

            if (gelenDegiskenler.BirimParametreArsiveKaldirAktif == 1)
            {
                GidenArsivKaldir(gelenDegiskenler, gridListe);
            }


            GidenBekleyenMesaj(gelenDegiskenler, gridListe);

            v.Close();
            return gridListe;

        }

        /// <summary>
        /// Returns a DataSet with the single detail table chosen by SorguTur, using the same table
        /// names as MenuListesi. The tests are independent ifs on distinct codes, so at most one
        /// matches. A code with no branch, such as 11, 22, 25, 28 or 32, returns an empty DataSet.
        /// Example: SorguTur 26 returns GIDEN_HAVALE_KABUL_BEKLEYEN with full document columns.
        /// </summary>
        public static DataSet MenuBilgiGetir(EbysSorguKriteri gelenDegiskenler)
        {
            DataSet gridListe = new DataSet();
            BelmeRo.WS.Vt.VtBaglan v = new BelmeRo.WS.Vt.VtBaglan();
            // Same connection handling as MenuListesi. This method does not issue the session
            // date-format statement.
            v.Open();

            if (gelenDegiskenler.SorguTur == 1)
            {
                gridListe.Tables.Add(GelenHavaleKabulBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 2)
            {
                gridListe.Tables.Add(GidenKontolEdileceklerBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 24)
            {
                gridListe.Tables.Add(GelenIslemiDevamEdeneBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 3)
            {
                gridListe.Tables.Add(GelenHavaleEdilmeyenBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 4)
            {
                gridListe.Tables.Add(GelenNumaraAlmayanBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 5)
            {
                gridListe.Tables.Add(GelenHavaleIadeBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 6)
            {
                gridListe.Tables.Add(GelenHavaleKabulBekleyenBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 7)
            {
                gridListe.Tables.Add(GidenZimmetEdilmeyenBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 8)
            {
                gridListe.Tables.Add(GidenZimmetIadeBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 9)
            {
                gridListe.Tables.Add(GidenZimmetKabulBekleyenBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 10)
            {
                gridListe.Tables.Add(GidenPostaKabulBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 12)
            {
                gridListe.Tables.Add(GidenCevapVerileceklerBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 13)
            {
                gridListe.Tables.Add(GidenIslemiDevamEdenBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 14)
            {
                gridListe.Tables.Add(GidenParafKabulBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 15)
            {
                gridListe.Tables.Add(GidenParafIadeBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 16)
            {
                gridListe.Tables.Add(GidenParafBekleyenBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 17)
            {
                gridListe.Tables.Add(GidenKontrolIadeBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 18)
            {
                gridListe.Tables.Add(GidenKontroleGonderilipKabulBekleyenBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 19)
            {
                gridListe.Tables.Add(GidenKontrolBitenBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 20)
            {
                gridListe.Tables.Add(GidenNumaraVerileceklerBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 21)
            {
                gridListe.Tables.Add(GidenNumaraAlipPostayaGonderileceklerBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 23)
            {
                gridListe.Tables.Add(GidenPostayaGonderilipKabulBekleyenBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 26)
            {
                gridListe.Tables.Add(GidenHavaleKabulBekleyenBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 27)
            {
                gridListe.Tables.Add(GidenParafIadeBilgiBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 29)
            {
                gridListe.Tables.Add(GidenBekleyenMesajBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 30)
            {
                gridListe.Tables.Add(GidenPostalanacaklarBILGI(gelenDegiskenler));
            }
            if (gelenDegiskenler.SorguTur == 31)
            {
                gridListe.Tables.Add(GidenPersonelinCevapVerileceklerBILGI(gelenDegiskenler));
            }
            //33  Gelen Arşivden Kaldırmayanlar

            if (gelenDegiskenler.SorguTur == 33)
            {
                gridListe.Tables.Add(GelenArsivKaldirBILGI(gelenDegiskenler));
            }
            //34  Giden Arşivden Kaldırmayanlar
            if (gelenDegiskenler.SorguTur == 34)
            {
                gridListe.Tables.Add(GidenArsivKaldirBILGI(gelenDegiskenler));
            }

            v.Close();
            return gridListe;

        }

        #region RaporlarGelen

        #region Gelen Havale Kabul

        /// <summary>
        /// Lists outgoing documents (EVRAKTIPI 2) that have a number (SAYI &gt; 0), are not
        /// cancelled, and were created by this person. It keeps those whose routing from this unit
        /// is still pending (DURUMU null or 0). The first branch excludes routing type 3, which the
        /// detail query labels as post. The second branch takes personal handovers on documents
        /// with GONDERIMTIPI 1 that are not tied to a routing. Because UNION ALL keeps duplicates,
        /// a document with two pending recipients gives two rows.
        /// </summary>
        private static void GidenHavaleKabulBekleyen(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {
            string SQL = @" SELECT E.ID
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B
            WHERE E.EVRAKTIPI=2 AND E.SAYI>0 AND NVL(E.IPTAL,0)=0
            AND H.EBYSBIRIMID=B.ID
            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=0 AND NVL(H.GEREGIBILGI,0)<3
            AND H.HAVALEEDENBIRIMID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
            // IDs are put into the SQL text through SqlKolonEkle rather than bound as parameters.
            // The same pair of unit and person filters is repeated on each side of the UNION ALL.
            SQL = SQL + @" AND E.EBYSPERSONELID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            SQL = SQL + @" UNION ALL";
            SQL = SQL + @" SELECT E.ID
            FROM EBYSEVRAK E,EBYSEVRAKZIMMETPERSONEL H,EBYSPERSONEL B
            WHERE E.EVRAKTIPI=2 AND E.GONDERIMTIPI=1 AND E.SAYI>0  AND NVL(E.IPTAL,0)=0
            AND H.EBYSPERSONELID=B.ID
            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=0 AND NVL(H.EBYSHAVALEID,0)=0
            AND H.HAVALEEDENBIRIMID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
            SQL = SQL + @" AND E.EBYSPERSONELID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);

            DataTable dt = new DataTable("GIDEN_HAVALE_KABUL_BEKLEYEN");
            // The DataTable created just above is replaced by the reader's result, so its name is
            // set again before adding. Tables.Add fails if gridListe already holds a table with
            // this name.
            dt = VtIslem.ExecuteReader(SQL); dt.TableName = "GIDEN_HAVALE_KABUL_BEKLEYEN"; gridListe.Tables.Add(dt);
        }
        /// <summary>
        /// Detail twin of GidenHavaleKabulBekleyen with the same two filtered branches. It adds
        /// code-to-label columns through DECODE, where a code outside the listed values yields
        /// NULL. It also adds the creator and router strings, which join user name, date and time
        /// across embedded line breaks.
        /// </summary>
        private static DataTable GidenHavaleKabulBekleyenBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            string SQL = @" SELECT E.*,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
            H.ID AS HAVALEID,H.HAVALETARIHI,
            H.HAVALESAAT,H.DURUMTARIH,H.DURUMSAAT,H.IADEACIKLAMASI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(H.HAVALETARIHI,'DD.MM.YYYY')||' 
            Saat :'||H.HAVALESAAT AS HAVALEEDEN,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=H.DURUMUKULLANICIID)  AS ONAYKULLANICI,
            B.ADI AS HAVALEEDILENBIRIM,
            DECODE(H.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA') AS BG
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B
            WHERE E.EVRAKTIPI=2  AND E.SAYI>0  AND NVL(E.IPTAL,0)=0
            AND H.EBYSBIRIMID=B.ID
            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=0 AND NVL(H.GEREGIBILGI,0)<3
            AND H.HAVALEEDENBIRIMID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
            SQL = SQL + @" AND E.EBYSPERSONELID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            SQL = SQL + @" UNION ALL";
            // The handover branch renames ZIMMETTARIHI and ZIMMETSAAT to HAVALETARIHI and
            // HAVALESAAT, and puts the person's full name in HAVALEEDILENBIRIM. Oracle's UNION ALL
            // matches columns by position, so both branches must keep the same column count, order
            // and compatible types.
            SQL = SQL + @" SELECT E.*,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
            H.ID AS HAVALEID,H.ZIMMETTARIHI AS HAVALETARIHI,
            H.ZIMMETSAAT AS HAVALESAAT,H.DURUMTARIH,H.DURUMSAAT,H.IADEACIKLAMASI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(H.ZIMMETTARIHI,'DD.MM.YYYY')||' 
            Saat :'||H.ZIMMETSAAT AS HAVALEEDEN,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=H.DURUMUKULLANICIID)  AS ONAYKULLANICI,
            B.ADI||' '||B.SOYADI AS HAVALEEDILENBIRIM,
            DECODE(H.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA') AS BG
            FROM EBYSEVRAK E,EBYSEVRAKZIMMETPERSONEL H,EBYSPERSONEL B
            WHERE E.EVRAKTIPI=2 AND E.GONDERIMTIPI=1 AND E.SAYI>0  AND NVL(E.IPTAL,0)=0
            AND H.EBYSPERSONELID=B.ID
            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=0 AND NVL(H.EBYSHAVALEID,0)=0
            AND H.HAVALEEDENBIRIMID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
            SQL = SQL + @" AND E.EBYSPERSONELID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);

            DataTable dt = new DataTable("GIDEN_HAVALE_KABUL_BEKLEYEN");
            dt = VtIslem.ExecuteReader(SQL); dt.TableName = "GIDEN_HAVALE_KABUL_BEKLEYEN"; return dt;
        }
        #endregion

        #region Gidenler

        #region Kontol Edilme Bitenler
        /// <summary>
        /// Lists control records on this person's documents in this unit (EVRAKTIPI above 1, not
        /// cancelled) where the control was accepted (KONTROLKABUL 1) and not yet seen (GORULDU
        /// null or 0). Rows come one per control record, so a document checked by two controllers
        /// appears twice. The inner join to EBYSPERSONEL drops control rows whose controller has no
        /// personnel record.
        /// </summary>
        private static void GidenKontrolBiten(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {
            string SQL = "";

            SQL = SQL + @"  SELECT E.ID
            FROM EBYSEVRAK E,EBYSEVRAKKONTROL K,EBYSPERSONEL P
            WHERE E.EVRAKTIPI>1  AND NVL(E.IPTAL,0)=0
            AND k.EBYSPERSONELID=P.ID
            AND  NVL(K.KONTROLKABUL,0)=1
            AND  NVL(K.GORULDU,0)=0
            AND E.ID=K.EBYSEVRAKID            ";
            SQL = SQL + @" AND E.EBYSBIRIMID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
            SQL = SQL + @" AND E.EBYSPERSONELID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            DataTable dt = new DataTable("GIDEN_KONTROL_BITEN");
            dt = VtIslem.ExecuteReader(SQL); dt.TableName = "GIDEN_KONTROL_BITEN"; gridListe.Tables.Add(dt);
        }
        /// <summary>
        /// Same filter as GidenKontrolBiten. E.*, P.* and K.* each bring an ID column, so K.ID AS
        /// KONTROLID gives the control record's id under its own name. PERSONELADI joins the
        /// controller's first and last name.
        /// </summary>
        private static DataTable GidenKontrolBitenBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            string SQL = "";

            SQL = SQL + @"  SELECT E.*,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
            P.*,K.*,K.ID AS KONTROLID,P.ADI||' '||P.SOYADI AS PERSONELADI
            FROM EBYSEVRAK E,EBYSEVRAKKONTROL K,EBYSPERSONEL P
            WHERE E.EVRAKTIPI>1  AND NVL(E.IPTAL,0)=0
            AND k.EBYSPERSONELID=P.ID
            AND  NVL(K.KONTROLKABUL,0)=1
            AND  NVL(K.GORULDU,0)=0
            AND E.ID=K.EBYSEVRAKID            ";
            SQL = SQL + @" AND E.EBYSBIRIMID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
            SQL = SQL + @" AND E.EBYSPERSONELID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            DataTable dt = new DataTable("GIDEN_KONTROL_BITEN");
            dt = VtIslem.ExecuteReader(SQL); dt.TableName = "GIDEN_KONTROL_BITEN"; return dt;
        }
        #endregion

        #region Kontol Edilme Iadeler
        /// <summary>
        /// Returned controls: KONTROLKABUL 2, and GORULDU anything but 1. Through NVL, a null
        /// GORULDU counts as unseen and the row stays listed until GORULDU is set to 1. Scope is
        /// this person's documents in this unit.
        /// </summary>
        private static void GidenKontrolIade(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {
            string SQL = "";

            SQL = SQL + @"   SELECT E.ID
            FROM EBYSEVRAK E,EBYSEVRAKKONTROL K,EBYSPERSONEL P
            WHERE E.EVRAKTIPI>1  AND NVL(E.IPTAL,0)=0
            AND k.EBYSPERSONELID=P.ID
             AND  NVL(K.KONTROLKABUL,0)=2  AND  NVL(K.GORULDU,0)!=1 
            AND E.ID=K.EBYSEVRAKID ";
            SQL = SQL + @" AND E.EBYSBIRIMID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
            SQL = SQL + @" AND E.EBYSPERSONELID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            DataTable dt = new DataTable("GIDEN_KONTROL_IADE");
            dt = VtIslem.ExecuteReader(SQL); dt.TableName = "GIDEN_KONTROL_IADE"; gridListe.Tables.Add(dt);
        }
        /// <summary>
        /// Detail twin of GidenKontrolIade, with the same filter and the display columns used by
        /// the other control detail queries.
        /// </summary>
        private static DataTable GidenKontrolIadeBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            string SQL = "";

            SQL = SQL + @"   SELECT E.*,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
            P.*,K.*,K.ID AS KONTROLID,P.ADI||' '||P.SOYADI AS PERSONELADI
            FROM EBYSEVRAK E,EBYSEVRAKKONTROL K,EBYSPERSONEL P
            WHERE E.EVRAKTIPI>1  AND NVL(E.IPTAL,0)=0
            AND k.EBYSPERSONELID=P.ID
             AND  NVL(K.KONTROLKABUL,0)=2  AND  NVL(K.GORULDU,0)!=1 
            AND E.ID=K.EBYSEVRAKID ";
            SQL = SQL + @" AND E.EBYSBIRIMID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
            SQL = SQL + @" AND E.EBYSPERSONELID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            DataTable dt = new DataTable("GIDEN_KONTROL_IADE");
            dt = VtIslem.ExecuteReader(SQL); dt.TableName = "GIDEN_KONTROL_IADE"; return dt;
        }
        #endregion

        #region Kontol Edilmeyenler
        /// <summary>
        /// Pending controls (KONTROLKABUL null or 0) on any document of the unit, with no filter on
        /// the document's owner. This gives the unit-wide list reached through the YoneticiMi 1
        /// branch. A document with several pending controllers yields one row per controller.
        /// </summary>
        private static void GidenKontolEdilecekler(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {
            string SQL = "";

            SQL = SQL + @" SELECT E.ID
            FROM EBYSEVRAK E,EBYSEVRAKKONTROL K,EBYSPERSONEL P
            WHERE E.EVRAKTIPI>1  AND NVL(E.IPTAL,0)=0
            AND k.EBYSPERSONELID=P.ID
            AND NVL(K.KONTROLKABUL,0)=0
            AND E.ID=K.EBYSEVRAKID
            AND  EXISTS(SELECT * FROM EBYSEVRAKKONTROL T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.KONTROLKABUL,0)=0) ";
            SQL = SQL + @" AND E.EBYSBIRIMID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
            DataTable dt = new DataTable("GIDEN_KONTROLEDILECEK");
            dt = VtIslem.ExecuteReader(SQL); dt.TableName = "GIDEN_KONTROLEDILECEK"; gridListe.Tables.Add(dt);
        }
        /// <summary>
        /// Detail twin of GidenKontolEdilecekler. It adds a constant SEC column of '0' and the
        /// ONAYDANSONRAIMZAYAGONDER flag, and orders rows by document ID descending. The list query
        /// above has no ordering.
        /// </summary>
        private static DataTable GidenKontolEdileceklerBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            string SQL = "";

            SQL = SQL + @" SELECT '0' AS SEC,E.*,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
            P.*,K.*,K.ID AS KONTROLID,P.ADI||' '||P.SOYADI AS PERSONELADI,K.ONAYDANSONRAIMZAYAGONDER
             FROM EBYSEVRAK E,EBYSEVRAKKONTROL K,EBYSPERSONEL P
            WHERE E.EVRAKTIPI>1  AND NVL(E.IPTAL,0)=0
            AND k.EBYSPERSONELID=P.ID
            AND NVL(K.KONTROLKABUL,0)=0
            AND E.ID=K.EBYSEVRAKID 
            AND  EXISTS(SELECT * FROM EBYSEVRAKKONTROL T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.KONTROLKABUL,0)=0)  ";
            SQL = SQL + @" AND E.EBYSBIRIMID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
            SQL = SQL + @" ORDER BY E.ID DESC";
            DataTable dt = new DataTable("GIDEN_KONTROLEDILECEK");
            dt = VtIslem.ExecuteReader(SQL); dt.TableName = "GIDEN_KONTROLEDILECEK"; return dt;
        }
        #endregion

        #region Kontrole Gönderilip Kabul Bekleyen
        /// <summary>
        /// Same pending-control filter as GidenKontolEdilecekler, narrowed also to documents owned
        /// by this person. It shows what the sender has put into control that no controller has
        /// acted on yet.
        /// </summary>
        private static void GidenKontroleGonderilipKabulBekleyen(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {
            string SQL = "";

            SQL = SQL + @"  SELECT E.ID
            FROM EBYSEVRAK E,EBYSEVRAKKONTROL K,EBYSPERSONEL P
            WHERE E.EVRAKTIPI>1  AND NVL(E.IPTAL,0)=0
            AND k.EBYSPERSONELID=P.ID
            AND NVL(K.KONTROLKABUL,0)=0
            AND E.ID=K.EBYSEVRAKID
            AND  EXISTS(SELECT * FROM EBYSEVRAKKONTROL T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.KONTROLKABUL,0)=0) ";
            SQL = SQL + @" AND E.EBYSPERSONELID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);

            // Both the person and the unit must match. A document the person created while in
            // another unit is not listed here.
            SQL = SQL + @" AND E.EBYSBIRIMID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);


            DataTable dt = new DataTable("GIDEN_KONTROL_GONDERILEN_KABULBEKLEYEN");
            // The table name must match the name used by the detail query for code 18
            // (GidenKontroleGonderilipKabulBekleyenBILGI), so that the menu entry and its detail
            // list line up.
            dt = VtIslem.ExecuteReader(SQL); dt.TableName = "GIDEN_KONTROL_GONDERILEN_KABULBEKLEYEN"; gridListe.Tables.Add(dt);
        }

        #endregion

        #endregion

        #endregion
    }
}
