/*
 * Serves bulk SMS work for registrants. It builds a list of registrants with mobile numbers
 * straight from request filters as Oracle SQL, either debtors with summed debt or every
 * registrant, and returns it as a table named LISTE. It also sends single messages and reads tax
 * items and message parameter records. Each public method first passes
 * ServisIstekIslemCI.IstekKontrol, except ParametreKayit, which stamps a log number first. The
 * same FN_SMSGUNKONTROL day check that filters the list also blocks a send in SmsGonder.
 */
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CInterface;
using BireyKurum.WS.CIslem;
using Kent.Common;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.CIslem;
using System;
using System.Data;
using System.Linq;

namespace BireyKurum.WS.BireyKurumServis
{
    public class BvkSmsGonderimSV : IBvkSmsGonderimSV
    {
        /// <summary>
        /// Returns only the registry record found by the code in pType.Sicil. The other request
        /// fields are not read.
        /// </summary>
        public BvkSmsGonderimType SicilOkuKey(BvkSmsGonderimType pType)
        {
            var retVal = new BvkSmsGonderimType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            retVal.Sicil = new BvkSicilCI().OkuKey(pType.Sicil.Kodu);
            return retVal;
        }

        /// <summary>
        /// Builds one query from the request and runs it. With TumSicil 0, a CTE named T sums debt
        /// per registrant, and outer filters are spliced in at {0}. Otherwise BVKSICIL is listed
        /// directly.
        /// </summary>
        public BvkSmsGonderimType SmsGonderilecekBorclularListe(BvkSmsGonderimType pType)
        {
            var retVal = new BvkSmsGonderimType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string StrSql = "";
            // UserWhere holds conditions on the summed columns of T and on the row count. They are
            // placed in the outer SELECT at {0}, not in the CTE's WHERE.
            string UserWhere = "";
            if (pType.TumSicil == 0)
            {
                if (pType.BslSicilKodu > 0)
                {
                    // A code bound of zero or less means that side has no limit. The same rule
                    // holds for the debt, vergi, Gun and KisiSayisi filters.
                    UserWhere = UserWhere + " AND SICILKODU>=" + pType.BslSicilKodu.KentString();
                }

                if (pType.BtsSicilKodu > 0)
                {
                    UserWhere = UserWhere + " AND SICILKODU<=" + pType.BtsSicilKodu.KentString();
                }

                if (pType.GecikmeliMi == 0)
                {
                    if (pType.BslBorcLimiti > 0)
                    {
                        // Decimal text follows the current culture, so a comma separator is
                        // replaced with a dot. For example, 1250,50 becomes 1250.50 in the SQL.
                        UserWhere += " AND BORCTOPLAM>=" + pType.BslBorcLimiti.KentDbDecimal().ToString().Replace(",", ".");
                    }

                    if (pType.BtsBorcLimiti > 0)
                    {
                        UserWhere += " AND BORCTOPLAM<=" + pType.BtsBorcLimiti.KentDbDecimal().ToString().Replace(",", ".");
                    }
                }
                else
                {
                    // Any GecikmeliMi other than 0 filters on SONUCTOPLAM. Only value 1 adds delay
                    // amounts to it. For other values the non-delay query below sets SONUCTOPLAM
                    // equal to BORCTOPLAM.
                    if (pType.BslBorcLimiti > 0)
                    {
                        UserWhere += " AND SONUCTOPLAM>=" + pType.BslBorcLimiti.KentDbDecimal().ToString().Replace(",", ".");
                    }

                    if (pType.BtsBorcLimiti > 0)
                    {
                        UserWhere += " AND SONUCTOPLAM<=" + pType.BtsBorcLimiti.KentDbDecimal().ToString().Replace(",", ".");
                    }
                }

                if (pType.Gun > 0)
                {
                    // A registrant stays in the list only if FN_SMSGUNKONTROL returns 0 for its id
                    // and Gun. SmsGonder refuses to send on a nonzero result of the same call.
                    UserWhere = UserWhere + " and FN_SMSGUNKONTROL(T.SICILID," + SqlVtIslem.SqlKolonEkle(pType.Gun) + ")=0";
                }

                if (pType.KisiSayisi > 0)
                {
                    // This predicate sits in the outer query, so ROWNUM caps the number of grouped
                    // registrants, not the number of view rows.
                    UserWhere = UserWhere + "AND  ROWNUM<=" + SqlVtIslem.SqlKolonEkle(pType.KisiSayisi);
                }

                // Value 1 reads V_BVKBORCEX and adds delay into GECIKME and SONUCTOPLAM. Any other
                // value reads V_BVKBORC with GECIKME fixed at 0.
                if (pType.GecikmeliMi == 1)
                {
                    StrSql = @"with T as(SELECT V.SICILID, V.SICILKODU, V.SICILADI ||' '|| V.SICILSOYADI AS ADISOYADI, S.CEPTEL, 
                        SUM(V.BORCTOPLAM) BORCTOPLAM, SUM(V.GECIKME) GECIKME, SUM(V.BORCTOPLAM+V.GECIKME) SONUCTOPLAM
                        FROM V_BVKBORCEX V
                        INNER JOIN BVKSICIL S ON S.ID=V.SICILID
                        WHERE S.CEPTEL IS NOT NULL ";
                    // These conditions sit inside the CTE, so they choose which view rows are
                    // summed. Comma-separated lists pass through SqlListeTemizle before they go
                    // into IN.
                    if (pType.BolumTipi.Length > 0) StrSql = StrSql + " AND V.BOLUMTIPI IN  (" + SqlListeTemizle(pType.BolumTipi) + ")";
                    if (pType.BeyanTipi.Length > 0) StrSql = StrSql + " AND V.BEYANTIPI IN  (" + SqlListeTemizle(pType.BeyanTipi) + ")";
                    if (pType.BslVergiKalemi > 0) StrSql = StrSql + " AND V.VERGIKODU>=" + pType.BslVergiKalemi.KentString();
                    if (pType.BtsVergiKalemi > 0) StrSql = StrSql + " AND V.VERGIKODU<=" + pType.BtsVergiKalemi.KentString();
                }
                else
                {
                    StrSql = @"with T as(SELECT V.SICILID, V.SICILKODU, V.SICILADI ||' '|| V.SICILSOYADI AS ADISOYADI, S.CEPTEL, 
                        SUM(V.BORCTOPLAM) BORCTOPLAM, 0 GECIKME, SUM(V.BORCTOPLAM)  SONUCTOPLAM
                        FROM V_BVKBORC V
                        INNER JOIN BVKSICIL S ON S.ID=V.SICILID
                        WHERE S.CEPTEL IS NOT NULL ";
                    if (pType.BolumTipi.Length > 0) StrSql = StrSql + " AND V.BOLUMTIPI IN  (" + SqlListeTemizle(pType.BolumTipi) + ")";
                    if (pType.BeyanTipi.Length > 0) StrSql = StrSql + " AND V.BEYANTIPI IN  (" + SqlListeTemizle(pType.BeyanTipi) + ")";
                    if (pType.BslVergiKalemi > 0) StrSql = StrSql + " AND V.VERGIKODU>=" + pType.BslVergiKalemi.KentString();
                    if (pType.BtsVergiKalemi > 0) StrSql = StrSql + " AND V.VERGIKODU<=" + pType.BtsVergiKalemi.KentString();
                }

                // The due-date limit also sits in the CTE and narrows the rows being summed. The
                // same date is passed to the per-category functions below.
                if (pType.VadeTarihi != null)
                {
                    StrSql = StrSql + "AND  VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.VadeTarihi);
                }

                // At 0 the six category columns are constant zeros, so the row shape is the same
                // whether or not categories are shown.
                if (pType.BölümGoruncekmi == 0)
                {
                    StrSql = StrSql + @" GROUP BY V.SICILID, V.SICILKODU, V.SICILADI ||' '|| V.SICILSOYADI, S.CEPTEL
                        ORDER BY V.SICILKODU)
                        SELECT SICILID,T.SICILKODU,T.ADISOYADI,T.CEPTEL,T.BORCTOPLAM,T.GECIKME,T.SONUCTOPLAM,
                          0 EMLAK, 0 SU, 0 CTV, 0 REKLAM, 0 DIGER, 0 KIRA
                        FROM T where sicilid>0 {0}";
                }
                else
                {
                    // Each category column calls FN_BOLUMTIPISICILBORC with a category number, the
                    // registry code and the due date. When GecikmeliMi is not 0, the EX variant is
                    // called instead. NVL turns a null result into 0.
                    if (pType.GecikmeliMi == 0)
                    {
                        StrSql = StrSql + @" GROUP BY V.SICILID, V.SICILKODU, V.SICILADI ||' '|| V.SICILSOYADI, S.CEPTEL
                        ORDER BY V.SICILKODU)
                       SELECT SICILID,T.SICILKODU,T.ADISOYADI,T.CEPTEL,T.BORCTOPLAM,T.GECIKME,T.SONUCTOPLAM,
                         NVL(FN_BOLUMTIPISICILBORC(1,T.SICILKODU," + SqlVtIslem.SqlKolonEkle(pType.VadeTarihi.KentDateString()) + ")," +
                          @"0) EMLAK, NVL(FN_BOLUMTIPISICILBORC(2,T.SICILKODU," + SqlVtIslem.SqlKolonEkle(pType.VadeTarihi.KentDateString()) + "),0)" +
                          " SU, NVL(FN_BOLUMTIPISICILBORC(3,T.SICILKODU," + SqlVtIslem.SqlKolonEkle(pType.VadeTarihi.KentDateString()) + ")," +
                          @"0) CTV
                        , NVL(FN_BOLUMTIPISICILBORC(4,T.SICILKODU," + SqlVtIslem.SqlKolonEkle(pType.VadeTarihi.KentDateString()) + "),0) " +
                          " REKLAM, NVL(FN_BOLUMTIPISICILBORC(5,T.SICILKODU," + SqlVtIslem.SqlKolonEkle(pType.VadeTarihi.KentDateString()) + "),0) " +
                          " DIGER, NVL(FN_BOLUMTIPISICILBORC(6,T.SICILKODU," + SqlVtIslem.SqlKolonEkle(pType.VadeTarihi.KentDateString()) + "),0) " +
                          @" KIRA
                        FROM T where sicilid>0 {0}";
                    }
                    else
                    {
                        StrSql = StrSql + @" GROUP BY V.SICILID, V.SICILKODU, V.SICILADI ||' '|| V.SICILSOYADI, S.CEPTEL
                        ORDER BY V.SICILKODU)
                        SELECT SICILID,T.SICILKODU,T.ADISOYADI,T.CEPTEL,T.BORCTOPLAM,T.GECIKME,T.SONUCTOPLAM,
                         NVL(FN_BOLUMTIPISICILBORCEX(1,T.SICILKODU," + SqlVtIslem.SqlKolonEkle(pType.VadeTarihi.KentDateString()) + ")," +
                          @"0)  EMLAK, NVL(FN_BOLUMTIPISICILBORCEX(2,T.SICILKODU," + SqlVtIslem.SqlKolonEkle(pType.VadeTarihi.KentDateString()) + "),0) " +
                          " SU, NVL(FN_BOLUMTIPISICILBORCEX(3,T.SICILKODU," + SqlVtIslem.SqlKolonEkle(pType.VadeTarihi.KentDateString()) + ")," +
                          @"0) CTV
                        , NVL(FN_BOLUMTIPISICILBORCEX(4,T.SICILKODU," + SqlVtIslem.SqlKolonEkle(pType.VadeTarihi.KentDateString()) + "),0) " +
                          " REKLAM, NVL(FN_BOLUMTIPISICILBORCEX(5,T.SICILKODU," + SqlVtIslem.SqlKolonEkle(pType.VadeTarihi.KentDateString()) + "),0) " +
                          " DIGER, NVL(FN_BOLUMTIPISICILBORCEX(6,T.SICILKODU," + SqlVtIslem.SqlKolonEkle(pType.VadeTarihi.KentDateString()) + "),0) " +
                          @" KIRA
                        FROM T where sicilid>0 {0}";
                    }
                }
                // All of StrSql goes through String.Format, so any brace other than {0} would
                // throw a FormatException. List values get here only after SqlListeTemizle keeps
                // nothing but letters, digits and spaces.
                StrSql = String.Format(StrSql, UserWhere);
                
            }
            else
            {
                // With TumSicil set, every registrant with a mobile number is listed with zero
                // totals. Debt, category, vergi and due-date filters are ignored, and no category
                // columns are returned.
                StrSql = @"   SELECT ID SICILID,S.KODU SICILKODU,S.ADI ||' '||SOYADI  ADISOYADI,S.CEPTEL, 0 BORCTOPLAM,0 GECIKME,0 SONUCTOPLAM FROM BVKSICIL S
                    WHERE S.CEPTEL IS NOT NULL";
                if (pType.BslSicilKodu > 0)
                {
                    StrSql = StrSql + " AND KODU>=" + pType.BslSicilKodu.KentString();
                }

                if (pType.BtsSicilKodu > 0)
                {
                    StrSql = StrSql + " AND KODU<=" + pType.BtsSicilKodu.KentString();
                }

                if (pType.Gun > 0)
                {
                    StrSql = StrSql + " and FN_SMSGUNKONTROL(S.ID," + SqlVtIslem.SqlKolonEkle(pType.Gun) + ")=0";
                }

                if (pType.KisiSayisi > 0)
                {
                    StrSql = StrSql + " AND  ROWNUM<=" + SqlVtIslem.SqlKolonEkle(pType.KisiSayisi);
                }
            }
            // The result table is renamed LISTE so callers can find it by name in Data.
            DataTable veri = VtIslem.ExecuteReader(StrSql);
            veri.TableName = "LISTE";
            retVal.Data.Tables.Add(veri);
            return retVal;
        }

