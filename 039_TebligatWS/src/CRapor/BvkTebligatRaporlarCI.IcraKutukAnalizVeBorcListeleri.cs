/*
 * Builds Oracle SQL text for notice, payment-order and enforcement-record reports and returns the
 * rows as DataTable or DataSet objects. Each public method starts from a fixed SELECT, appends one
 * "AND" clause per criterion that holds a non-default value, then adds GROUP BY and ORDER BY, so
 * every filter must be appended before those two tails. The text runs through
 * VtIslem.ExecuteReader, and the result is renamed before it is returned. Numbers and dates are
 * formatted through SqlVtIslem.SqlKolonEkle, name filters have their apostrophes doubled, and code
 * lists pass through SayiListesi. No state is shared between calls.
 */
using System;
using System.Linq;

using System.Data;
using Kent.Common;

using Tebligat.Lib.CInterface;
using BelmeRo.WS.Vt;

namespace Tebligat.WS.CRapor
{
    public partial class BvkTebligatRaporlarCI
    {

        /// <summary>
        ///icraya sevk listesi
        /// </summary>
        public static DataTable IcraKutukListesi(TebligatBorcListesiSorguKriteri gelenDegiskenler)
        {
            // This empty table is replaced by the ExecuteReader result further down; only its name
            // is set again afterwards.
            DataTable tablo = new DataTable("TEBLIGAT");
            // Each enforcement header is joined to its details, its registry record, and through
            // BVKTEBHACIZ to the payment order it came from. BOLUMTIPI codes 1 to 9 become labels,
            // and any other code gives NULL. For SONUC with a debt of 100 and collections of 40,
            // the difference is 60 and the collection sum is above 0, so the row reads 'Kısmen
            // Tahsil Edilmiş'. A NULL collection sum falls through to the NVL case. "B.ID > 0"
            // gives the WHERE clause that every filter extends with "AND".
            string sqlCumlesi = "SELECT T.YILI||' / '||T.TEBLIGATNO AS ODEMEEMRI,B.ICRA_USTYAZIGELDIGIYER,B.ICRA_USTYAZITARIH,B.ICRA_USTYAZINO,B.TCKIMLIKNO,B.VERGINO,\r\n            B.ADI||'  '||B.SOYADI AS ADISOYADI,S.KODU AS SICILKODU,B.YILI||' / '||B.TEBLIGATNO AS HACIZNO,\r\n            DECODE((SELECT TD.BOLUMTIPI FROM V_BVKTAHAKKUKDETAY  TD WHERE D.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID),1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal') as BOLUMTIPI\r\n            ,SUM( D.BORCTUTAR) AS BORCTUTAR, SUM(D.BORCKDV) AS BORCKDV , SUM(D.BORCTOPLAM) AS BORCTOPLAM,SUM(D.BORCGECIKME) AS GECIKME,\r\n            CASE  WHEN SUM(D.BORCTUTAR)-SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)) =0 THEN 'Tamamen tahsil edilmiş'  WHEN SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0))>0 THEN 'Kısmen Tahsil Edilmiş' WHEN NVL(SUM(FN_BVKTAHSILATTOPLAMI(D.BVKTAHAKKUKDETAYID,0)),0)=0 THEN 'Hiç Tahsil Edilmemiş'END AS SONUC\r\n            \r\n            FROM BVKTEBHACIZBASLIK B\r\n            LEFT JOIN BVKTEBHACIZDETAY D ON B.ID=D.BVKTEBHACIZBASLIKID\r\n            LEFT JOIN BVKSICIL S ON B.BVKSICILID=S.ID\r\n            LEFT JOIN BVKTEBHACIZ O ON B.ID=O.BVKTEBHACIZBASLIKID\r\n            LEFT JOIN BVKTEBODEMEBASLIK T ON T.ID=O.BVKTEBODEMEBASLIKID\r\n            \r\n            WHERE B.ID > 0 ";

            //Filta başlangıç ve bitişi
            if (gelenDegiskenler.ListeSira != 0)
                sqlCumlesi += "  AND NVL(B.LISTESIRA,0)=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.ListeSira);

            // The two registry-code bounds work independently, and zero leaves a side open. For
            // example, SicilKodu1=100 with SicilKodu2=0 adds only "S.KODU>=100".
            if (gelenDegiskenler.SicilKodu1 != 0)
                sqlCumlesi += "  AND S.KODU>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
            if (gelenDegiskenler.SicilKodu2 != 0)
                sqlCumlesi += "  AND S.KODU<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

            // This filters on the registry's tax number (S.VERGINO), while the selected column is
            // the header's B.VERGINO.
            if (gelenDegiskenler.VergiNo != 0)
                sqlCumlesi += "  AND S.VERGINO =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

            // The name filters are substring matches with apostrophes doubled, so the value stays
            // inside the SQL literal. Length is read directly, so these strings must be non-null.
            if (gelenDegiskenler.Adi.Length != 0)
                sqlCumlesi += "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";

            if (gelenDegiskenler.Soyadi.Length != 0)
                sqlCumlesi += "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";

            if (gelenDegiskenler.Yetkilisi.Length != 0)
                sqlCumlesi += "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";

            if (gelenDegiskenler.AnaAdi.Length != 0)
                sqlCumlesi += "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";

            if (gelenDegiskenler.BabaAdi.Length != 0)
                sqlCumlesi += "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";

            // A null date leaves that side of the document-date range open.
            if (gelenDegiskenler.BslBelgeTarihi != null)
                sqlCumlesi += "  AND B.BELGETARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);

            if (gelenDegiskenler.BtsBelgeTarihi != null)
                sqlCumlesi += "  AND B.BELGETARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);

            // The document number and year are exact matches, and zero disables each one.
            if (gelenDegiskenler.BelgeNo != 0)
                sqlCumlesi += "  AND B.TEBLIGATNO =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);

            if (gelenDegiskenler.BelgeYili != 0)
                sqlCumlesi += "  AND B.YILI =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);

            // D.BVKTAHAKKUKDETAYID is in the grouping, so the sums and SONUC are computed per
            // accrual detail. A header with three details yields three rows.
            sqlCumlesi += " GROUP BY T.YILI||' / '||T.TEBLIGATNO,B.BVKTEBODEMEBASLIKID,B.ICRA_USTYAZIGELDIGIYER,B.ICRA_USTYAZITARIH,B.ICRA_USTYAZINO,B.TCKIMLIKNO,B.VERGINO,\r\n                        B.ADI||'  '||B.SOYADI,S.KODU,B.YILI||' / '||B.TEBLIGATNO,D.BVKTAHAKKUKDETAYID";
            
            // The sort key is the concatenated text, so ordering is by characters: "2019 / 10"
            // sorts before "2019 / 9".
            sqlCumlesi += " ORDER BY B.YILI||' / '||B.TEBLIGATNO";


            tablo = VtIslem.ExecuteReader(sqlCumlesi);
            tablo.TableName = "TEBLIGAT";
            return tablo;
        }

