/*
 * Builds cash-desk collection reports by composing Oracle SQL text from a criteria object and
 * running it through VtIslem.ExecuteReader. VezneTahsilatListesi and VezneTahsilatIrsaliye each
 * return one DataTable of receipt rows. VezneTahsilatIrsaliyeIcmal runs a detail query and walks
 * its rows in C# to total them into in-memory BUTCE, EMANET, MAKBUZ and HATA tables, running one
 * extra query per deferred line. It returns those tables plus a grouped footer query in a DataSet.
 * All three methods turn payment-method flags into a numeric IN list and append each optional
 * range bound only when it is positive or a valid date; SayiListesiTemizle strips caller-supplied
 * number lists before they are spliced into the SQL.
 */
using System;
using System.Linq;
using System.Text;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using System.Data;
using Kent.Common;
using Oracle.DataAccess.Client;
using Tahsilat.Lib.CInterface;
using SabitTanitimlar.WS.CIslem;
using SabitTanitimlar.Lib.CLib;

namespace Tahsilat.WS.CRapor
{
    /// <summary>
    /// Has no fields, so each report call builds its own SQL and tables from its criteria argument
    /// alone and calls share no state.
    /// </summary>
    public class TahsilatRaporlariCI
    {
        /// <summary>
        /// Returns one row per receipt header joined to its cash desk, filtered by the optional
        /// desk, payment-date, payment-number, receipt-date, receipt-number, payment-method and
        /// cancellation criteria, and ordered by desk and then receipt.
        /// </summary>
        public DataTable VezneTahsilatListesi(VezneTahsilatListesiType pKriter)
        {
            #region Girilen Ödeme Şekillerine Göre Query Dizesi Oluşturuluyor
            // Each payment-method flag that is above zero adds its fixed numeric code to this
            // list. For example, Normal and Banka set gives "1,8," before trimming. If no flag is
            // set the list stays empty and the method filter is left out, so every payment method
            // is returned.
            string _OdemeSekli = "";

            if (pKriter.OdemeSekliNormal > 0) _OdemeSekli += "1,";
            if (pKriter.OdemeSekliPostaCeki > 0) _OdemeSekli += "2,";
            if (pKriter.OdemeSekliElMakbuzu > 0) _OdemeSekli += "3,";
            if (pKriter.OdemeSekliMahsup > 0) _OdemeSekli += "4,";
            if (pKriter.OdemeSekliIcraMahsup > 0) _OdemeSekli += "5,";
            if (pKriter.OdemeSekliKrediKarti > 0) _OdemeSekli += "6,";
            if (pKriter.OdemeSekliYevmiye > 0) _OdemeSekli += "7,";
            if (pKriter.OdemeSekliBanka > 0) _OdemeSekli += "8,";

            if (_OdemeSekli.Length > 0) // Son Karakter virgül ise çıkarılıyor
            {
                // The Length check above is needed because Substring(0, -1) on an empty string
                // would throw. Here it turns "1,8," into "1,8".
                int _Uzunluk = _OdemeSekli.Length - 1;
                _OdemeSekli = _OdemeSekli.Substring(0, _Uzunluk);
            }
            #endregion


            #region Girilen İptal Durumlarına Göre Query Dizesi Oluşturuluyor
            // Works like the payment-method list: both flags give "0,1". Neither flag leaves it
            // empty, so no cancellation filter is added and both cancelled and live receipts are
            // returned.
            string _IptalDurumu = "";

            if (pKriter.IptalEdilmeyenMakbuzlar > 0) _IptalDurumu += "0,";
            if (pKriter.IptalEdilenMakbuzlar > 0) _IptalDurumu += "1,";

            if (_IptalDurumu.Length > 0) // Son Karakter virgül ise çıkarılıyor
            {
                int _Uzunluk = _IptalDurumu.Length - 1;
                _IptalDurumu = _IptalDurumu.Substring(0, _Uzunluk);
            }
            #endregion

            string _Qwr = "";
            // The base query always holds the header-to-desk join. Every later condition begins
            // with " AND", so it can be appended after this WHERE in any combination. The three
            // FN_TAHSMAKBUZTOPLAMI columns differ only in their second argument, which the
            // database function interprets.
            _Qwr = " SELECT ROWNUM+1 AS SIRA, VZ.KODU AS VEZNEKODU, VZ.ADI AS VEZNEADI, MB.ODEMETARIHI,MB.MAKBUZTARIHI, MB.MAKBUZSERI, MB.MAKBUZNO, \r\n                             MB.SICILKODU, MB.SICILADI, MB.SICILSOYADI, MB.SICILADI||' '|| MB.SICILSOYADI AS ADSOYAD, \r\n                             MB.ODEMESEKLI, MB.IPTALDURUMU, MB.ODEMENO, MB.ODEMETIPI, CASE WHEN MB.ODEMETIPI=1 THEN 'Nakit' ELSE 'Kredi Kartı' END ODEMETIPIADI,\r\n                             FN_TAHSMAKBUZTOPLAMI( MB.ID, 3 ) AS MAKBUZTOPLAMI, \r\n                             FN_TAHSMAKBUZTOPLAMI( MB.ID, 4 ) AS MAKBUZGECIKME, \r\n                             FN_TAHSMAKBUZTOPLAMI( MB.ID, 0 ) AS MAKBUZSONUCTOPLAMI \r\n                      FROM TAHSVEZNE VZ, BVKTAHSILATMAKBUZBASLIK MB \r\n                      WHERE MB.TAHSVEZNEID = VZ.ID ";
            // Lower and upper bounds are independent: zero or a negative value drops that side of
            // the range, so giving only BslVezneKodu = 5 returns desks 5 and above.
            if (pKriter.BslVezneKodu > 0) _Qwr += " AND VZ.KODU >= " + SqlVtIslem.SqlKolonEkle(pKriter.BslVezneKodu);
            if (pKriter.BtsVezneKodu > 0) _Qwr += " AND VZ.KODU <= " + SqlVtIslem.SqlKolonEkle(pKriter.BtsVezneKodu);
            // TRUNC strips the time of day from the stored date, so an end date of a given day
            // still includes payments made later that same day. A date criterion that KentIsDate
            // rejects is skipped rather than failing the query.
            if (ObjeDonustur.KentIsDate(pKriter.BslOdemeTarihi)) _Qwr += " AND TRUNC(MB.ODEMETARIHI) >= " + SqlVtIslem.SqlKolonEkle(pKriter.BslOdemeTarihi);
            if (ObjeDonustur.KentIsDate(pKriter.BtsOdemeTarihi)) _Qwr += " AND TRUNC(MB.ODEMETARIHI) <= " + SqlVtIslem.SqlKolonEkle(pKriter.BtsOdemeTarihi);
            if (pKriter.BslOdemeNo > 0) _Qwr += " AND MB.ODEMENO >= " + SqlVtIslem.SqlKolonEkle(pKriter.BslOdemeNo);
            if (pKriter.BtsOdemeNo > 0) _Qwr += " AND MB.ODEMENO <= " + SqlVtIslem.SqlKolonEkle(pKriter.BtsOdemeNo);
            if (ObjeDonustur.KentIsDate(pKriter.BslMakbuzTarihi)) _Qwr += " AND TRUNC(MB.MAKBUZTARIHI) >= " + SqlVtIslem.SqlKolonEkle(pKriter.BslMakbuzTarihi);
            if (ObjeDonustur.KentIsDate(pKriter.BtsMakbuzTarihi)) _Qwr += " AND TRUNC(MB.MAKBUZTARIHI) <= " + SqlVtIslem.SqlKolonEkle(pKriter.BtsMakbuzTarihi);
            if (pKriter.BslMakbuzNo > 0) _Qwr += " AND MB.MAKBUZNO >= " + SqlVtIslem.SqlKolonEkle(pKriter.BslMakbuzNo);
            if (pKriter.BtsMakbuzNo > 0) _Qwr += " AND MB.MAKBUZNO <= " + SqlVtIslem.SqlKolonEkle(pKriter.BtsMakbuzNo);
            // The list is built only from fixed digits, so it is spliced in directly without
            // SqlKolonEkle.
            if (_OdemeSekli.Length > 0) _Qwr += " AND MB.ODEMESEKLI IN ( " + _OdemeSekli + " ) ";
            if (_IptalDurumu.Length > 0) _Qwr += " AND MB.IPTALDURUMU IN ( " + _IptalDurumu + " ) ";
            _Qwr += " ORDER BY VZ.KODU, MB.ODEMETARIHI,MB.MAKBUZTARIHI, MB.MAKBUZSERI, MB.MAKBUZNO ";

            DataTable _Veri = new DataTable();
            // ExecuteReader's returned table replaces the empty one created on the line above. The
            // name set next is the name report consumers see.
            _Veri = VtIslem.ExecuteReader(_Qwr);
            _Veri.TableName = "VEZNETAHSILATLISTESI";

            return _Veri;
        }