        /// <summary>
        /// Turns a comma-separated list into IN items. Each item is trimmed, blank items are
        /// dropped, outer single quotes are removed, and every character but letters, digits and
        /// spaces is discarded. An item stays unquoted only if it was not quoted and is all digits.
        /// For example, 1, 'A', 2x, '12' gives 1,'A','2x','12'.
        /// </summary>
        private static string SqlListeTemizle(string pListe)
        {
            var ogeler = pListe.Split(',')
                .Select(o => o.Trim())
                .Where(o => o.Length > 0)
                .Select(o =>
                {
                    string deger = new string(o.Trim('\'').Where(k => char.IsLetterOrDigit(k) || k == ' ').ToArray());
                    bool sayiMi = deger.Length > 0 && deger.All(k => k >= '0' && k <= '9');
                    return !o.StartsWith("'") && sayiMi ? deger : "'" + deger + "'";
                });
            return string.Join(",", ogeler);
        }

        /// <summary>
        /// Returns the tax item found by ParamType.VergiKalemi.Kodu. The SbtVergiKalemiType built
        /// here only holds that item and is not returned.
        /// </summary>
        public SbtVergiKalemiCL VergiKalemiOkuKey(SbtVergiKalemiType ParamType)
        {
            ServisIstekIslemCI.IstekKontrol(ParamType.ServisKontrol);
            var retVal = new SbtVergiKalemiType();
            retVal.VergiKalemi = new SbtVergiKalemiCI().OkuKey(ParamType.VergiKalemi.Kodu);
            return retVal.VergiKalemi;
        }