        /// <summary>
        /// Ödeme Emri,İhbarname ve icra kutuklerinin vergi türüne gore analizi
        /// </summary>
        /// <param name="kriter"></param>
        public static DataTable IhbarnameOdemeHacizListesi(TebligatListesiSorguKriteri kriter)
        {
            // The sums run per document and tax item, following the GROUP BY appended at the end.
            string sqlCumlesi = "SELECT B.YILI,B.BELGETARIHI,B.SICILKODU,TCKIMLIKNO,VERGINO,B.ADI,SOYADI,FIRMAYETKILISI,GONDERILDIGIADRES,SV.ADI AS KULLANICIADI,V.KODU AS VERGIKODU,V.ADI AS VERGIKALEMI,SUM(D.BORCTUTAR) AS TAHAKKUKTOPLAM";
            // RaporTipi picks the header/detail table pair: 1 notice, 2 call to pay, 3 payment
            // order, 5 enforcement record. Every branch uses the same aliases B, D, TD, V and SV,
            // so the shared filters below work for each one. Tax item and user are outer-joined
            // with (+).
            if (kriter.RaporTipi == 1) //İHBARNAME RAPORU
                sqlCumlesi += " FROM BVKTEBIHBARNAMEBASLIK B,BVKTEBIHBARNAMEDETAY D,V_BVKTAHAKKUKDETAY TD,SBTVERGIKALEMI V,SERVISKULLANICI SV\r\n            WHERE D.BVKTEBIHBARNAMEBASLIKID=B.ID AND  D.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID AND TD.SBTVERGIKALEMIID=V.ID(+)\r\n            AND B.ILKKAYITKULLANICIID=SV.ID(+)";
            if (kriter.RaporTipi == 2) //ÖDEME YAPILMASINA DAİR İHBARNAME RAPORU
                sqlCumlesi += " FROM BVKTEBODEMEYECAGRIBASLIK B,BVKTEBODEMEYECAGRIDETAY D,V_BVKTAHAKKUKDETAY TD,SBTVERGIKALEMI V,SERVISKULLANICI SV\r\n            WHERE D.BVKTEBODEMEYECAGRIBASLIKID=B.ID AND  D.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID AND TD.SBTVERGIKALEMIID=V.ID(+)\r\n            AND B.ILKKAYITKULLANICIID=SV.ID(+) ";
            if (kriter.RaporTipi == 3) //ÖDEME EMRİ RAPORU
                sqlCumlesi += " FROM BVKTEBODEMEBASLIK B,BVKTEBODEMEDETAY D,V_BVKTAHAKKUKDETAY TD,SBTVERGIKALEMI V,SERVISKULLANICI SV\r\n            WHERE D.BVKTEBODEMEBASLIKID=B.ID AND  D.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID AND TD.SBTVERGIKALEMIID=V.ID(+)\r\n            AND B.ILKKAYITKULLANICIID=SV.ID(+)";
            if (kriter.RaporTipi == 5) //İCRA KUTUK RAPORU
                sqlCumlesi += " FROM BVKTEBHACIZBASLIK B,BVKTEBHACIZDETAY D,V_BVKTAHAKKUKDETAY TD,SBTVERGIKALEMI V,SERVISKULLANICI SV\r\n            WHERE D.BVKTEBHACIZBASLIKID=B.ID AND  D.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID AND TD.SBTVERGIKALEMIID=V.ID(+)\r\n            AND B.ILKKAYITKULLANICIID=SV.ID(+)";
            //Filta başlangıç ve bitişi
            if (kriter.BslSicilKodu > 0)
            {
                // A registry-code bound of zero or less leaves that side open.
                sqlCumlesi += " AND B.SICILKODU >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            }
            if (kriter.BtsSicilKodu > 0)
            {
                sqlCumlesi += " AND B.SICILKODU <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            }
            // The part-type codes are cleaned by SayiListesi before they go into IN. For example,
            // "1,2" becomes "IN ( 1,2)".
            if (kriter.BolumTipi.Length > 0)
            {
                sqlCumlesi += " AND TD.BOLUMTIPI IN ( " + SayiListesi(ObjeDonustur.KentString(kriter.BolumTipi))+")";
            }
            if (kriter.BeyanTipi.Length > 0)
            {
                sqlCumlesi += " AND TD.BEYANTIPI IN ( " + SayiListesi(ObjeDonustur.KentString(kriter.BeyanTipi)) + ")";
            }
            // A date bound is applied only when KentIsDate accepts the value.
            if (ObjeDonustur.KentIsDate(kriter.BslDuzenTarihi))
            {
                sqlCumlesi += " AND B.BELGETARIHI >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.BslDuzenTarihi);
            }
            if (ObjeDonustur.KentIsDate(kriter.BtsDuzenTarihi))
            {
                sqlCumlesi += " AND B.BELGETARIHI <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.BtsDuzenTarihi);
            }
            //Mahalle
            if (kriter.MahalleId > 0)
                sqlCumlesi += "AND TD.NUMBAGIMSIZBOLUMID IN ((SELECT BAGIMSIZBOLUMID FROM V_NUMBAGIMSIZ WHERE MAHALLEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.MahalleId) + " ))";

            //cadde
            if (kriter.CsbmId > 0)
                sqlCumlesi += "AND TD.NUMBAGIMSIZBOLUMID IN ((SELECT BAGIMSIZBOLUMID FROM V_NUMBAGIMSIZ WHERE CSBMID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.CsbmId) + " ))";
            //tebligat Durumu 
            switch (kriter.TebligDurumu)
            {
                // Status 2 keeps only documents with a service date, and status 3 keeps only those
                // without one. Any other value adds no condition.
                case 2:
                    sqlCumlesi += " AND B.TEBLIGTARIHI IS NOT NULL ";
                    break;
                case 3:
                    sqlCumlesi += " AND B.TEBLIGTARIHI IS NULL ";
                    break;
            }
            // V is outer-joined, but a comparison on V.KODU is false for NULL, so an active bound
            // drops rows that have no tax item.
            if (kriter.BslVergiKalemi > 0)
                sqlCumlesi += " AND V.KODU >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            if (kriter.BtsVergiKalemi > 0)
                sqlCumlesi += " AND V.KODU <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            // When positive, this matches the user who first recorded the document.
            if (kriter.KullaniciIdler > 0)
            {
                sqlCumlesi += " AND B.ILKKAYITKULLANICIID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.KullaniciIdler);
            }

