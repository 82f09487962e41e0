/*
 * Lists debt rows from the V_BVKBORC view for several cancellation screens, and saves a
 * cancellation as one header plus its detail rows. Every list method has the same shape. It checks
 * the request with ServisIstekIslemCI and builds an Oracle SELECT by string concatenation, with
 * fixed due-date and amount limits and optional lower and upper SICILKODU bounds. It then runs the
 * query and returns the table named BORCLISTESI inside GridListe of a new response object.
 * BeyanTipiListesi turns the caller's comma-separated declaration types into the IN list. Iptal
 * writes the header first, because each detail row needs the header's Id, and does both saves
 * inside one new transaction.
 */
using Microsoft.VisualBasic;
using System;
using System.Linq;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using Kent.Common;
using Microsoft.VisualBasic.CompilerServices;
using Tecil.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using System.Transactions;

namespace Tecil.WS.TecilServis
{
    public class Tecil6736SKMd11iptalSV : ITecil6736SKMd11iptalSV
    {
        /// <summary>
        /// Rebuilds a comma-separated list item by item: spaces and then single quotes around each
        /// item are trimmed, each item is passed through SqlKolonEkle, and the results are joined
        /// again with commas. For example "'A', B" splits into "'A'" and " B", these trim to A and
        /// B, and each comes back as SqlKolonEkle returns it. Null or empty input is returned
        /// unchanged.
        /// </summary>
        private static string BeyanTipiListesi(string beyanTipleri)
        {
            if (string.IsNullOrEmpty(beyanTipleri))
                return beyanTipleri;
            return string.Join(",", beyanTipleri.Split(',').Select(t => SqlVtIslem.SqlKolonEkle(t.Trim().Trim('\''))));
        }
        /// <summary>
        /// Lists debts due before 31.12.2011 with BORCTOPLAM at most 50, leaving out rows whose
        /// SBTVERGIKALEMIID is 100, 101 or 102. Results are limited to the requested declaration
        /// types and to accrual dates up to TahakkukTarihi.
        /// </summary>
        public Tecil6736SKMd11iptalType BorcListesiVergi(Tecil6736SKMd11iptalType pType)
        {
            Tecil6736SKMd11iptalType islemSV = new Tecil6736SKMd11iptalType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // SIRA numbers the rows by SICILKODU, and SEC is a constant 0 in every row; both
            // columns are produced by the query, not read from the view.
            string SqlKomut = @"
                    SELECT ROW_NUMBER() OVER (ORDER BY SICILKODU) SIRA,0 SEC,BVKTAHAKKUKDETAYID,BVKSICILID, SICILKODU,SICILADI||' '|| SICILSOYADI ISIM,
                  BOLUMTIPI,YILI,B.BEYANTIPI,VERGIADI,BORCTUTAR,BORCKDV, BORCTOPLAM FROM V_BVKBORC B
                  WHERE 
                  VADETARIHI <to_date('31.12.2011', 'DD/MM/YYYY') AND B.BORCTOPLAM<=50 AND b.SBTVERGIKALEMIID  NOT IN (100,101,102) 
                  AND B.BEYANTIPI IN (" + BeyanTipiListesi(pType.Beyantipiler) + @") 
                  AND B.TAHAKKUKTARIHI <=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDate(pType.TahakkukTarihi));
            // A bound of zero or less counts as absent, so leaving BslSicilKodu or BtsSicilKodu at
            // 0 drops that side of the SICILKODU range.
            if (pType.BslSicilKodu > 0L)
                SqlKomut = SqlKomut + " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(pType.BslSicilKodu));
            if (pType.BtsSicilKodu > 0L)
                SqlKomut = SqlKomut + " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(pType.BtsSicilKodu));
            // ORDER BY has to follow every optional WHERE condition, so it is appended only after
            // all filters are in place.
            SqlKomut += @" ORDER BY B.SICILKODU,B.YILI,B.BEYANTIPI";
            // The table is renamed BORCLISTESI before it is added, so GridListe holds the result
            // under that name.
            var dt = VtIslem.ExecuteReader(SqlKomut);
            dt.TableName = "BORCLISTESI";
            islemSV.GridListe.Tables.Add(dt);
            return islemSV;
        }
         /// <summary>
         /// Lists only rows whose SBTVERGIKALEMIID is 100, 101 or 102, with BORCTOPLAM at most 100.
         /// Unlike the other list methods, it has no due-date limit.
         /// </summary>
         public Tecil6736SKMd11iptalType BorcListesiUsulsuzluk(Tecil6736SKMd11iptalType pType)
        {
            Tecil6736SKMd11iptalType islemSV = new Tecil6736SKMd11iptalType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The correlated subquery sums the debts of all other tax items for the same
            // BVKBEYANID and YILI. NVL turns "no matching rows" into 0, so a row is kept only when
            // that sum is 0.
            string SqlKomut = @"
                    SELECT ROW_NUMBER() OVER (ORDER BY SICILKODU) SIRA,0 SEC,BVKTAHAKKUKDETAYID,BVKSICILID, SICILKODU,SICILADI||' '|| SICILSOYADI ISIM,
                  BOLUMTIPI,YILI,B.BEYANTIPI,VERGIADI,BORCTUTAR,BORCKDV, BORCTOPLAM FROM V_BVKBORC B
                  WHERE 
                  b.SBTVERGIKALEMIID IN (100,101,102) AND B.BORCTOPLAM<=100
                  AND NVL((SELECT SUM(BORCTOPLAM) BORCTOPLAM  FROM V_BVKBORC WHERE SBTVERGIKALEMIID NOT IN  (100,101,102) AND BVKBEYANID=B.BVKBEYANID AND  YILI=B.YILI),0)=0
                  AND B.BEYANTIPI IN (" + BeyanTipiListesi(pType.Beyantipiler) + @") 
                  AND B.TAHAKKUKTARIHI <=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDate(pType.TahakkukTarihi));
            if (pType.BslSicilKodu > 0L)
                SqlKomut = SqlKomut + " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(pType.BslSicilKodu));
            if (pType.BtsSicilKodu > 0L)
                SqlKomut = SqlKomut + " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(pType.BtsSicilKodu));
            SqlKomut += @" ORDER BY B.SICILKODU,B.YILI,B.BEYANTIPI";
            var dt = VtIslem.ExecuteReader(SqlKomut);
            dt.TableName = "BORCLISTESI";
            islemSV.GridListe.Tables.Add(dt);
            return islemSV;
        }
        /// <summary>
        /// Uses the same filters as BorcListesiVergi, except that the amount limit is 80 and no tax
        /// item is excluded.
        /// </summary>
        public Tecil6736SKMd11iptalType BorcListesiParaCeza(Tecil6736SKMd11iptalType pType)
        {
            Tecil6736SKMd11iptalType islemSV = new Tecil6736SKMd11iptalType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string SqlKomut = @"
                    SELECT ROW_NUMBER() OVER (ORDER BY SICILKODU) SIRA,0 SEC,BVKTAHAKKUKDETAYID,BVKSICILID, SICILKODU,SICILADI||' '|| SICILSOYADI ISIM,
                  BOLUMTIPI,YILI,B.BEYANTIPI,VERGIADI,BORCTUTAR,BORCKDV, BORCTOPLAM FROM V_BVKBORC B
                  WHERE 
                  VADETARIHI <to_date('31.12.2011', 'DD/MM/YYYY') AND B.BORCTOPLAM<=80 
                  AND B.BEYANTIPI IN (" + BeyanTipiListesi(pType.Beyantipiler) + @") 
                  AND B.TAHAKKUKTARIHI <=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDate(pType.TahakkukTarihi));
            if (pType.BslSicilKodu > 0L)
                SqlKomut = SqlKomut + " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(pType.BslSicilKodu));
            if (pType.BtsSicilKodu > 0L)
                SqlKomut = SqlKomut + " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(pType.BtsSicilKodu));
            SqlKomut += @" ORDER BY B.SICILKODU,B.YILI,B.BEYANTIPI";
            var dt = VtIslem.ExecuteReader(SqlKomut);
            dt.TableName = "BORCLISTESI";
            islemSV.GridListe.Tables.Add(dt);
            return islemSV;
        }
        /// <summary>
        /// Works like BorcListesiVergi, but includes due dates up to and including 31.12.2013 and
        /// uses an amount limit of 100.
        /// </summary>
        public Tecil6736SKMd11iptalType BorcListesiVergi7143(Tecil6736SKMd11iptalType pType)
        {
            Tecil6736SKMd11iptalType islemSV = new Tecil6736SKMd11iptalType();
             ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string SqlKomut = @"
                    SELECT ROW_NUMBER() OVER (ORDER BY SICILKODU) SIRA,0 SEC,BVKTAHAKKUKDETAYID,BVKSICILID, SICILKODU,SICILADI||' '|| SICILSOYADI ISIM,
                  BOLUMTIPI,YILI,B.BEYANTIPI,VERGIADI,BORCTUTAR,BORCKDV, BORCTOPLAM FROM V_BVKBORC B
                  WHERE 
                  VADETARIHI <=to_date('31.12.2013', 'DD/MM/YYYY') AND B.BORCTOPLAM<=100 AND b.SBTVERGIKALEMIID  NOT IN (100,101,102) 
                  AND B.BEYANTIPI IN (" + BeyanTipiListesi(pType.Beyantipiler) + @") 
                  AND B.TAHAKKUKTARIHI <=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDate(pType.TahakkukTarihi));
            if (pType.BslSicilKodu > 0L)
                SqlKomut = SqlKomut + " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(pType.BslSicilKodu));
            if (pType.BtsSicilKodu > 0L)
                SqlKomut = SqlKomut + " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(pType.BtsSicilKodu));
            SqlKomut += @" ORDER BY B.SICILKODU,B.YILI,B.BEYANTIPI";
            var dt = VtIslem.ExecuteReader(SqlKomut);
            dt.TableName = "BORCLISTESI";
            islemSV.GridListe.Tables.Add(dt);
            return islemSV;
        }
        /// <summary>
        /// Returns group totals rather than single debt rows. Debts due on or before 31.12.2020 for
        /// one BOLUMTIPI are grouped, and only groups whose sum is below 250 are kept. The grouping
        /// columns depend on whether Bolumtipiler is 5, and they match the filters
        /// BorcListesiVergi7440Detay uses to fetch a group's rows. Beyantipiler is not read here.
        /// </summary>
        public Tecil6736SKMd11iptalType BorcListesiVergi7440(Tecil6736SKMd11iptalType pType)
        {
            Tecil6736SKMd11iptalType islemSV = new Tecil6736SKMd11iptalType();
            
             ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
             string SqlKomut = "";
             // The two conditions are exact complements, so exactly one query is built and
             // SqlKomut never stays empty.
             if (pType.Bolumtipiler != 5)
             {
                 // Produces one row per SICILKODU, YILI, TAKSITNO and BEYANTIPI; SIRA follows the
                 // final ORDER BY except that it ignores TAKSITNO.
                 SqlKomut = @"SELECT  ROW_NUMBER() OVER (ORDER BY B.SICILKODU,B.YILI,B.BEYANTIPI) SIRA,0 SEC,SICILKODU,SICILADI||' '|| SICILSOYADI ISIM,
                  YILI,B.TAKSITNO,B.BEYANTIPI,FN_BVKBEYANTIPIADI(B.BEYANTIPI) BEYANTIPIADI,SUM(BORCTOPLAM) BORCTOPLAM FROM V_BVKBORC B
                  WHERE 
                  VADETARIHI <=TO_DATE('31.12.2020', 'DD/MM/YYYY')  AND B.SBTVERGIKALEMIID  NOT IN (100,101,102)  AND B.BOLUMTIPI = " + pType.Bolumtipiler.ToString() + @" 
                  AND B.TAHAKKUKTARIHI <=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDate(pType.TahakkukTarihi));
                 if (pType.BslSicilKodu > 0L)
                     SqlKomut = SqlKomut + " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(pType.BslSicilKodu));
                 if (pType.BtsSicilKodu > 0L)
                     SqlKomut = SqlKomut + " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(pType.BtsSicilKodu));
                // HAVING applies the 250 limit to the group total, not to single rows. For
                // example, debts of 120 and 140 in the same installment add up to 260, so that
                // group is dropped.
                SqlKomut += @"  GROUP BY SICILKODU,SICILADI, SICILSOYADI,YILI,B.TAKSITNO,BEYANTIPI
                  HAVING SUM(BORCTOPLAM)<250
                  ORDER BY B.SICILKODU,B.YILI,TAKSITNO,B.BEYANTIPI";
             }
             if (pType.Bolumtipiler == 5)
             {
                 // For BOLUMTIPI 5, the inner query derives the due month AY as a two-digit string
                 // and excludes a fixed set of VERGIKODU values. The outer query then groups by
                 // month and tax code instead of by installment.
                 SqlKomut = @"SELECT ROW_NUMBER() OVER (ORDER BY B.SICILKODU,B.YILI,B.BEYANTIPI) SIRA,0 SEC,SICILKODU,ISIM,YILI,B.AY,BEYANTIPI,B.VERGIKODU,B.VERGIADI,SUM(BORCTOPLAM) BORCTOPLAM FROM (
                        SELECT  SICILKODU,SICILADI||' '|| SICILSOYADI ISIM,
                  YILI,TO_CHAR(B.VADETARIHI, 'MM')AY, B.BEYANTIPI,FN_BVKBEYANTIPIADI(B.BEYANTIPI) BEYANTIPIADI,B.VERGIKODU,B.VERGIADI,(BORCTOPLAM) BORCTOPLAM FROM V_BVKBORC B
                  WHERE VADETARIHI <=TO_DATE('31.12.2020', 'DD/MM/YYYY')  AND B.VERGIKODU NOT  IN (1,50,100,101,102,89,293,611) AND B.BOLUMTIPI = " + pType.Bolumtipiler.ToString() + @" 
                  AND B.TAHAKKUKTARIHI <=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDate(pType.TahakkukTarihi));
                 if (pType.BslSicilKodu > 0L)
                     SqlKomut = SqlKomut + " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(pType.BslSicilKodu));
                 if (pType.BtsSicilKodu > 0L)
                     SqlKomut = SqlKomut + " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(pType.BtsSicilKodu));
                 // The sicil bounds were appended inside the inner query, so this closing
                 // parenthesis and alias have to come after them.
                 SqlKomut += @" ) B   GROUP BY SICILKODU,ISIM,YILI,B.AY,BEYANTIPI,B.VERGIKODU,B.VERGIADI
                  HAVING SUM(BORCTOPLAM)<250
                  ORDER BY B.SICILKODU,B.YILI,AY,B.BEYANTIPI,B.VERGIKODU  ";
             }
            var dt = VtIslem.ExecuteReader(SqlKomut);
            dt.TableName = "BORCLISTESI";
            islemSV.GridListe.Tables.Add(dt);
            return islemSV;
        }
        /// <summary>
        /// Returns the individual debt rows behind one BorcListesiVergi7440 group. The caller must
        /// fill Yili, the declaration type and BslSicilKodu, plus Taksitno, or Vergikodu and Ay
        /// when Bolumtipiler is 5. Here BslSicilKodu is an exact match rather than a lower bound,
        /// and it is applied even when it is zero.
        /// </summary>
        public Tecil6736SKMd11iptalType BorcListesiVergi7440Detay(Tecil6736SKMd11iptalType pType)
        {
            Tecil6736SKMd11iptalType islemSV = new Tecil6736SKMd11iptalType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string SqlKomut = "";
             if (pType.Bolumtipiler != 5)
             {
                 // BEYANTIPI is compared with =, so Beyantipiler is expected to hold a single
                 // declaration type in this method.
                 SqlKomut = @"SELECT  SICILKODU,SICILADI, SICILSOYADI ,BVKTAHAKKUKDETAYID,BVKSICILID,
                  YILI,B.TAKSITNO,B.BEYANTIPI,VERGIADI,BORCTUTAR,BORCKDV, BORCTOPLAM FROM V_BVKBORC B
                  WHERE 
                  VADETARIHI <=TO_DATE('31.12.2020', 'DD/MM/YYYY')  AND B.SBTVERGIKALEMIID  NOT IN (100,101,102) 
                  AND B.BEYANTIPI = " + BeyanTipiListesi(pType.Beyantipiler) + @"
                  AND B.YILI =" + pType.Yili.ToString() + @" 
                  AND B.TAKSITNO =" + pType.Taksitno.ToString() + @" 
                  AND B.TAHAKKUKTARIHI <=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDate(pType.TahakkukTarihi)) + @"
                   AND B.SICILKODU=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(pType.BslSicilKodu));
                 SqlKomut += @"  ORDER BY B.SICILKODU,B.YILI,B.BEYANTIPI";
             }
             if (pType.Bolumtipiler == 5)
             {
                 // Ay is compared as text against TO_CHAR(VADETARIHI, 'MM'), so it must be in
                 // two-digit form, such as 03 rather than 3, as the list query returns it.
                 SqlKomut = @"SELECT  SICILKODU,SICILADI, SICILSOYADI ,BVKTAHAKKUKDETAYID,BVKSICILID,
                  YILI,B.TAKSITNO,B.BEYANTIPI,B.VERGIKODU,VERGIADI,BORCTUTAR,BORCKDV, BORCTOPLAM FROM V_BVKBORC B
                  WHERE 
                  VADETARIHI <=TO_DATE('31.12.2020', 'DD/MM/YYYY')  AND B.SBTVERGIKALEMIID  NOT IN (100,101,102) 
                  AND B.BEYANTIPI = " + BeyanTipiListesi(pType.Beyantipiler) + @"
                  AND B.YILI =" + pType.Yili.ToString() + @" 
                  AND B.VERGIKODU =" + pType.Vergikodu.ToString() + @" 
                  AND TO_CHAR(B.VADETARIHI, 'MM') =" + SqlVtIslem.SqlKolonEkle(pType.Ay) + @" 
                  AND B.TAHAKKUKTARIHI <=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDate(pType.TahakkukTarihi)) + @"
                   AND B.SICILKODU=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(pType.BslSicilKodu));
                 SqlKomut += @"  ORDER BY B.SICILKODU,B.YILI,B.BEYANTIPI";
             }
            var dt = VtIslem.ExecuteReader(SqlKomut);
            dt.TableName = "BORCLISTESI";
            islemSV.GridListe.Tables.Add(dt);
            return islemSV;
        }
        /// <summary>
        /// Records a cancellation: first a header numbered within the year, then the detail rows
        /// linked to it, in one transaction that commits only if both saves succeed. If a save
        /// fails, the method returns with IslemSonuc set to true and the returned explanation in
        /// IslemSonucAciklama. On success, the fresh response is returned without either field
        /// being set.
        /// </summary>
        public Tecil6736SKMd11iptalType Iptal(Tecil6736SKMd11iptalType pType)
        {
            Tecil6736SKMd11iptalType islemSV = new Tecil6736SKMd11iptalType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The tick count of the current time serves as the log number, and the same value is
            // written to the header and to every detail row.
            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // RequiresNew opens a transaction separate from any ambient one. Each early return
            // leaves the scope without calling Complete, so disposing the scope rolls back
            // everything written in it, including a header saved before a failing detail save.
            using (var _with2 = new TransactionScope(TransactionScopeOption.RequiresNew))
            {
                // The year comes from the request's SistemTarih, not from the server clock, and it
                // drives both the numbering and the stored rows.
                int yili = ObjeDonustur.KentDateYil(pType.ServisKontrol.SistemTarih);
                // The next number is the last one recorded for that year plus 1, so a last number
                // of 41 gives 42. It is read inside the transaction, before the header is written.
                long islemNo = new BvkTahakkukIptalCI().TahakkukIptalSonIslemNo(yili) + 1L;
                var bvkTahakkukIptalBaslikKYT = new BvkTahakkukIptalBaslikCL();
                string sonucAciklama;
                int _i;
                // Each assignment goes through a local variable and is followed by SetDegisenler
                // with the same value; every field set in this method follows that pattern.
                pType.IptalBaslik.Yili = _i = yili;
                pType.IptalBaslik.SetDegisenler(_i);
                long _l;
                pType.IptalBaslik.IslemNo = _l = islemNo;
                pType.IptalBaslik.SetDegisenler(_l);
                pType.IptalBaslik.LogIslemNo = sonucAciklama = logIslemNo;
                pType.IptalBaslik.SetDegisenler(sonucAciklama);
                pType.IptalBaslik.DuzenleyenKullaniciId = _l = pType.ServisKontrol.KullaniciId;
                pType.IptalBaslik.SetDegisenler(_l);
                pType.IptalBaslik.OnayKullaniciId = _l = pType.ServisKontrol.KullaniciId;
                pType.IptalBaslik.SetDegisenler(_l);
                // İptalbaşlık Kaydet
                bvkTahakkukIptalBaslikKYT = new BvkTahakkukIptalBaslikCL();
                // The header must be saved before the details, because its Id becomes
                // TahakkukIptalBaslikId on each detail row.
                bvkTahakkukIptalBaslikKYT = new BvkTahakkukIptalCI().TahakkukIptalBaslikKayit(pType.IptalBaslik, pType.ServisKontrol);
                if (!bvkTahakkukIptalBaslikKYT.KayitEdildimi)
                {
                    islemSV.IslemSonuc = true;
                    islemSV.IslemSonucAciklama = bvkTahakkukIptalBaslikKYT.SonucAciklama;
                    return islemSV;
                }
                // Every detail row gets the same year, header Id and log number, overwriting
                // whatever the caller sent.
                foreach (BvkTahakkukIptalDetayCL oPrm in pType.IptalDetayListe)
                {
                    oPrm.Yili = _i = yili;
                    oPrm.SetDegisenler(_i);
                    oPrm.TahakkukIptalBaslikId = _l = bvkTahakkukIptalBaslikKYT.Id;
                    oPrm.SetDegisenler(_l);
                    oPrm.LogIslemNo = sonucAciklama = logIslemNo;
                    oPrm.SetDegisenler(sonucAciklama);
                }
                //İptal Detay Kaydet
                sonucAciklama = "";
                // An empty detail list skips the detail save, and the transaction still completes
                // with only the header stored.
                if (pType.IptalDetayListe.Count > 0)
                {
                    sonucAciklama = new BvkTahakkukIptalCI().TahakkukIptalDetayKayit(yili, bvkTahakkukIptalBaslikKYT.Id, pType.IptalDetayListe, pType.ServisKontrol);
                    // A non-empty string from TahakkukIptalDetayKayit signals a failure; an empty
                    // string means all details were saved.
                    if (sonucAciklama.Length > 0)
                    {
                        islemSV.IslemSonuc = true;
                        islemSV.IslemSonucAciklama = sonucAciklama;
                        return islemSV;
                    }
                }
                // Complete is reached only after both saves; the commit itself happens when the
                // using block disposes the scope.
                _with2.Complete();
            }
            return islemSV;
        }
    }
}