        /// <summary>
        /// Returns one row per non-grouped receipt of a single desk, with the amount of each of ten
        /// sections summed per receipt and a grand total across them. Unlike VezneTahsilatListesi,
        /// it takes no cancellation criterion and adds no IPTALDURUMU condition, so cancelled
        /// receipts are returned as well.
        /// </summary>
        public DataTable VezneTahsilatIrsaliye(VezneTahsilatIrsaliyeType pKriter)
        {
            #region Girilen Ödeme Şekillerine Göre Query Dizesi Oluşturuluyor
            // Same flag-to-code mapping and trailing-comma trim as in VezneTahsilatListesi. An
            // empty result means no payment-method filter.
            string _OdemeSekli = "";

            if (pKriter.OdemeSekliNormal > 0) _OdemeSekli += "1,";
            if (pKriter.OdemeSekliPostaCeki > 0) _OdemeSekli += "2,";
            if (pKriter.OdemeSekliElMakbuzu > 0) _OdemeSekli += "3,";
            if (pKriter.OdemeSekliMahsup > 0) _OdemeSekli += "4,";
            if (pKriter.OdemeSekliIcraMahsup > 0) _OdemeSekli += "5,";
            if (pKriter.OdemeSekliKrediKarti > 0) _OdemeSekli += "6,";
            if (pKriter.OdemeSekliYevmiye > 0) _OdemeSekli += "7,";
            if (pKriter.OdemeSekliBanka > 0) _OdemeSekli += "8,";

            if (_OdemeSekli.Length > 0) // Son Karakter virgül ise çıkarılıyor
            {
                int _Uzunluk = _OdemeSekli.Length - 1;
                _OdemeSekli = _OdemeSekli.Substring(0, _Uzunluk);
            }
            #endregion

            string _Qwr = "";
            // The section-type list, like the optional filters, is applied only when one is given.
            // The desk code filter is always applied to the grouped view.
            _Qwr = " SELECT V.VEZNEKODU, V.VEZNEADI, V.MAKBUZTARIHI, V.MAKBUZSERI, V.MAKBUZNO, V.ODEMENO, \r\n                             V.SICILKODU, V.SICILADI, V.SICILSOYADI, V.SICILADI || ' ' || V.SICILSOYADI AS ADSOYAD, \r\n                             V.ODEMESEKLI, V.IPTALDURUMU, V.ODEMETIPI,FN_TAHSILATODEMETIPIADI(V.ODEMETIPI) ODEMETIPIADI,\r\n                             V.EMLAKTOPLAM, V.SUTOPLAM, V.CTVTOPLAM, \r\n                             V.REKLAMTOPLAM, V.GENTHKTOPLAM, V.KIRATOPLAM, \r\n                             V.YATKATTOPLAM, V.GUZERGAHTOPLAM, V.HALRUSUMTOPLAM, V.EMANETTOPLAM,\r\n                             (NVL(V.EMLAKTOPLAM,0) + NVL(V.SUTOPLAM,0) + NVL(V.CTVTOPLAM,0) + NVL(V.REKLAMTOPLAM,0) + NVL(V.GENTHKTOPLAM,0) + \r\n                            NVL(V.KIRATOPLAM,0) + NVL(V.YATKATTOPLAM,0) + NVL(V.GUZERGAHTOPLAM,0) + NVL(V.HALRUSUMTOPLAM,0) + NVL(V.EMANETTOPLAM,0)) AS MAKBUZTOPLAM\r\n                       FROM  (SELECT                                                     /* + PARALLEL */\r\n                                 MB.ID BVKTAHSILATMAKBUZBASLIKID, MB.YILI, VZ.KODU AS VEZNEKODU, VZ.ADI AS VEZNEADI, MB.MAKBUZSERI, MB.MAKBUZNO, MB.ODEMENO, MB.MAKBUZTARIHI, MB.ODEMETARIHI, MB.IPTALDURUMU,\r\n                                  MB.ODEMESEKLI,MB.ODEMETIPI, MB.SICILKODU, MB.SICILADI, MB.SICILSOYADI,\r\n                                   SUM( FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id,  1)) As  EMLAKTOPLAM,\r\n                                  SUM(FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id,2) ) As  SUTOPLAM,\r\n                                  SUM(FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id,3)) As  CTVTOPLAM,\r\n                                  SUM(FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id,4)) As  REKLAMTOPLAM,\r\n                                  SUM(FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id,5)) As  GENTHKTOPLAM,\r\n                                  SUM(FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id,6) ) As KIRATOPLAM,\r\n                                  SUM(FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id,7) ) As  YATKATTOPLAM,\r\n                                  SUM(FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id,8) ) As GUZERGAHTOPLAM,\r\n                                  SUM(FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id,9) ) As HALRUSUMTOPLAM,\r\n                                  SUM(FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id, 10) ) As  EMANETTOPLAM \r\n                             FROM  BVKTAHSILATMAKBUZDETAY MD, V_BVKTAHAKKUKDETAY  TD,     BVKTAHSILATMAKBUZBASLIK MB \r\n                                      INNER JOIN   (SELECT  /* + PARALLEL */   ID, ADI, KODU FROM TAHSVEZNE) VZ   ON MB.TAHSVEZNEID = VZ.ID\r\n                                  WHERE MB.ID = MD.BVKTAHSILATMAKBUZBASLIKID     \r\n                                  AND TD.BVKTAHAKKUKDETAYID  = MD.BVKTAHAKKUKDETAYID \r\n                                  " + (SayiListesiTemizle(pKriter.BolumTipleri).Length > 0 ? "AND TD.BOLUMTIPI IN (" + SayiListesiTemizle(pKriter.BolumTipleri) + ")" : "") + "\r\n                                 \r\n                                  group by  MB.ID , MB.YILI, VZ.KODU ,  VZ.ADI , MB.MAKBUZSERI, MB.MAKBUZNO, MB.ODEMENO, MB.MAKBUZTARIHI,  MB.ODEMETARIHI,\r\n                                    MB.IPTALDURUMU,  MB.ODEMESEKLI,MB.ODEMETIPI, MB.SICILKODU, MB.SICILADI, MB.SICILSOYADI\r\n                                  ORDER BY   MB.ID , MB.YILI, VZ.KODU ,  VZ.ADI , MB.MAKBUZSERI, MB.MAKBUZNO ) V\r\n                       WHERE  V.VEZNEKODU = " + SqlVtIslem.SqlKolonEkle(pKriter.VezneKodu);
            // These filters work on the grouped outer view V, so they compare the receipt's own
            // header dates and numbers after the section sums have been computed.
            if (ObjeDonustur.KentIsDate(pKriter.BslMakbuzTarihi)) _Qwr += " AND TRUNC(V.MAKBUZTARIHI) >= " + SqlVtIslem.SqlKolonEkle(pKriter.BslMakbuzTarihi);
            if (ObjeDonustur.KentIsDate(pKriter.BtsMakbuzTarihi)) _Qwr += " AND TRUNC(V.MAKBUZTARIHI) <= " + SqlVtIslem.SqlKolonEkle(pKriter.BtsMakbuzTarihi);
            if (ObjeDonustur.KentIsDate(pKriter.BslOdemeTarihi)) _Qwr += " AND TRUNC(V.ODEMETARIHI) >= " + SqlVtIslem.SqlKolonEkle(pKriter.BslOdemeTarihi);
            if (ObjeDonustur.KentIsDate(pKriter.BtsOdemeTarihi)) _Qwr += " AND TRUNC(V.ODEMETARIHI) <= " + SqlVtIslem.SqlKolonEkle(pKriter.BtsOdemeTarihi);
            if (pKriter.BslMakbuzNo > 0) _Qwr += " AND V.MAKBUZNO >= " + SqlVtIslem.SqlKolonEkle(pKriter.BslMakbuzNo);
            if (pKriter.BtsMakbuzNo > 0) _Qwr += " AND V.MAKBUZNO <= " + SqlVtIslem.SqlKolonEkle(pKriter.BtsMakbuzNo);
            if (_OdemeSekli.Length > 0) _Qwr += " AND V.ODEMESEKLI IN ( " + _OdemeSekli + " ) ";
            // OdemeTipi is a single value compared with equality; zero or below leaves payment
            // type unfiltered.
            if (pKriter.OdemeTipi > 0) _Qwr += " AND V.ODEMETIPI = " + SqlVtIslem.SqlKolonEkle(pKriter.OdemeTipi);
            // Ordering on TRUNC of the receipt date groups all receipts of one day together, then
            // orders them by series and number.
            _Qwr += " ORDER BY V.VEZNEKODU, TRUNC(V.MAKBUZTARIHI), V.MAKBUZSERI, V.MAKBUZNO ";

            DataTable _Veri = new DataTable();
            _Veri = VtIslem.ExecuteReader(_Qwr);
            _Veri.TableName = "VEZNETAHSILATIRSALIYE";

            return _Veri;
        }