            // The grouping lists every non-aggregated selected column, giving one row per document
            // and tax item.
            sqlCumlesi += "  GROUP BY B.YILI,B.BELGETARIHI,B.SICILKODU,TCKIMLIKNO,VERGINO,B.ADI,SOYADI,FIRMAYETKILISI,GONDERILDIGIADRES,SV.ADI ,V.KODU,V.ADI";
            sqlCumlesi += "  ORDER BY  B.BELGETARIHI,SICILKODU";
            DataTable tablo = new DataTable("TEBLIGAT");
            tablo = VtIslem.ExecuteReader(sqlCumlesi);
            tablo.TableName = "TEBLIGAT";
            return tablo;
        }


        /// <summary>
        /// Counts detail rows per tax item for report types 1, 3 and 5. The filters mirror
        /// IhbarnameOdemeHacizListesi, except that there is no declaration-type, neighbourhood or
        /// service-status filter.
        /// </summary>
        public static DataTable OdemeEmiriVergiGurubuAnaliz(TebligatListesiSorguKriteri kriter)
        {
            string sqlCumlesi = "SELECT V.KODU,V.ADI,COUNT(*) AS SAYI";
            if (kriter.RaporTipi == 1) //İHBARNAME RAPORU
                sqlCumlesi += " FROM BVKTEBIHBARNAMEBASLIK B,BVKTEBIHBARNAMEDETAY D,V_BVKTAHAKKUKDETAY TD,SBTVERGIKALEMI V,SERVISKULLANICI SV\r\n            WHERE D.BVKTEBIHBARNAMEBASLIKID=B.ID AND  D.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID AND TD.SBTVERGIKALEMIID=V.ID(+)\r\n            AND B.ILKKAYITKULLANICIID=SV.ID(+)";
            if (kriter.RaporTipi == 3) //ÖDEME EMRİ RAPORU
                sqlCumlesi += " FROM BVKTEBODEMEBASLIK B,BVKTEBODEMEDETAY D,V_BVKTAHAKKUKDETAY TD,SBTVERGIKALEMI V,SERVISKULLANICI SV\r\n            WHERE D.BVKTEBODEMEBASLIKID=B.ID AND  D.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID AND TD.SBTVERGIKALEMIID=V.ID(+)\r\n            AND B.ILKKAYITKULLANICIID=SV.ID(+)";
            if (kriter.RaporTipi == 5) //İCRA KUTUK RAPORU
                sqlCumlesi += " FROM BVKTEBHACIZBASLIK B,BVKTEBHACIZDETAY D,V_BVKTAHAKKUKDETAY TD,SBTVERGIKALEMI V,SERVISKULLANICI SV\r\n            WHERE D.BVKTEBHACIZBASLIKID=B.ID AND  D.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID AND TD.SBTVERGIKALEMIID=V.ID(+)\r\n            AND B.ILKKAYITKULLANICIID=SV.ID(+)";
            //Filta başlangıç ve bitişi
            if (kriter.BslSicilKodu > 0)
            {
                // A registry-code bound of zero or less leaves that side open.
                sqlCumlesi += " AND B.SICILKODU >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            }
            if (kriter.BtsSicilKodu > 0)
            {
                sqlCumlesi += " AND B.SICILKODU <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            }
            if (kriter.BolumTipi.Length > 0)
            {
                // The part-type list is cleaned by SayiListesi, the same way as in the method
                // above.
                sqlCumlesi += " AND TD.BOLUMTIPI IN ( " + SayiListesi(ObjeDonustur.KentString(kriter.BolumTipi))+")";
            }
            // A date bound is applied only when KentIsDate accepts the value.
            if (ObjeDonustur.KentIsDate(kriter.BslDuzenTarihi))
            {
                sqlCumlesi += " AND B.BELGETARIHI >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.BslDuzenTarihi);
            }
            if (ObjeDonustur.KentIsDate(kriter.BtsDuzenTarihi))
            {
                sqlCumlesi += " AND B.BELGETARIHI <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.BtsDuzenTarihi);
            }
            // As above, an active tax-item bound excludes rows whose outer-joined V is NULL.
            if (kriter.BslVergiKalemi > 0)
                sqlCumlesi += " AND V.KODU >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            if (kriter.BtsVergiKalemi > 0)
                sqlCumlesi += " AND V.KODU <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            if (kriter.KullaniciIdler > 0)
            {
                sqlCumlesi += " AND B.ILKKAYITKULLANICIID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.KullaniciIdler);
            }

            // SV.ADI is grouped but not selected, so a tax item recorded by two users appears as
            // two rows with separate counts.
            sqlCumlesi += "  GROUP BY SV.ADI ,V.KODU,V.ADI";
            sqlCumlesi += "  ORDER BY  V.ADI";
            DataTable tablo = new DataTable("TEBLIGAT");
            tablo = VtIslem.ExecuteReader(sqlCumlesi);
            tablo.TableName = "TEBLIGAT";
            return tablo;
        }


        /// <summary>
        /// Returns every user with a positive ID. The result table is renamed to TEBLIGAT, although
        /// it was created under another name.
        /// </summary>
        public DataTable kullaniciDoldur()
        {
            string sqlCumlesi = "SELECT ID,KODU,ADI FROM SERVISKULLANICI WHERE ID>0 ";
            DataTable tablo = new DataTable("SERVISKULLANICI");
            tablo = VtIslem.ExecuteReader(sqlCumlesi);
            tablo.TableName = "TEBLIGAT";
            return tablo;
        }

        /// <summary>
        /// Lists debts whose accrual details appear in no notice, payment-order or enforcement
        /// detail table. The rows are summed per registry and due year, with late-payment interest
        /// calculated as of today, and returned inside a new DataSet.
        /// </summary>
        public static System.Data.DataSet BorcListesi(TebligatBorcListesiSorguKriteri gelenDegiskenler)
        {
            DataSet dataset = new DataSet();
            // The current date is turned into text using the server's culture and passed to
            // FN_GECIKMEHESAP as the calculation date.
            string bugunKisaTarih = DateTime.Now.ToShortDateString();

            // MUKELLEFTIPI codes 0 to 3 become labels, and other codes give NULL.
            string sqlCumlesi = "SELECT  V.BVKSICILID,V.SICILKODU,DECODE(S.MUKELLEFTIPI,0,'Gerçek',1,'Tüzel',2,'Plaka',3,'Kamu') AS MUKELLEFTIPI,V.VADEYILI,S.TCKIMLIKNO,S.ADI||' '||S.SOYADI AS ADISOYAD,\r\n            SUM(V.BORCTUTAR) AS BORCTUTAR , SUM(V.BORCKDV) AS BORCKDV, SUM(V.BORCTOPLAM) AS BORCTOPLAM,";
            sqlCumlesi += "  SUM(FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bugunKisaTarih) + ")) AS GECIKME, "; 
            // YAZISMAADRESI chooses the address source: 1 and 2 use the first unit ID, 3 the
            // second, 4 the third, and 6 the free-text DUZADRES. DECODE without a default yields
            // NULL for other codes. The three NOT EXISTS clauses drop any accrual detail already
            // linked to a notice, payment-order or enforcement detail.
            sqlCumlesi += "  DECODE(S.YAZISMAADRESI,1,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID),2,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID),3,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID2),4,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID3),6,DUZADRES) AS ADRES\r\n            FROM V_BVKBORC V, BVKSICIL S\r\n            WHERE V.BVKSICILID = S.ID \r\n            AND NOT  EXISTS(SELECT * FROM BVKTEBIHBARNAMEDETAY T1 WHERE V.BVKTAHAKKUKDETAYID=T1.BVKTAHAKKUKDETAYID)\r\n            AND NOT  EXISTS(SELECT * FROM BVKTEBODEMEDETAY T2 WHERE V.BVKTAHAKKUKDETAYID=T2.BVKTAHAKKUKDETAYID)\r\n            AND NOT  EXISTS(SELECT * FROM BVKTEBHACIZDETAY T3 WHERE V.BVKTAHAKKUKDETAYID=T3.BVKTAHAKKUKDETAYID)";


            //Beyan Tipleri

            if (!string.IsNullOrEmpty(gelenDegiskenler.BeyanTipleri))
            {
                // This list is not passed through KentString first; SayiListesi still reduces it
                // to digits, commas and spaces.
                sqlCumlesi+=" AND V.BEYANTIPI IN("+SayiListesi(gelenDegiskenler.BeyanTipleri)+")";
            }
            
            //Filta başlangıç ve bitişi
            if (gelenDegiskenler.VadeYili != 0)
                sqlCumlesi += "  AND V.VADEYILI =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili);

            // The instalment number is an exact match, and zero disables it.
            if (gelenDegiskenler.TaksitNo != 0)
                sqlCumlesi += "  AND V.TAKSITNO =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.TaksitNo);

            // A null value leaves that side of the due-date range open; the accrual-date bounds
            // below work the same way.
            if (gelenDegiskenler.BslVadeTarihi != null)
                sqlCumlesi += "  AND V.VADETARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi);

            if (gelenDegiskenler.BtsVadeTarihi != null)
                sqlCumlesi += "  AND V.VADETARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi);

            if (gelenDegiskenler.BslTahakkukTarihi != null)
                sqlCumlesi += "  AND V.TAHAKKUKTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi);

            if (gelenDegiskenler.BtsTahakkukTarihi != null)
                sqlCumlesi += "  AND V.TAHAKKUKTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi);


            // The two registry-code bounds work independently, and zero leaves a side open.
            if (gelenDegiskenler.SicilKodu1 != 0)
                sqlCumlesi += "  AND S.KODU>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
            if (gelenDegiskenler.SicilKodu2 != 0)
                sqlCumlesi += "  AND S.KODU<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

            if (gelenDegiskenler.VergiNo != 0)
                sqlCumlesi += "  AND S.VERGINO =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

            // These are substring matches with apostrophes doubled, and the strings must be
            // non-null because Length is read directly.
            if (gelenDegiskenler.Adi.Length != 0)
                sqlCumlesi += "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";

            if (gelenDegiskenler.Soyadi.Length != 0)
                sqlCumlesi += "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";

            if (gelenDegiskenler.Yetkilisi.Length != 0)
                sqlCumlesi += "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";

            if (gelenDegiskenler.AnaAdi.Length != 0)
                sqlCumlesi += "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";

            if (gelenDegiskenler.BabaAdi.Length != 0)
                sqlCumlesi += "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";

            // Oracle needs the DECODE expressions repeated word for word here, so any change to
            // them in the SELECT must be made here too.
            sqlCumlesi += " GROUP BY V.BVKSICILID,V.SICILKODU,DECODE(S.MUKELLEFTIPI,0,'Gerçek',1,'Tüzel',2,'Plaka',3,'Kamu'),V.VADEYILI,S.TCKIMLIKNO,S.ADI||' '||S.SOYADI,DECODE(S.YAZISMAADRESI,1,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID),2,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID),3,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID2),4,FN_NUMADRES(S.NUMBAGIMSIZBOLUMID3),6,DUZADRES)";
                 

            // Rows are sorted by the text of the full name.
            sqlCumlesi += " ORDER BY S.ADI||' '||S.SOYADI ";


            DataTable tablo = VtIslem.ExecuteReader(sqlCumlesi);
            // Callers find the rows in the DataSet under this table name.
            tablo.TableName = "BVKTEBLIGATBASLIK";
            dataset.Tables.Add(tablo);

            return dataset;
        }

        /// <summary>
        /// IN listesi için yalnızca rakam, virgül ve boşluk bırakır
        /// </summary>
        private static string SayiListesi(string deger)
        {
            // A null input gives an empty string.
            if (deger == null)
                return "";
            // Keeps only digits, commas and spaces. For example, "1, 2;3x" becomes "1, 23".
            return new string(deger.Where(k => (k >= '0' && k <= '9') || k == ',' || k == ' ').ToArray());
        }

    }
}