        /// <summary>
        /// Sends one message unless the day check for this registrant and Gun is nonzero. In that
        /// case it returns IslemSonuc false with code 1111201, and nothing is sent.
        /// </summary>
        public BvkSmsGonderimType SmsGonder(BvkSmsGonderimType pType)
        {
            var retVal = new BvkSmsGonderimType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            SmsIslemiSonucCL SmsSonuc = new SmsIslemiSonucCL();
            // The current time's tick count is the log operation number passed to SmsIslemleriCI.
            string LogIslemNo = DateTime.Now.Ticks.KentString();
            string SQLGun = "SELECT FN_SMSGUNKONTROL(S.ID, " + pType.Gun.ToString() + ") GUN FROM BVKSICIL S WHERE S.ID=" + pType.BvkSicilId.ToString();
            DataTable dtGun = VtIslem.ExecuteReader(SQLGun);
            // A row for BvkSicilId is expected here. If no registrant matches, Rows[0] throws.
            if (dtGun.Rows[0]["GUN"].KentDbLong() != 0)
            {
                retVal.IslemSonuc = false;
                retVal.HataMesajı = "Sms Gönderme önceden gönderilmiş";
                retVal.HataKodu = 1111201;
                return retVal;
            }
            SmsSonuc = new SmsIslemleriCI().SmsGonder(pType.MesajMetni, pType.Telefon, pType.BvkSicilId, LogIslemNo, pType.GonderimYeriId, pType.ServisKontrol);
            // The result fields are copied from the SMS outcome, so send errors come back in the
            // same fields as the day-check refusal.
            retVal.IslemSonuc = SmsSonuc.IslemSonuc;
            retVal.HataKodu = SmsSonuc.HataKodu;
            retVal.HataMesajı = SmsSonuc.HataMesaji;
            return retVal;
        }

        public BvkSmsGonderimType ParametreOku(BvkSmsGonderimType pType)
        {
            var retVal = new BvkSmsGonderimType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Reads the message parameter record by the code in pType.MesajParametreCL.
            retVal.MesajParametreCL = new TopluSmsMesajParametreCI().OkuKey(pType.MesajParametreCL.Kodu);
            return retVal;
        }

        public BvkSmsGonderimType ParametreKayit(BvkSmsGonderimType pType)
        {
            String LogIslemNo = DateTime.Now.Ticks.KentString();
            // The assignment stamps LogIslemNo on the incoming record, and that value is what
            // SetDegisenler receives. This happens before the request check.
            pType.MesajParametreCL.SetDegisenler(pType.MesajParametreCL.LogIslemNo = LogIslemNo);
            var retVal = new BvkSmsGonderimType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Kayit gets the stamped record together with the service control, and what it returns
            // becomes the response's MesajParametreCL.
            retVal.MesajParametreCL = new TopluSmsMesajParametreCI().Kayit(pType.MesajParametreCL, pType.ServisKontrol);
            return retVal;
        }
    }
}