        /// <summary>
        /// Produces the summary sheet for a range of non-cancelled receipts and returns five tables
        /// in this order: budget totals, deposit-type lines, receipt-number range, validation
        /// errors, and per-tax-type footer totals. Each detail line is first validated; valid lines
        /// add their amount to a budget-code bucket, which may be rewritten by due date. Late fees
        /// may go to their own buckets, and deferred lines are spread over the budget codes of the
        /// old debts they replaced.
        /// </summary>
        public DataSet VezneTahsilatIrsaliyeIcmal(VezneTahsilatIrsaliyeIcmalType pKriter)
        {
            DataSet _VeriSetGlb = new DataSet();

            GelirBeyanTipleri _BeyanTipleri = new GelirBeyanTipleri();

            #region Butce Tablosu Yarat
            // Accumulator keyed by code and name together, so the same code under two names is
            // kept as two rows. Adding a second row with the same key pair would throw a
            // constraint error, which is why every add below is preceded by a Select lookup.
            DataTable _Butce = new DataTable();
            _Butce.TableName = "BUTCE";
            _Butce.Columns.Add("BUTCEKODU", typeof(string));
            _Butce.Columns.Add("BUTCEADI", typeof(string));
            _Butce.Columns.Add("TUTAR", typeof(decimal));
            _Butce.Columns.Add("KDV", typeof(decimal));
            _Butce.Columns.Add("TOPLAM", typeof(decimal));
            DataColumn[] _PricemaryKeys = new DataColumn[2];
            _PricemaryKeys[0] = _Butce.Columns["BUTCEKODU"];
            _PricemaryKeys[1] = _Butce.Columns["BUTCEADI"];
            _Butce.PrimaryKey = _PricemaryKeys;
            #endregion

            #region Emanet Tablosu Yarat
            // One row per deposit-type line. SIRA increases by one for every added row, so the
            // four-column key can never collide.
            DataTable _Emanet = new DataTable();
            _Emanet.TableName = "EMANET";
            _Emanet.Columns.Add("SIRA", typeof(int));
            _Emanet.Columns.Add("BUTCEKODU", typeof(string));
            _Emanet.Columns.Add("SICILADSOYAD", typeof(string));
            _Emanet.Columns.Add("TARIH", typeof(string));
            _Emanet.Columns.Add("TOPLAM", typeof(decimal));
            DataColumn[] _PricemaryKeys1 = new DataColumn[4];
            _PricemaryKeys1[0] = _Emanet.Columns["SIRA"];
            _PricemaryKeys1[1] = _Emanet.Columns["BUTCEKODU"];
            _PricemaryKeys1[2] = _Emanet.Columns["SICILADSOYAD"];
            _PricemaryKeys1[3] = _Emanet.Columns["TARIH"];
            _Emanet.PrimaryKey = _PricemaryKeys1;
            #endregion

            #region Makbuz Tablosu Yarat
            // Holds each distinct receipt number seen, only to derive the first, last and count
            // for MAKBUZSONUC. The key is the number alone, so the same number in two series or
            // desks is counted once.
            DataTable _Makbuz = new DataTable();
            _Makbuz.TableName = "MAKBUZ";
            _Makbuz.Columns.Add("MAKBUZNO", typeof(long));
            DataColumn[] _PricemaryKeys2 = new DataColumn[1];
            _PricemaryKeys2[0] = _Makbuz.Columns["MAKBUZNO"];
            _Makbuz.PrimaryKey = _PricemaryKeys2;
            #endregion

            #region Hata Tablosu Yarat
            // Gets one row per failed check, so a single detail line can add several rows here. It
            // has no key, so repeated messages are all kept.
            DataTable _Hata = new DataTable();
            _Hata.TableName = "HATA";
            _Hata.Columns.Add("VERGIKODU", typeof(int));
            _Hata.Columns.Add("ACIKLAMA", typeof(string));
            #endregion


            string _Qwr = "";
            // The ID of the tax item whose lines are treated as deferrals; it is compared against
            // each row's VERGIID below.
            long _TecilAnaVergiKodu = 90;
            long _TecilFerahatKanunuYapilandirmaAnaVergiKodu = 91;
            long _TecilFerahatKanunuKanunenYapilandirmaAnaVergiKodu = 92;

            #region Girilen Ödeme Şekillerine Göre Query Dizesi Oluşturuluyor
            // Same flag-to-code list as in the other two methods. It is reused unchanged in the
            // footer query further down so both queries see the same payment methods.
            string _OdemeSekli = "";

            if (pKriter.OdemeSekliNormal > 0) _OdemeSekli += "1,";
            if (pKriter.OdemeSekliPostaCeki > 0) _OdemeSekli += "2,";
            if (pKriter.OdemeSekliElMakbuzu > 0) _OdemeSekli += "3,";
            if (pKriter.OdemeSekliMahsup > 0) _OdemeSekli += "4,";
            if (pKriter.OdemeSekliIcraMahsup > 0) _OdemeSekli += "5,";
            if (pKriter.OdemeSekliKrediKarti > 0) _OdemeSekli += "6,";
            if (pKriter.OdemeSekliYevmiye > 0) _OdemeSekli += "7,";
            if (pKriter.OdemeSekliBanka > 0) _OdemeSekli += "8,";

            if (_OdemeSekli.Length > 0) // Son Karakter virgül ise çıkarılıyor
            {
                int _Uzunluk = _OdemeSekli.Length - 1;
                _OdemeSekli = _OdemeSekli.Substring(0, _Uzunluk);
            }
            #endregion

            // Returns one row per receipt detail line, joined to the debt detail and header it
            // pays, the tax item and its budget code, and the declaration. MB.IPTALDURUMU = 0 is
            // fixed here, so cancelled receipts never reach the totals. The TOPLAM, GECIKME and
            // SONUCTOPLAM columns feed the consistency checks in the loop.
            _Qwr = " SELECT BK.KODU AS BUTCEKODU, BK.ADI AS BUTCEADI, \r\n                              V.VERGITURU, V.ID AS VERGIID, V.KODU AS VERGIKODU, V.ADI AS VERGIADI,\r\n                              \r\n                              TB.TAHAKKUKTARIHI, TD.VADETARIHI, TD.ID AS TAHAKKUKID, \r\n                              MD.TUTAR AS TUTAR, MD.KDV, MD.TOPLAM, \r\n                               V.SBTBUTCEGECIKMEKODUID,  MD.GECIKME, \r\n                              MD.SONUCTOPLAM, \r\n                              VZ.KODU AS VEZNEKODU, MB.MAKBUZSERI, MB.MAKBUZNO, MD.MAKBUZSATIRNO, \r\n                              MB.ID MAKBUZBASLIKID, MB.SICILADI, MB.SICILSOYADI, MB.MAKBUZTARIHI, MB.ODEMETARIHI,\r\n                              MB.SICILADI || ' ' || MB.SICILSOYADI AS ADSOYAD,\r\n                              B.BEYANTIPI, MD.TUTARSEKLI\r\n\r\n                       FROM   BVKTAHSILATMAKBUZBASLIK MB, BVKTAHSILATMAKBUZDETAY MD, TAHSVEZNE VZ, \r\n                              BVKTAHAKKUKBASLIK TB, BVKTAHAKKUKDETAY TD, SBTVERGIKALEMI V,\r\n                              SBTBUTCEKODU BK, BVKBEYAN B \r\n\r\n                       WHERE  MB.TAHSVEZNEID = VZ.ID \r\n                              AND MD.BVKTAHSILATMAKBUZBASLIKID = MB.ID \r\n                              AND MD.BVKTAHAKKUKDETAYID = TD.ID \r\n                              AND TD.BVKTAHAKKUKBASLIKID = TB.ID \r\n                              AND TD.SBTVERGIKALEMIID = V.ID \r\n                              AND MB.IPTALDURUMU = 0                               \r\n                              AND V.SBTBUTCEKODUID = BK.ID \r\n                              AND TB.BVKBEYANID = B.ID\r\n                              ";
            if (pKriter.BslVezneKodu > 0) _Qwr += " AND VZ.KODU >= " + SqlVtIslem.SqlKolonEkle(pKriter.BslVezneKodu);
            if (pKriter.BtsVezneKodu > 0) _Qwr += " AND VZ.KODU <= " + SqlVtIslem.SqlKolonEkle(pKriter.BtsVezneKodu);
            if (ObjeDonustur.KentIsDate(pKriter.BslMakbuzTarihi)) _Qwr += " AND TRUNC(MB.MAKBUZTARIHI) >= " + SqlVtIslem.SqlKolonEkle(pKriter.BslMakbuzTarihi);
            if (ObjeDonustur.KentIsDate(pKriter.BtsMakbuzTarihi)) _Qwr += " AND TRUNC(MB.MAKBUZTARIHI) <= " + SqlVtIslem.SqlKolonEkle(pKriter.BtsMakbuzTarihi);
            if (ObjeDonustur.KentIsDate(pKriter.BslOdemeTarihi)) _Qwr += " AND TRUNC(MB.ODEMETARIHI) >= " + SqlVtIslem.SqlKolonEkle(pKriter.BslOdemeTarihi);
            if (ObjeDonustur.KentIsDate(pKriter.BtsOdemeTarihi)) _Qwr += " AND TRUNC(MB.ODEMETARIHI) <= " + SqlVtIslem.SqlKolonEkle(pKriter.BtsOdemeTarihi);
            if (pKriter.BslMakbuzNo > 0) _Qwr += " AND MB.MAKBUZNO >= " + SqlVtIslem.SqlKolonEkle(pKriter.BslMakbuzNo);
            if (pKriter.BtsMakbuzNo > 0) _Qwr += " AND MB.MAKBUZNO <= " + SqlVtIslem.SqlKolonEkle(pKriter.BtsMakbuzNo);
            // Section types are matched on the declaration's type through FN_BVKBEYANBOLUMTIPI
            // rather than on a stored column. The footer query filters MD.BOLUMTIPI directly
            // instead.
            if (pKriter.BolumTipleri.Length > 0) _Qwr += " AND FN_BVKBEYANBOLUMTIPI(B.BEYANTIPI) IN(" + SayiListesiTemizle(pKriter.BolumTipleri) + " ) ";
            if (pKriter.VergiTurleri.Length > 0) _Qwr += " AND V.VERGITURU IN(" + SayiListesiTemizle(pKriter.VergiTurleri) + " ) ";
            if (_OdemeSekli.Length > 0) _Qwr += " AND MB.ODEMESEKLI IN ( " + _OdemeSekli + " ) ";
            if (pKriter.OdemeTipi > 0) _Qwr += " AND MB.ODEMETIPI = " + SqlVtIslem.SqlKolonEkle(pKriter.OdemeTipi);
            // The result order sets the order in which new BUTCE rows are first created and the
            // order of SIRA numbers in EMANET.
            _Qwr += " ORDER BY MB.ODEMETARIHI, VZ.KODU, MB.MAKBUZSERI, MB.MAKBUZNO, MD.MAKBUZSATIRNO ";

            DataTable _Veri = new DataTable();
            _Veri = VtIslem.ExecuteReader(_Qwr);

            #region Detay Satırları Okunuyor
            // Running row number for EMANET. It is never reset, so it keeps counting across all
            // receipts in the result.
            long _Sira = 0;
            foreach (DataRow _DrVeri in _Veri.Rows)
            {
                long _MakbuzNo = ObjeDonustur.KentLong(_DrVeri["MAKBUZNO"]);
                // The count lookup prevents a duplicate add, which would break the MAKBUZNO
                // primary key. The receipt is recorded before validation, so a receipt whose lines
                // all fail the checks still counts in MAKBUZSONUC.
                long _MakbuzKontrol = ObjeDonustur.KentLong(_Makbuz.Compute("COUNT(MAKBUZNO)", "MAKBUZNO = " + SqlVtIslem.SqlKolonEkle(_MakbuzNo)));
                if (_MakbuzKontrol == 0) _Makbuz.Rows.Add(new object[] { _MakbuzNo });

                string _ButceKodu = ObjeDonustur.KentString(_DrVeri["BUTCEKODU"]);
                string _ButceAdi = ObjeDonustur.KentString(_DrVeri["BUTCEADI"]);
                string _AdSoyad = ObjeDonustur.KentString(_DrVeri["ADSOYAD"]);
                long _VergiId = ObjeDonustur.KentLong(_DrVeri["VERGIID"]);
                int _VergiKodu = ObjeDonustur.KentInt(_DrVeri["VERGIKODU"]);
                string _VergiAdi = ObjeDonustur.KentString(_DrVeri["VERGIADI"]);
                int _BeyanTipi = ObjeDonustur.KentInt(_DrVeri["BEYANTIPI"]);
                int _TutarSekli = ObjeDonustur.KentInt(_DrVeri["TUTARSEKLI"]);
                long _TahakkukId = ObjeDonustur.KentLong(_DrVeri["TAHAKKUKID"]);
                // With ButceKoduDetay = 1 the tax item name becomes part of the BUTCE key, so one
                // budget code splits into a row per tax item.
                if (pKriter.ButceKoduDetay == 1) _ButceAdi = _VergiAdi;  // Bütçe adı yerine vergi adı gösterilmesi için
                DateTime? _MakbuzTarihi = ObjeDonustur.KentDate(_DrVeri["MAKBUZTARIHI"]);
                DateTime? _OdemeTarihi = ObjeDonustur.KentDate(_DrVeri["ODEMETARIHI"]);
                DateTime? _TahakkukTarihi = ObjeDonustur.KentDate(_DrVeri["TAHAKKUKTARIHI"]);
                DateTime? _VadeTarihi = ObjeDonustur.KentDate(_DrVeri["VADETARIHI"]);
                int _VergiTuru = ObjeDonustur.KentInt(_DrVeri["VERGITURU"]);
                decimal _Tutar = ObjeDonustur.KentDecimal(_DrVeri["TUTAR"]);
                decimal _Kdv = ObjeDonustur.KentDecimal(_DrVeri["KDV"]);
                decimal _Toplam = ObjeDonustur.KentDecimal(_DrVeri["TOPLAM"]);
                decimal _Gecikme = ObjeDonustur.KentDecimal(_DrVeri["GECIKME"]);
                decimal _SonucToplam = ObjeDonustur.KentDecimal(_DrVeri["SONUCTOPLAM"]);
                // Identifies the line as desk/series/receipt/line number, and is used as the
                // prefix of every HATA message for that line.
                string _MakbuzDetayAciklama = "Venze,Seri,Makbuz,SatırNo : " + ObjeDonustur.KentInt(_DrVeri["VEZNEKODU"]).ToString() + "/" + ObjeDonustur.KentString(_DrVeri["MAKBUZSERI"]) + "/" + ObjeDonustur.KentInt(_DrVeri["MAKBUZNO"]).ToString() + "/" + ObjeDonustur.KentString(_DrVeri["MAKBUZSATIRNO"]);

                int _TecilDurumu = 0;
                // A line counts as a deferral only when all four conditions hold. Such a line
                // skips the normal budget and deposit totals and is instead spread over the old
                // debts it replaced.
                if (_TecilAnaVergiKodu == _VergiId && _BeyanTipi == _BeyanTipleri.BeyanTipi_Tecil && _TahakkukId > 0 && _Toplam > 0)
                {
                    _TecilDurumu = 1;
                }

                #region Hata Kontrolü

                // Every check below runs even after an earlier one fails, so that all problems of
                // a line are reported together. The line is skipped only after the last check.
                bool _HataDurumu = true;

                if (_ButceKodu.Length <= 0)
                {
                    _Hata.Rows.Add(new object[] { _VergiKodu, _MakbuzDetayAciklama + " - Vergi kaleminin bütçe kodu girilmemiş..." });
                    _HataDurumu = false;
                }
                if (_ButceAdi.Length <= 0)
                {
                    _Hata.Rows.Add(new object[] { _VergiKodu, _MakbuzDetayAciklama + " - Vergi kaleminin bütçe adı girilmemiş..." });
                    _HataDurumu = false;
                }
                if (ObjeDonustur.KentIsDate(_TahakkukTarihi) == false)
                {
                    _Hata.Rows.Add(new object[] { _VergiKodu, _MakbuzDetayAciklama + " - Tahakkuk tarihi girilmemiş..." });
                    _HataDurumu = false;
                }
                if (ObjeDonustur.KentIsDate(_MakbuzTarihi) == false)
                {
                    _Hata.Rows.Add(new object[] { _VergiKodu, _MakbuzDetayAciklama + " - Makbuz tarihi girilmemiş..." });
                    _HataDurumu = false;
                }
                if (ObjeDonustur.KentIsDate(_VadeTarihi) == false)
                {
                    _Hata.Rows.Add(new object[] { _VergiKodu, _MakbuzDetayAciklama + " - Vade tarihi girilmemiş..." });
                    _HataDurumu = false;
                }
                // The decimal sums must match exactly: 100 + 18 = 118 passes, while 100 + 18
                // against 118.01 adds an error row.
                if (_Tutar + _Kdv != _Toplam)
                {
                    _Hata.Rows.Add(new object[] { _VergiKodu, _MakbuzDetayAciklama + " - Tutar + Kdv != Toplam eşit değil..." });
                    _HataDurumu = false;
                }
                if (_Toplam + _Gecikme != _SonucToplam)
                {
                    _Hata.Rows.Add(new object[] { _VergiKodu, _MakbuzDetayAciklama + " -  Toplam + Gecikme != SonucToplam eşit değil..." });
                    _HataDurumu = false;
                }
                // The range matches the twelve names in the footer's DECODE; any other value would
                // have no type name there.
                if (_VergiTuru < 1 || _VergiTuru > 12)
                {
                    _Hata.Rows.Add(new object[] { _VergiKodu, _MakbuzDetayAciklama + " -  Vergi kaleminin vergi türü, 1 ile 12 arasında olmalı......" });
                    _HataDurumu = false;
                }

                // A rejected line adds nothing to BUTCE or EMANET, but its receipt number is
                // already in MAKBUZ.
                if (_HataDurumu == false) continue;
                #endregion


                // The bucket code is a copy, so the original code is still used for EMANET rows
                // below. Only codes longer than three characters with prefix 120 or 127 are
                // rewritten.
                string _ButceKodu2 = _ButceKodu;
                if (_ButceKodu2.Length > 3)
                {
                    if (_ButceKodu2.Substring(0, 3) == "120" || _ButceKodu2.Substring(0, 3) == "127")
                    {
                        // The reference date is the receipt date, unless the payment date differs,
                        // in which case the payment date is used. If the payment date is null, the
                        // reference becomes null, the lifted comparison below is false and the
                        // past-due rewrite is skipped.
                        DateTime? _YilDonumu = _MakbuzTarihi;
                        if (_MakbuzTarihi != _OdemeTarihi) _YilDonumu = _OdemeTarihi;
                        // For example, code 1201234 due 10 May with a 1 June reference of the same
                        // year becomes 1211234. Code 1271234 in the same case also becomes 121...,
                        // so both prefixes share one past-due bucket.
                        if (_VadeTarihi < _YilDonumu)
                        {
                            if (_ButceKodu2.Substring(0, 3) == "120") _ButceKodu2 = _ButceKodu2.Replace("120", "121");
                            if (_ButceKodu2.Substring(0, 3) == "127") _ButceKodu2 = _ButceKodu2.Replace("127", "121");
                        }

                        // For example, a due date in the year after the reference year turns
                        // 120... into 220... and 127... into 227.... This cannot follow a rewrite
                        // from the block above, because after that the prefix no longer matches.
                        if (ObjeDonustur.KentDateYil(_VadeTarihi) > ObjeDonustur.KentDateYil(_YilDonumu))
                        {
                            if (_ButceKodu2.Substring(0, 3) == "120") _ButceKodu2 = _ButceKodu2.Replace("120", "220");
                            if (_ButceKodu2.Substring(0, 3) == "127") _ButceKodu2 = _ButceKodu2.Replace("127", "227");
                        }
                    }
                }

                // A line with only late fee, and zero amount and VAT, creates no principal bucket
                // row. Its fee can still be booked by the late-fee block below.
                if (_Tutar > 0 || _Kdv > 0)
                {
                    if (_TecilDurumu == 0)
                    {
                        DataRow[] _DrAna = _Butce.Select("BUTCEKODU = " + SqlVtIslem.SqlKolonEkle(_ButceKodu2) + " AND BUTCEADI = " + SqlVtIslem.SqlKolonEkle(_ButceAdi));
                        if (_DrAna.Length > 0)
                        {
                            _DrAna[0]["TUTAR"] = ObjeDonustur.KentDecimal(_DrAna[0]["TUTAR"]) + ObjeDonustur.KentDecimal(_Tutar);
                            _DrAna[0]["KDV"] = ObjeDonustur.KentDecimal(_DrAna[0]["KDV"]) + ObjeDonustur.KentDecimal(_Kdv);
                            _DrAna[0]["TOPLAM"] = ObjeDonustur.KentDecimal(_DrAna[0]["TOPLAM"]) + ObjeDonustur.KentDecimal(_Toplam);
                        }
                        else
                        {
                            _Butce.Rows.Add(new object[] { _ButceKodu2, _ButceAdi, _Tutar, _Kdv, _Toplam });
                        }
                    }
                }


                // Runs for deferred lines too, since it does not check the deferral flag. When the
                // tax item has no readable late-fee budget definition, the fee goes to a
                // placeholder bucket named after the tax code, so it still shows up in BUTCE.
                if (pKriter.GecikmeDurumu == 1)  //Gecikme Bütceleri Kendi Gecikme Kalemlerine Aktarılıyor...
                {
                    if (_Gecikme > 0)
                    {
                        string _GecikmeButceKodu = "GECIKMETANIMSIZ-VERGI:" + ObjeDonustur.KentString(_VergiKodu);
                        string _GecikmeButceAdi = "GECIKMETANIMSIZ-VERGI:" + ObjeDonustur.KentString(_VergiKodu);

                        long _GecKodTanimId = ObjeDonustur.KentLong(_DrVeri["SBTBUTCEGECIKMEKODUID"]);
                        // Reads the late-fee budget code definition through SbtButceKoduCI once
                        // for each line that has a fee, with no caching between lines.
                        SbtButceKoduCL _GecKodTanim = new SbtButceKoduCI().OkuId(_GecKodTanimId);
                        if (_GecKodTanim.KayitVarmi)
                        {
                            _GecikmeButceKodu = ObjeDonustur.KentString(_GecKodTanim.Kodu);
                            _GecikmeButceAdi = ObjeDonustur.KentString(_GecKodTanim.Adi);
                        }

                        DataRow[] _DrGecikmeAna = _Butce.Select("BUTCEKODU = " + SqlVtIslem.SqlKolonEkle(_GecikmeButceKodu) + " AND BUTCEADI = " + SqlVtIslem.SqlKolonEkle(_GecikmeButceAdi));
                        if (_DrGecikmeAna.Length > 0)
                        {
                            _DrGecikmeAna[0]["TUTAR"] = ObjeDonustur.KentDecimal(_DrGecikmeAna[0]["TUTAR"]) + ObjeDonustur.KentDecimal(_Gecikme);
                            _DrGecikmeAna[0]["TOPLAM"] = ObjeDonustur.KentDecimal(_DrGecikmeAna[0]["TOPLAM"]) + ObjeDonustur.KentDecimal(_Gecikme);
                        }
                        else
                        {
                            // Late-fee buckets carry no VAT, so TUTAR and TOPLAM both receive the
                            // fee amount.
                            _Butce.Rows.Add(new object[] { _GecikmeButceKodu, _GecikmeButceAdi, _Gecikme, 0, _Gecikme });
                        }
                    }
                }


                // Lines of types 3, 4 and 6 (Avans, Adi Emanet and Kişi Borcu in the footer's
                // DECODE) are also listed one by one in EMANET with their full SONUCTOPLAM, in
                // addition to being counted in BUTCE.
                if (_VergiTuru == 3
                   || _VergiTuru == 4
                   || _VergiTuru == 6)
                {
                    if (_TecilDurumu == 0)
                    {
                        _Sira = _Sira + 1;
                        string _Tarih = ObjeDonustur.KentDateString(_MakbuzTarihi);
                        _Emanet.Rows.Add(new object[] { _Sira, _ButceKodu, _AdSoyad, _Tarih, _SonucToplam });
                    }
                }

                // Everything below handles only deferred lines.
                if (_TecilDurumu == 0) continue;

                #region Tecil Bilgileri
                // The first half returns each old debt's principal (TOPLAM less GECIKME) with a 0
                // in the second GECIKME column. The second half returns the old debts' late-fee
                // amount in the first position, under its late-fee budget code, with a 1. The
                // UNION takes its column names from the first half, so TOPLAM holds the amount in
                // both halves and GECIKME works as a 0/1 marker for late-fee rows.
                _Qwr = " SELECT BK.KODU AS BUTCEKODU, BK.ADI AS BUTCEADI, \r\n                                 V.VERGITURU, V.ID AS VERGIID, V.KODU AS VERGIKODU, V.ADI AS VERGIADI,\r\n                                 V.SBTBUTCEGECIKMEKODUID, TK.TOPLAM-NVL(TK.GECIKME,0) TOPLAM , 0 GECIKME\r\n                          FROM BVKTAHAKKUKTECILTAKSITDETAY TK\r\n                          INNER JOIN BVKTAHAKKUKDETAY TD  ON TK.BVKTAHAKKUKDETAYESKIBORCID = TD.ID \r\n                          INNER JOIN  SBTVERGIKALEMI V ON TD.SBTVERGIKALEMIID = V.ID\r\n                          INNER JOIN  SBTBUTCEKODU BK ON  V.SBTBUTCEKODUID = BK.ID\r\n                          WHERE TK.BVKTAHAKKUKDETAYID =  " + SqlVtIslem.SqlKolonEkle(_TahakkukId) + "\r\n                          UNION ALL\r\n                          SELECT BK.KODU AS BUTCEKODU, BK.ADI AS BUTCEADI, \r\n                                 V.VERGITURU, V.ID AS VERGIID, V.KODU AS VERGIKODU, V.ADI AS VERGIADI,\r\n                                 V.SBTBUTCEGECIKMEKODUID, NVL(TK.GECIKME,0) GECIKME, 1 GECIKME\r\n                          FROM BVKTAHAKKUKTECILTAKSITDETAY TK\r\n                          INNER JOIN BVKTAHAKKUKDETAY TD  ON TK.BVKTAHAKKUKDETAYESKIBORCID = TD.ID \r\n                          INNER JOIN  SBTVERGIKALEMI V ON TD.SBTVERGIKALEMIID = V.ID\r\n                          INNER JOIN  SBTBUTCEKODU BK ON  V.SBTBUTCEGECIKMEKODUID = BK.ID\r\n                          WHERE TK.BVKTAHAKKUKDETAYID = " + SqlVtIslem.SqlKolonEkle(_TahakkukId);

                DataTable _VeriTecilDetay = new DataTable();
                _VeriTecilDetay = VtIslem.ExecuteReader(_Qwr);

                decimal _TToplam = 0;
                foreach (DataRow _DrVeriTecilDetay in _VeriTecilDetay.Rows)
                {
                    string _BtKodu = ObjeDonustur.KentString(_DrVeriTecilDetay["BUTCEKODU"]);
                    string _BtAdi = ObjeDonustur.KentString(_DrVeriTecilDetay["BUTCEADI"]);
                    string _VergiAdiT = ObjeDonustur.KentString(_DrVeriTecilDetay["VERGIADI"]);
                    if (pKriter.ButceKoduDetay == 1) _BtAdi = _VergiAdiT;  // Bütçe adı yerine vergi adı gösterilmesi için
                    decimal _TToplamTecil = ObjeDonustur.KentDecimal(_DrVeriTecilDetay["TOPLAM"]);
                    decimal _TGecikmeTecil = ObjeDonustur.KentDecimal(_DrVeriTecilDetay["GECIKME"]);

                    // All rows, principal and late fee, add to this sum. Zero or negative amounts
                    // are included, even though they create no BUTCE entry below.
                    _TToplam = _TToplam + _TToplamTecil;

                    string _BtKodu2 = _BtKodu;
                    // Only principal rows (marker 0) with prefix 120 or 127 are rewritten. The
                    // comparison uses the system date from ServisKontrol rather than the receipt
                    // date.
                    if (_BtKodu2.Length > 3 && _TGecikmeTecil == 0)
                    {
                        if (_BtKodu2.Substring(0, 3) == "120" || _BtKodu2.Substring(0, 3) == "127")
                        {
                            // The > is evaluated before == false, so this reads "due year is not
                            // after the system year". Together with the next check, exactly one
                            // rewrite applies: for example, 1201234 due this year becomes 1221234
                            // and due next year becomes 2221234.
                            if (ObjeDonustur.KentDateYil(_VadeTarihi) > ObjeDonustur.KentDateYil(pKriter.ServisKontrol.SistemTarih) == false)
                            {
                                if (_BtKodu2.Substring(0, 3) == "120") _BtKodu2 = _BtKodu2.Replace("120", "122");
                                if (_BtKodu2.Substring(0, 3) == "127") _BtKodu2 = _BtKodu2.Replace("127", "122");
                            }

                            if (ObjeDonustur.KentDateYil(_VadeTarihi) > ObjeDonustur.KentDateYil(pKriter.ServisKontrol.SistemTarih))
                            {
                                if (_BtKodu2.Substring(0, 3) == "120") _BtKodu2 = _BtKodu2.Replace("120", "222");
                                if (_BtKodu2.Substring(0, 3) == "127") _BtKodu2 = _BtKodu2.Replace("127", "222");
                            }
                        }
                    }

                    // Deferral buckets carry no VAT, so the amount goes into both TUTAR and
                    // TOPLAM.
                    if (_TToplamTecil > 0)
                    {
                        DataRow[] _DrTAna = _Butce.Select("BUTCEKODU = " + SqlVtIslem.SqlKolonEkle(_BtKodu2) + " AND BUTCEADI = " + SqlVtIslem.SqlKolonEkle(_BtAdi));
                        if (_DrTAna.Length > 0)
                        {
                            _DrTAna[0]["TUTAR"] = ObjeDonustur.KentDecimal(_DrTAna[0]["TUTAR"]) + ObjeDonustur.KentDecimal(_TToplamTecil);
                            _DrTAna[0]["TOPLAM"] = ObjeDonustur.KentDecimal(_DrTAna[0]["TOPLAM"]) + ObjeDonustur.KentDecimal(_TToplamTecil);
                        }
                        else
                        {
                            _Butce.Rows.Add(new object[] { _BtKodu2, _BtAdi, _TToplamTecil, 0, _TToplamTecil });
                        }
                    }
                }

                // The old-debt parts must add up exactly to the deferred line's TOPLAM: a 500 line
                // spread as 300 + 150 + 50 passes. When they differ, an error row is added, but
                // the parts already added to BUTCE stay there.
                if (_Toplam != _TToplam)
                {
                    var _Aciklama = _MakbuzDetayAciklama + " - Vergi kaleminde tecil tutarı dağıtılamadı." + ObjeDonustur.KentString(_Toplam) + " + " + ObjeDonustur.KentString(_TToplam);
                    _Hata.Rows.Add(new object[] { _VergiKodu, _Aciklama });
                    _HataDurumu = false;
                }

                #endregion
            }
            #endregion

            // Computed over the distinct receipt numbers gathered during the loop, so receipts
            // whose lines were all rejected are still included in the range and count.
            long _Aralik1 = ObjeDonustur.KentLong(_Makbuz.Compute("MIN(MAKBUZNO)", ""));
            long _Aralik2 = ObjeDonustur.KentLong(_Makbuz.Compute("MAX(MAKBUZNO)", ""));
            long _Adet = ObjeDonustur.KentLong(_Makbuz.Compute("COUNT(MAKBUZNO)", ""));
            DataTable _MakbuzSonuc = new DataTable();
            _MakbuzSonuc.TableName = "MAKBUZSONUC";
            _MakbuzSonuc.Columns.Add("ILKMAKBUZNO", typeof(long));
            _MakbuzSonuc.Columns.Add("SONMAKBUZNO", typeof(long));
            _MakbuzSonuc.Columns.Add("MAKBUZADET", typeof(long));
            _MakbuzSonuc.Rows.Add(new object[] { _Aralik1, _Aralik2, _Adet });

            // Only BUTCE is added to the result through DefaultView.ToTable(), which copies the
            // rows in this sorted order. EMANET is added as the table itself.
            _Butce.DefaultView.Sort = "BUTCEKODU ASC";
            _Emanet.DefaultView.Sort = "BUTCEKODU,SICILADSOYAD,TARIH ASC";

            #region Alt bilgi Detay tablosu Okunuyor
            // Totals per tax type straight from V_BVKTAHSILATMAKBUZDETAY, independently of the row
            // loop above, so the validation and deferral handling there do not change these sums.
            // The type names come from the fixed DECODE list 1 to 12.
            _Qwr = " SELECT DECODE(MD.VERGITURU,1,'Vergi',2,'Ceza',3,'Avans',4,'Adi Emanet',5,'Cari Geliri',6,'Kişi Borcu',7,'Ücret',8,'Harç',\r\n                                        9,'Alt Yapı',10,'Otopark',11,'Hal',12,'Kanuni Paylar') VERGITURUADI,";
            // With GecikmeDurumu = 1 the late fee is summed and added to the result total.
            // Otherwise GECIKME is shown as 0 and SONUCTOPLAM equals TUTAR, matching the BUTCE
            // table, which then holds no late-fee buckets.
            if (pKriter.GecikmeDurumu == 1)
                _Qwr += " SUM(NVL(MD.TOPLAM,0)) TUTAR,SUM(NVL(MD.GECIKME,0)) GECIKME,SUM(NVL(MD.SONUCTOPLAM,0)) SONUCTOPLAM ";
            else
                _Qwr += " SUM(NVL(MD.TOPLAM,0)) TUTAR,0 GECIKME,SUM(NVL(MD.TOPLAM,0)) SONUCTOPLAM ";
            // MD.BVKTAHAKKUKDETAYID > 0 keeps only detail lines tied to a debt line, and
            // IPTALDURUMU = 0 mirrors the main query's exclusion of cancelled receipts. The
            // filters below repeat the main query's criteria on the view's own columns.
            _Qwr += "\r\n                                        FROM V_BVKTAHSILATMAKBUZDETAY MD\r\n\r\n                                        WHERE MD.BVKTAHAKKUKDETAYID>0\r\n                                        AND MD.IPTALDURUMU=0\r\n                              ";
            if (pKriter.BslVezneKodu > 0) _Qwr += " AND MD.VEZNEKODU >= " + SqlVtIslem.SqlKolonEkle(pKriter.BslVezneKodu);
            if (pKriter.BtsVezneKodu > 0) _Qwr += " AND MD.VEZNEKODU <= " + SqlVtIslem.SqlKolonEkle(pKriter.BtsVezneKodu);
            if (ObjeDonustur.KentIsDate(pKriter.BslMakbuzTarihi)) _Qwr += " AND TRUNC(MD.MAKBUZTARIHI) >= " + SqlVtIslem.SqlKolonEkle(pKriter.BslMakbuzTarihi);
            if (ObjeDonustur.KentIsDate(pKriter.BtsMakbuzTarihi)) _Qwr += " AND TRUNC(MD.MAKBUZTARIHI) <= " + SqlVtIslem.SqlKolonEkle(pKriter.BtsMakbuzTarihi);
            if (ObjeDonustur.KentIsDate(pKriter.BslOdemeTarihi)) _Qwr += " AND TRUNC(MD.ODEMETARIHI) >= " + SqlVtIslem.SqlKolonEkle(pKriter.BslOdemeTarihi);
            if (ObjeDonustur.KentIsDate(pKriter.BtsOdemeTarihi)) _Qwr += " AND TRUNC(MD.ODEMETARIHI) <= " + SqlVtIslem.SqlKolonEkle(pKriter.BtsOdemeTarihi);
            if (pKriter.BslMakbuzNo > 0) _Qwr += " AND MD.MAKBUZNO >= " + SqlVtIslem.SqlKolonEkle(pKriter.BslMakbuzNo);
            if (pKriter.BtsMakbuzNo > 0) _Qwr += " AND MD.MAKBUZNO <= " + SqlVtIslem.SqlKolonEkle(pKriter.BtsMakbuzNo);
            if (pKriter.BolumTipleri.Length > 0) _Qwr += " AND MD.BOLUMTIPI IN(" + SayiListesiTemizle(pKriter.BolumTipleri) + " ) ";
            if (pKriter.VergiTurleri.Length > 0) _Qwr += " AND MD.VERGITURU IN(" + SayiListesiTemizle(pKriter.VergiTurleri) + " ) ";
            if (_OdemeSekli.Length > 0) _Qwr += " AND MD.ODEMESEKLI IN ( " + _OdemeSekli + " ) ";
            if (pKriter.OdemeTipi > 0) _Qwr += " AND MD.ODEMETIPI = " + SqlVtIslem.SqlKolonEkle(pKriter.OdemeTipi);
            // GROUP BY gives one footer row per tax type that has matching lines. Types with no
            // lines are absent rather than shown as zero.
            _Qwr += " GROUP BY MD.VERGITURU ORDER BY MD.VERGITURU ";

            DataTable _VeriTahsilatIrsaliyeIcmalAltBilgi = VtIslem.ExecuteReader(_Qwr);
            _VeriTahsilatIrsaliyeIcmalAltBilgi.TableName = "ALTBILGI";
            #endregion

            // Table order is fixed and is the order in which consumers receive the tables: BUTCE,
            // EMANET, MAKBUZSONUC, HATA, ALTBILGI.
            _VeriSetGlb.Tables.Add(_Butce.DefaultView.ToTable());
            _VeriSetGlb.Tables.Add(_Emanet);
            _VeriSetGlb.Tables.Add(_MakbuzSonuc);
            _VeriSetGlb.Tables.Add(_Hata);
            _VeriSetGlb.Tables.Add(_VeriTahsilatIrsaliyeIcmalAltBilgi);


            return _VeriSetGlb;
        }

        // Sorguya eklenecek sayı listesinde yalnızca rakam, virgül ve boşluk bırakılıyor
        private static string SayiListesiTemizle(string pListe)
        {
            // Null or empty input returns "", which the caller in VezneTahsilatIrsaliye reads as
            // "no section filter".
            if (string.IsNullOrEmpty(pListe)) return "";

            StringBuilder _Sonuc = new StringBuilder();
            foreach (char _Karakter in pListe)
            {
                // Every other character is dropped rather than rejected, so "1, 2;3a" becomes "1,
                // 23". The output can also be empty or end with a comma if the input had only
                // separators.
                if ((_Karakter >= '0' && _Karakter <= '9') || _Karakter == ',' || _Karakter == ' ') _Sonuc.Append(_Karakter);
            }
            return _Sonuc.ToString();
        }

    }
}
