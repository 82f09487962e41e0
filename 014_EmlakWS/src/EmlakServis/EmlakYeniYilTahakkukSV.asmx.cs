/*
 * Supports the yearly property-tax accrual run on top of the shared database helpers. SabitYukleme
 * returns reference tables, and YeniYilTahakkukYapilacaklariSec builds a filtered query for
 * declarations that still lack accruals for a target year. EmlakBeyanHesapKayitYeni passes its
 * work to EmlakYeniYilTahakkukCI. YeniYilTahakkukIptal validates a single declaration, deletes its
 * deletable accrual detail rows for one year, and keeps or deletes that year's account row
 * depending on whether every detail row was removed. Every public method calls IstekKontrol on the
 * request's ServisKontrol before it touches any data, and each method returns a new response
 * object with its tables in Data.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using Emlak.Lib.CInterface;
using Emlak.Lib.CLib;
using Emlak.WS.CIslem;
using Kent.Common;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using System;
using System.Collections.Generic;
using System.Data;

namespace Emlak.WS.EmlakServis
{
    /// <summary>
    /// Emlak yeni yıl tahakkuk servisi
    /// </summary>
    public class EmlakYeniYilTahakkukSV : IEmlakYeniYilTahakkukSV
    {
        /// <summary>
        /// Sabit yükleme işlem
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public EmlakYeniYilTahakkukType SabitYukleme(EmlakYeniYilTahakkukType pType)
        {
            EmlakYeniYilTahakkukType iType = new EmlakYeniYilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable tabloBlg = new KullaniciIslemleriCI().KullaniciBolgeDoldur(pType.ServisKontrol.KullaniciId);
            // The table name is set here, so the region-authority table has a fixed name inside
            // the returned Data set.
            tabloBlg.TableName = "SBTBOLGEYETKI";
            iType.Data.Tables.Add(tabloBlg);

            DataTable tabloMuf = new SbtMuafiyetCI().MuafiyetListe(2, 0, 1, "");
            iType.Data.Tables.Add(tabloMuf);

            // The inner query sorts by YILI in descending order, and ROWNUM=1 in the outer query
            // keeps only the newest year's row. The subquery is needed because Oracle assigns
            // ROWNUM before ORDER BY within a single level.
            string sql =
                " SELECT * FROM (SELECT " +
                "  * FROM SBTYILLIKORANLAR " +
                "  ORDER BY YILI DESC) A WHERE ROWNUM=1  ";
            DataTable tblYillikOran = VtIslem.ExecuteReader(sql);
            tblYillikOran.TableName = "SBTYILLIKORANLAR";
            iType.Data.Tables.Add(tblYillikOran);

            return iType;
        }

        /// <summary>
        /// Yeni yıl tahakkuku yapılacakları seç
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public EmlakYeniYilTahakkukType YeniYilTahakkukYapilacaklariSec(EmlakYeniYilTahakkukType pType)
        {
            EmlakYeniYilTahakkukType iType = new EmlakYeniYilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Selects declarations that have an emlak account row for the year before the target.
            // For example, Yili 2025 joins account rows of 2024. SIRA numbers the rows 1, 2, 3 in
            // the same order as the final ORDER BY, and the CASE turns the declaration-type codes
            // into the labels shown.
            string sql = "SELECT     /* + PARALLEL */ " +
                                " ROW_NUMBER()OVER (ORDER BY S.KODU, B.BEYANTIPI, B.SICILBEYANSIRA) AS SIRA," +
                                "B.ID BVKBEYANID,B.BVKSICILID, S.KODU, S.ADI,S.SOYADI," +
                                " CASE H.BEYANTURU" +
                                " WHEN 11 THEN 'Mesken'" +
                                " WHEN 12 THEN 'İşYeri'" +
                                " WHEN 21 THEN 'Arsa'" +
                                " WHEN 31 THEN 'Arazi'" +
                                " ELSE 'Tanımsız'" +
                                " END BEYANTURUADI," +
                                "  B.SICILBEYANSIRA,BB.BAGIMSIZADRESNO ADRESNO," +
                                "H.TAPUMUDPAFTA,H.TAPUMUDADA,H.TAPUMUDPARSEL" +
                                ", FN_NUMADRES (BB.BAGIMSIZBOLUMID) AS BEYANADRES" +
                                " FROM BVKBEYAN B " +
                                 " INNER JOIN BVKSICIL S ON B.BVKSICILID=S.ID " +
                                 " INNER JOIN V_NUMBAGIMSIZ BB ON B.NUMBAGIMSIZBOLUMID=BB.BAGIMSIZBOLUMID  " +
                                 " INNER JOIN BVKBEYANHESAPEMLAK H ON B.ID=H.BVKBEYANID" +
                                    " AND H.YILI=" + SqlVtIslem.SqlKolonEkle(pType.Yili - 1);
            // The left join counts debt rows of the target year for each declaration. "V.SAYI IS
            // NULL" keeps only declarations with no such rows, so declarations already accrued for
            // Yili drop out. FN_BVKBEYANKAPANMISMI must also return 0.
            sql += " LEFT JOIN(" +
                                   " SELECT V.BVKBEYANID, COUNT(*) SAYI FROM V_BVKBORC V" +
                                    " WHERE V.YILI=" + SqlVtIslem.SqlKolonEkle(pType.Yili) + " GROUP BY  V.BVKBEYANID" +
                                    ") V ON V.BVKBEYANID=B.ID" +
                                " WHERE FN_BVKBEYANKAPANMISMI (B.ID)=0 AND V.SAYI IS NULL ";
            sql += "  AND B.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pType.BolgeId);
            // Each range bound is optional, and zero means no bound. With both sicil codes at 0,
            // every code in the region is selected. With only the start set, the range has no
            // upper end.
            if (pType.BslSicilKodu > 0)
            {
                sql += " AND S.KODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            }
            if (pType.BtsSicilKodu > 0)
            {
                sql += " AND S.KODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            }
            if (pType.BeyanTuru > 0)
            {
                sql += " AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pType.BeyanTuru);
            }
            if (pType.BslBeyanSira > 0)
            {
                sql += " AND B.SICILBEYANSIRA >= " + SqlVtIslem.SqlKolonEkle(pType.BslBeyanSira);
            }
            if (pType.BtsBeyanSira > 0)
            {
                sql += " AND B.SICILBEYANSIRA <= " + SqlVtIslem.SqlKolonEkle(pType.BtsBeyanSira);
            }
            // The ids are turned into one string and passed through SayiListesi, so only parts
            // that parse as whole numbers reach the IN list.
            if (pType.MahalleIdler.Length > 0)
            {
                sql += " AND BB.MAHALLEID IN(" + SayiListesi(ObjeDonustur.KentString(pType.MahalleIdler)) + ")";
            }
            if (pType.CsbmIdler.Length > 0)
            {
                sql += " AND BB.CSBMID IN(" + SayiListesi(ObjeDonustur.KentString(pType.CsbmIdler)) + ")";
            }
            if (pType.MuafiyetId > 0)
            {
                sql += " AND H.SBTMUAFIYETID=" +
                ObjeDonustur.KentInt(pType.MuafiyetId);
            }
            // Uses the same key order as ROW_NUMBER, so SIRA rises by one in row order.
            sql += " ORDER BY S.KODU, B.BEYANTIPI, B.SICILBEYANSIRA";

            DataTable tbl = new DataTable();
            tbl = VtIslem.ExecuteReader(sql);
            tbl.TableName = "YENIYILTAHAKKUKYAPILACAKLAR";
            iType.Data.Tables.Add(tbl);

            return iType;
        }

        /// <summary>
        /// Virgülle ayrılmış id listesinden yalnızca sayısal değerleri bırakır
        /// </summary>
        /// <param name="idler"></param>
        /// <returns></returns>
        private static string SayiListesi(string idler)
        {
            // Splits on commas, then trims spaces, then single quotes, then spaces again. Parts
            // that are not whole numbers are dropped. For example, "'12', x ,7" becomes "12,7",
            // and null gives an empty string.
            List<string> liste = new List<string>();
            if (idler == null)
                return "";
            foreach (string parca in idler.Split(','))
            {
                long deger;
                if (long.TryParse(parca.Trim().Trim('\'').Trim(), out deger))
                    liste.Add(deger.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            return string.Join(",", liste);
        }

        /// <summary>
        /// Emlak beyan hesap kayıt yeni
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public EmlakYeniYilTahakkukType EmlakBeyanHesapKayitYeni(EmlakYeniYilTahakkukType pType)
        {
            EmlakYeniYilTahakkukType iType = new EmlakYeniYilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The empty object created above is replaced here, so every response field comes from
            // EmlakYeniYilTahakkukCI.
            iType = new EmlakYeniYilTahakkukCI().EmlakBeyanHesapKayitYeni(pType);
            return iType;
        }

        /// <summary>
        /// Yeni yıl tahakkuk iptal
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public EmlakYeniYilTahakkukType YeniYilTahakkukIptal(EmlakYeniYilTahakkukType pType)
        {
            EmlakYeniYilTahakkukType iType = new EmlakYeniYilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The checks run in order and stop at the first failure. Each failure returns only its
            // message and deletes nothing.
            if (!ObjeDonustur.KentIsDate(pType.ServisKontrol.SistemTarih))
            {
                iType.IslemSonucAciklama = "Sistem tarihi geçerli değil";
                return iType;
            }

            if (!ObjeDonustur.KentIsDate(pType.TahakkukTarihi))
            {
                iType.IslemSonucAciklama = "Tahakkuk tarihi geçerli değil";
                return iType;
            }

            EmlakGenelParametreCL emlakGenelParametreCL = new EmlakGenelParametreCI().Oku();
            if (!emlakGenelParametreCL.KayitVarmi)
            {
                iType.IslemSonucAciklama = "Emlak parametre tanımsız";
                return iType;
            }

            SbtBolgeCL sbtBolgeCL = new SbtBolgeCI().OkuId(pType.BolgeId);
            if (!sbtBolgeCL.KayitVarmi)
            {
                iType.IslemSonucAciklama = "Bölge tanımlı değil";
                return iType;
            }

            BvkBeyanCL bvkBeyanCL = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!bvkBeyanCL.KayitVarmi)
            {
                iType.IslemSonucAciklama = "Beyan tanımsız";
                return iType;
            }

            // The year of TahakkukTarihi sets the year for both the account lookup and the detail
            // query. A date in year N selects the rows of year N.
            int hesapYil = ObjeDonustur.KentDateYil(pType.TahakkukTarihi);
            BvkBeyanHesapEmlakCL bvkBeyanHesapEmlakCL = new BvkBeyanHesapEmlakCI().OkuKey(pType.BeyanId, hesapYil);
            if (!bvkBeyanHesapEmlakCL.KayitVarmi)
            {
                iType.IslemSonucAciklama = "Emlak beyan detay tanımsız";
                return iType;
            }

            if (!new BvkSicilCI().OkuIdVarmi(pType.SicilId))
            {
                iType.IslemSonucAciklama = "Sicil tanımsız";
                return iType;
            }

            // This string is appended directly after IN, so it must already include its own
            // parentheses.
            string varSabitVergiKalemIdleri = new EmlakBeyanTahakkukCI().EmlakSabitVergiKalemIdleri();

            string sql = "";
            string aciklama = "";
            bool silinemeyenVar = false;
            DataTable dtBvkTahakkukDetay = new DataTable();

            // Reads one row per accrual detail for this declaration, registry and year, limited to
            // the fixed tax items, together with its total, cancellation and collection sums.
            sql =
            "Select BVKTAHAKKUKDETAYID, TOPLAM, IPTALTOPLAM, TAHSILATTOPLAM, " +
            " IPTALONAYLIVEONAYSIZTOPLAM, TAHSILATGERCEKVEIPTALTOPLAM, VADETARIHI" +
            " From V_BVKTAHAKKUKTAHSILATDETAY " +

                " WHERE BVKBEYANID > 0 " +
                      " AND BVKBEYANID = "
                          + SqlVtIslem.SqlKolonEkle(bvkBeyanCL.Id) +
                      " AND BVKSICILID = "
                          + SqlVtIslem.SqlKolonEkle(pType.SicilId) +
                      " AND YILI = "
                          + SqlVtIslem.SqlKolonEkle(hesapYil) +
                      " AND SBTVERGIKALEMIID IN " + varSabitVergiKalemIdleri;

            dtBvkTahakkukDetay = VtIslem.ExecuteReader(sql);
            foreach (DataRow row in dtBvkTahakkukDetay.Rows)
            {
                DateTime? vadetarihi = ObjeDonustur.KentDate(row["VADETARIHI"]);
                long bvkTahakkukDetayId = ObjeDonustur.KentLong(row["BVKTAHAKKUKDETAYID"]);
                decimal toplam = ObjeDonustur.KentDecimal(row["TOPLAM"]);
                decimal iptalToplam = ObjeDonustur.KentDecimal(row["IPTALTOPLAM"]);
                decimal tahsilatToplam = ObjeDonustur.KentDecimal(row["TAHSILATTOPLAM"]);
                decimal IptalOnayliveOnaysizToplam = ObjeDonustur.KentDecimal(row["IPTALONAYLIVEONAYSIZTOPLAM"]);
                decimal tahsilatGercekveIptalToplam = ObjeDonustur.KentDecimal(row["TAHSILATGERCEKVEIPTALTOPLAM"]);

                // A row whose due date falls in another year is skipped with no message and is
                // neither deleted nor counted as blocked.
                if (ObjeDonustur.KentDateYil(vadetarihi) != hesapYil) continue;

                // The four checks run in order, and the first positive sum stops that row. Each
                // stopped row adds one message line and sets silinemeyenVar, which later keeps the
                // account row.
                if (tahsilatToplam > 0)
                {
                    aciklama = aciklama + "Tahsilat var iptal edilemez \n";
                    silinemeyenVar = true;
                    continue;
                }

                if (iptalToplam > 0)
                {
                    aciklama = aciklama + "İptal tahakkuk var iptal edilemez \n";
                    silinemeyenVar = true;
                    continue;
                }

                if (IptalOnayliveOnaysizToplam > 0)
                {
                    aciklama = aciklama + "Tahakkuk iptal hareketi var iptal edilemez \n";
                    silinemeyenVar = true;
                    continue;
                }

                if (tahsilatGercekveIptalToplam > 0)
                {
                    aciklama = aciklama + "Tahsilat hareketi var iptal edilemez \n";
                    silinemeyenVar = true;
                    continue;
                }

                string tahakkukLog = "";
                BvkTahakkukDetayCL bvkTahakkukDetayCL = new BvkTahakkukCI().TahakkukDetayOkuId(bvkTahakkukDetayId);
                // The log is taken only when the detail record exists; otherwise tahakkukLog stays
                // empty.
                if (bvkTahakkukDetayCL.KayitVarmi)
                    tahakkukLog = bvkTahakkukDetayCL.GetLog();
                // If the delete fails, the exception is caught and turned into a message line that
                // also sets silinemeyenVar. The loop then carries on with the next row instead of
                // stopping.
                try
                {
                    sql = "DELETE BVKTAHAKKUKDETAY" +
                            " WHERE ID" +
                            " = " + SqlVtIslem.SqlKolonEkle(bvkTahakkukDetayId);
                    VtIslem.ExecuteNonQuery(sql);
                    aciklama = aciklama + "İptal gerçekleştirildi \n";
                }
                catch (Exception)
                {
                    aciklama = aciklama + "Hata İptal gerçekleştirilmedi \n";
                    silinemeyenVar = true;
                }
            }//foreach

            // The account row is read again after the loop. If it is missing now, the method
            // returns IslemSonuc true with this fixed message, and the messages collected in
            // aciklama are not returned.
            BvkBeyanHesapEmlakCL bvkBeyanHesapEmlakTahakkukCL = new BvkBeyanHesapEmlakCI().OkuKey(pType.BeyanId, hesapYil);
            if (!bvkBeyanHesapEmlakTahakkukCL.KayitVarmi)
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Emlak hesap Id tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";

                return iType;
            }

            string hesapLog = bvkBeyanHesapEmlakTahakkukCL.GetLog();
            // The account row is deleted only when no detail row was blocked or failed. For
            // example, if there are two rows and one has collections, the other is deleted and the
            // account row stays.
            if (!silinemeyenVar)
            {
                sql = "Delete From BvkBeyanHesapEmlak" +
                    " Where ID = " + SqlVtIslem.SqlKolonEkle(bvkBeyanHesapEmlakTahakkukCL.Id);
                VtIslem.ExecuteNonQuery(sql);
            }

            // An empty aciklama means no row passed the year filter, because every row that gets
            // past it adds a line.
            if (!(aciklama.Length > 0))
                aciklama = "Tahakkuk bulunamadı \n";

            // The collected lines are appended to the new response's message, one line per
            // examined row.
            iType.IslemSonucAciklama += aciklama;

            return iType;
        }

        public EmlakYeniYilTahakkukType MahalleDoldur(EmlakYeniYilTahakkukType paramIslem)
        {
            EmlakYeniYilTahakkukType iType = new EmlakYeniYilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Reads the numbering general parameters with id 1. Only NumKoyId, turned into a
            // string, is passed on, and the other arguments are zero or empty.
            NumGenelParametreCL numGenelParametreCL = new NumGenelParametreCI().OkuId(1);

            DataTable tabloBlg = new NumMahalleCI().UavtAktarimMahalleDoldur(
                0, "", 0, ObjeDonustur.KentString(numGenelParametreCL.NumKoyId), "", 0);
            iType.Data.Tables.Add(tabloBlg);
            return iType;
        }

        public EmlakYeniYilTahakkukType SokakDoldur(EmlakYeniYilTahakkukType paramIslem)
        {
            EmlakYeniYilTahakkukType iType = new EmlakYeniYilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The request's MahalleIdler, turned into a string, is the only argument here that is
            // not zero or empty.
            DataTable tabloBlg = new NumCsbmCI().UavtAktarimCsmbDoldur(
                0, "", 0, ObjeDonustur.KentString(paramIslem.MahalleIdler), 0);
            iType.Data.Tables.Add(tabloBlg);

            return iType;
        }
    }
}
