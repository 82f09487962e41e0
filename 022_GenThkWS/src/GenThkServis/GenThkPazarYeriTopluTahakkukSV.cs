/*
 * Serves a web screen that creates and cancels market-place accruals in bulk. The screen loads
 * lookups, lists the stalls of a market definition that have no fiche yet for a year and period,
 * saves a fiche header, then saves one row at a time as a declaration, its accrual and a fiche
 * detail, and later reads the fiche back or reverses a row. Each public method first passes the
 * request's ServisKontrol to IstekKontrol, builds a new response object and returns results as
 * properties or as named DataTables in Data. The class keeps no state between calls, and every
 * link between records travels through the ids stored on the fiche detail.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Kent.Common;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using BelmeRo.Lib.CLib;
using GenThk.Lib.CInterface;
using GenThk.Lib.CLib;
using GenThk.WS.CIslem;
using BireyKurum.WS.CIslem;
using System.Transactions;
using BireyKurum.Lib.CLib;
using Numarataj.WS.CIslem;
using Numarataj.Lib.CLib;
//özet: GenThk pazaryeriTopluTahakkuk WEB SERVİS sınıfı
//tarih:04.06.2015
namespace GenThk.WS.GenThkServis
{
    /// <summary>
    /// Has no fields, so each call works only from its request object and the database.
    /// </summary>
    public class GenThkPazarYeriTopluTahakkukSV : IGenThkPazarYeriTopluTahakkukSV
    {

        #region "TOPLU TAHAKKUK"
        /// <summary>
        /// Returns two unfiltered lookup tables: BOLGELER, all regions ordered by ID, and
        /// PAZARYERIBASLIK, all market definitions ordered by name. The request is used only for
        /// the service check.
        /// </summary>
        public PazarYeriTopluTahakkukType TopluTahakkukSabitYukleme(PazarYeriTopluTahakkukType pType)
        {
            PazarYeriTopluTahakkukType pTypeGeriDon = new PazarYeriTopluTahakkukType();
            // Runs before any database work, as in every public method of this class.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // 4 bölge getir
            string strSQL = "SELECT ID,ADI FROM SBTBOLGE ORDER BY ID";
            DataTable dtBolgeler = VtIslem.ExecuteReader(strSQL);
            // The client finds each returned table by this name, so renaming it changes the
            // contract.
            dtBolgeler.TableName = "BOLGELER";
            pTypeGeriDon.Data.Tables.Add(dtBolgeler);

            //pazaryeri tipleri getirilir
            strSQL = "SELECT ID,ADI FROM GENTHKPAZARYERITANBASLIK ORDER BY ADI";
            DataTable dtPazarYeriBaslik = new DataTable();
            dtPazarYeriBaslik = VtIslem.ExecuteReader(strSQL);
            dtPazarYeriBaslik.TableName = "PAZARYERIBASLIK";
            pTypeGeriDon.Data.Tables.Add(dtPazarYeriBaslik);
            return pTypeGeriDon;
        }

        /// <summary>
        /// Returns the same PAZARYERIBASLIK table as TopluTahakkukSabitYukleme, but only the market
        /// definitions whose TAHAKKUKSEKLI equals the requested accrual mode.
        /// </summary>
        public PazarYeriTopluTahakkukType PazarYeriDoldur(PazarYeriTopluTahakkukType pType)
        {
            PazarYeriTopluTahakkukType pTypeGeriDon = new PazarYeriTopluTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string strSQL = "";

            //pazaryeri tipleri çekilir

            strSQL = "SELECT ID,ADI FROM GENTHKPAZARYERITANBASLIK WHERE TAHAKKUKSEKLI=" + pType.PazarYeriTanitimBaslik.TahakkukSekli.SqlKolonEkle() + " ORDER BY ADI";
            DataTable dtPazarYeriBaslik = VtIslem.ExecuteReader(strSQL);
            dtPazarYeriBaslik.TableName = "PAZARYERIBASLIK";
            pTypeGeriDon.Data.Tables.Add(dtPazarYeriBaslik);

            return pTypeGeriDon;
        }

        /// <summary>
        /// Reads the highest fiche number. NVL makes an empty fiche table give 0 instead of NULL.
        /// For example, fiches numbered 1 to 17 give 17.
        /// </summary>
        public PazarYeriTopluTahakkukType SonKayitOku(PazarYeriTopluTahakkukType pType)
        {
            PazarYeriTopluTahakkukType pTypeGeriDon = new PazarYeriTopluTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sql = "";
            sql = "SELECT NVL(MAX(FISNO),0) FROM GENTHKPAZARYERIFISBASLIK";
            pTypeGeriDon.MaxFisNo = VtIslem.ExecuteScalar(sql).KentLong();
            return pTypeGeriDon;
        }

        /// <summary>
        /// Reads one tax item by the requested id and returns it in VergiKalemi.
        /// </summary>
        public PazarYeriTopluTahakkukType VergiOkuId(PazarYeriTopluTahakkukType pType)//vergi kalemi okuma
        {
            PazarYeriTopluTahakkukType pTypeGeriDon = new PazarYeriTopluTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            pTypeGeriDon.VergiKalemi = new SbtVergiKalemiCI().OkuId(pType.VergiKalemi.Id);
            return pTypeGeriDon;
        }

        /// <summary>
        /// Lists the stalls of one market definition that do not yet appear on any fiche of the
        /// same year, period and definition. The subquery DD collects the group and area codes
        /// already on such fiches, and the LEFT JOIN with DD.BVKSICILID IS NULL keeps only the
        /// unmatched stalls. For example, if stalls A-1 and A-2 exist and A-1 is on a fiche for
        /// that year and period, only A-2 is returned. The constant columns give the same column
        /// names, in the same order, as the DETAY table from KayitOku.
        /// </summary>
        public PazarYeriTopluTahakkukType TahakkukPazarYeriListele(PazarYeriTopluTahakkukType pType)//pazaryeri listeleme
        {
            PazarYeriTopluTahakkukType pTypeGeriDon = new PazarYeriTopluTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sql = "";
            sql = @"SELECT D.GRUPKODU,D.ALANKODU,D.ALANM2,S.KODU,S.ADI,S.SOYADI,D.BVKSICILID,0 AS BVKBEYANID,0 AS BVKTAHAKKUKDETAYID,0 AS BVKTAHAKKUKBASLIKID,
                        0 AS SEC,to_date('','dd/mm/yyyy') AS TAHAKKUKTARIHI,to_date('','dd/mm/yyyy') AS VADETARIHI,0 AS TUTAR,D.ID AS DETAYID

                        FROM GENTHKPAZARYERITANDETAY D
                        LEFT JOIN BVKSICIL S ON S.ID=D.BVKSICILID
                        LEFT JOIN (SELECT GRUPKODU,ALANKODU,BVKSICILID    FROM GENTHKPAZARYERIFISDETAY D
                        INNER JOIN GENTHKPAZARYERIFISBASLIK B ON D.GENTHKPAZARYERIFISBASLIKID=B.ID
                        WHERE  YIL=" + pType.GenThkPazarYeriFisBaslikCL.Yil + @" 
                        AND DONEM=" + pType.GenThkPazarYeriFisBaslikCL.Donem + @"
                        AND B.GENTHKPAZARYERITANBASLIKID=" + pType.PazarYeriTanitimBaslik.Id + @") DD ON D.GRUPKODU=DD.GRUPKODU AND D.ALANKODU=DD.ALANKODU
                        WHERE DD.BVKSICILID IS NULL AND D.GENTHKPAZARYERITANBASLIKID =  " + pType.PazarYeriTanitimBaslik.Id.SqlKolonEkle();

            // The exclusion and inclusion lists can be combined, and both filter on the definition
            // detail ID. IdListesiTemizle keeps only the numeric entries. A list with no numbers
            // becomes "0", so IN (0) matches only a row with ID 0, and NOT IN (0) removes only
            // such a row.
            if (pType.InNotDetayIdler.Length > 0)
            {
                sql += " AND D.ID NOT IN (" + IdListesiTemizle(pType.InNotDetayIdler) + ")";
            }
            if (pType.InDetayIdler.Length > 0)
            {
                sql += " AND D.ID IN (" + IdListesiTemizle(pType.InDetayIdler) + ")";
            }
            // The ORDER BY is appended after every optional filter, because each filter adds an
            // AND to the WHERE clause.
            sql += @"

                        ORDER BY GRUPKODU,ALANKODU";
            DataTable dtBolgeler = VtIslem.ExecuteReader(sql);
            dtBolgeler.TableName = "LISTE";
            pTypeGeriDon.Data.Tables.Add(dtBolgeler);
            return pTypeGeriDon;
        }

        /// <summary>
        /// Stamps the header with a log number taken from the current tick count, then saves it
        /// through GenThkPazarYeriFisBaslikCI.Kayit and returns the saved header. The assignment
        /// inside the SetDegisenler argument runs first, and its value is the one passed.
        /// </summary>
        public PazarYeriTopluTahakkukType KayitBaslik(PazarYeriTopluTahakkukType pType)
        {
            PazarYeriTopluTahakkukType pTypeGeriDon = new PazarYeriTopluTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string logIslemNo = DateTime.Now.Ticks.KentString();
            pType.GenThkPazarYeriFisBaslikCL.SetDegisenler(pType.GenThkPazarYeriFisBaslikCL.LogIslemNo = logIslemNo);
            pTypeGeriDon.GenThkPazarYeriFisBaslikCL = new GenThkPazarYeriFisBaslikCI().Kayit(pType.GenThkPazarYeriFisBaslikCL, pType.ServisKontrol);
            return pTypeGeriDon;
        }
        /// <summary>
        /// Uses the same log-number stamping as KayitBaslik, but passes the header to
        /// GenThkPazarYeriFisBaslikCI.Iptal instead of Kayit.
        /// </summary>
        public PazarYeriTopluTahakkukType KayitIptalBaslik(PazarYeriTopluTahakkukType pType)
        {
            PazarYeriTopluTahakkukType pTypeGeriDon = new PazarYeriTopluTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string logIslemNo = DateTime.Now.Ticks.KentString();
            pType.GenThkPazarYeriFisBaslikCL.SetDegisenler(pType.GenThkPazarYeriFisBaslikCL.LogIslemNo = logIslemNo);
            pTypeGeriDon.GenThkPazarYeriFisBaslikCL = new GenThkPazarYeriFisBaslikCI().Iptal(pType.GenThkPazarYeriFisBaslikCL, pType.ServisKontrol);
            return pTypeGeriDon;
        }
        /// <summary>
        /// Saves one stall row. It checks the region, the registry, the declaration date, the
        /// acceptance date and, when accrual details are to be saved, the accrual date. Any failed
        /// check returns at once with IslemSonuc set to true and a message, before anything is
        /// written. Then, inside one transaction, it saves the declaration, optionally its accrual,
        /// and finally the fiche detail linked to both.
        /// </summary>
        public PazarYeriTopluTahakkukType KayitDetay(PazarYeriTopluTahakkukType pType)
        {
            PazarYeriTopluTahakkukType pTypeGeriDon = new PazarYeriTopluTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // One log number is shared by the declaration, every accrual detail and the fiche
            // detail written in this call, so they can be traced together.
            string logIslemNo = DateTime.Now.Ticks.KentString();
            SbtBolgeCL pSbtBolge = new SbtBolgeCI().OkuId(pType.Beyan.BolgeId);
            if (!pSbtBolge.KayitVarmi)
            {
                pTypeGeriDon.IslemSonuc = true;
                pTypeGeriDon.IslemSonucAciklama = "Bölge tanımlı değil(PazarYeriTopluTahakkukSV.Svc_KayitDetay)";
                return pTypeGeriDon;
            }
            if (new BireyKurum.WS.CIslem.BvkSicilCI().OkuIdVarmi(pType.Beyan.SicilId) == false)
            {
                pTypeGeriDon.IslemSonuc = true;
                pTypeGeriDon.IslemSonucAciklama = "Sicil tanımlı değil(PazarYeriTopluTahakkukSV.Svc_KayitDetay)";
                return pTypeGeriDon;
            }
            if (!pType.Beyan.BeyanTarihi.KentIsDate())
            {
                pTypeGeriDon.IslemSonuc = true;
                pTypeGeriDon.IslemSonucAciklama = "Beyan tarihi boş geçilemez(PazarYeriTopluTahakkukSV.Svc_KayitDetay)";
                return pTypeGeriDon;
            }

            if (!pType.Beyan.KabulTarihi.KentIsDate())
            {
                pTypeGeriDon.IslemSonuc = true;
                pTypeGeriDon.IslemSonucAciklama = "Beyan kabul tarihi boş geçilemez(PazarYeriTopluTahakkukSV.Svc_KayitDetay)";
                return pTypeGeriDon;
            }
            // The accrual date is required only when TahakkukDetayKayitEdilsinmi is true. With the
            // flag false, a missing date passes.
            if (!pType.TahakkukTarihi.KentIsDate() && pType.TahakkukDetayKayitEdilsinmi == true)
            {
                pTypeGeriDon.IslemSonuc = true;
                pTypeGeriDon.IslemSonucAciklama = "Tahakkuk tarihi oluşturulmamış(PazarYeriTopluTahakkukSV.Svc_KayitDetay)";
                return pTypeGeriDon;
            }
            // HedefId must be set before the sequence lookup below, which reads it. The
            // declaration's target is the registry itself.
            pType.Beyan.HedefId = pType.Beyan.SicilId;
            pType.Beyan.DetayKod = 0;
            // A new declaration with no sequence number gets the last sequence for its region,
            // form and target plus one. This is read outside the transaction.
            if (pType.Beyan.Id == 0 && pType.Beyan.BeyanSira == 0)
            {
                pType.Beyan.BeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pType.Beyan.BolgeId, pType.Beyan.BeyanSekli, pType.Beyan.HedefId, pTypeGeriDon.Beyan.DetayKod, pType.Beyan.BeyanTipi) + 1;
            }
            // Writes that take part in this ambient transaction are committed only if Complete is
            // reached. Each early return inside disposes the scope without Complete, so they roll
            // back.
            using (TransactionScope scope = new TransactionScope())
            {
                pType.Beyan.LogIslemNo = logIslemNo;
                pTypeGeriDon.Beyan = new BvkBeyanCI().Kayit(pType.Beyan, pType.ServisKontrol);
                // When the declaration is not saved, its own SonucAciklama becomes the response
                // message and nothing later in this call is written.
                if (!pTypeGeriDon.Beyan.KayitEdildimi)
                {
                    pTypeGeriDon.IslemSonuc = true;
                    pTypeGeriDon.IslemSonucAciklama = pTypeGeriDon.Beyan.SonucAciklama;
                    scope.Dispose();
                    return pTypeGeriDon;
                }
                // The accrual is written only when the flag is set, the declaration received a
                // positive id and at least one detail row was sent. Otherwise the declaration and
                // fiche detail are saved without a new accrual.
                if (pType.TahakkukDetayKayitEdilsinmi && pTypeGeriDon.Beyan.Id > 0 && pType.TahakkukDetayList.Count > 0)
                {
                    string hata = "";
                    foreach (BvkTahakkukDetayCL pTmp in pType.TahakkukDetayList)
                    {
                        pTmp.SetDegisenler(pTmp.LogIslemNo = logIslemNo);
                    }
                    // TahakkukKayit reports failure as text. Any non-empty result is treated as an
                    // error and rolls back the declaration as well.
                    hata = new BvkTahakkukCI().TahakkukKayit(pType.ModulKodu, pTypeGeriDon.Beyan.Id, pType.TahakkukTarihi, pType.TahakkukDetayList, pType.ServisKontrol);
                    if (hata.Length > 0)
                    {
                        pTypeGeriDon.IslemSonuc = true;
                        pTypeGeriDon.IslemSonucAciklama = hata;
                        scope.Dispose();
                        return pTypeGeriDon;
                    }
                }

                //fis detay kayit ediliyor
                pType.GenThkPazarYeriFisDetayCL.SetDegisenler(pType.GenThkPazarYeriFisDetayCL.BvkBeyanId = pTypeGeriDon.Beyan.Id);
                // Looks up the accrual detail and header ids created for this declaration in
                // V_BVKTAHAKKUKDETAY. Storing them with the declaration id on the fiche detail is
                // what lets KayitOku join on BVKTAHAKKUKDETAYID and TahakkukIptal find records by
                // BVKBEYANID.
                string sql = "SELECT BVKTAHAKKUKDETAYID FROM V_BVKTAHAKKUKDETAY WHERE BVKBEYANID=" + pTypeGeriDon.Beyan.Id.SqlKolonEkle();
                long bvkTahakkukDetayId = VtIslem.ExecuteScalar(sql).KentLong();

                pType.GenThkPazarYeriFisDetayCL.SetDegisenler(pType.GenThkPazarYeriFisDetayCL.BvkTahakkukDetayId = bvkTahakkukDetayId);

                sql = "SELECT BVKTAHAKKUKBASLIKID FROM V_BVKTAHAKKUKDETAY WHERE BVKBEYANID=" + pTypeGeriDon.Beyan.Id.SqlKolonEkle();
                long bvkTahakkukBaslikId = VtIslem.ExecuteScalar(sql).KentLong();

                pType.GenThkPazarYeriFisDetayCL.SetDegisenler(pType.GenThkPazarYeriFisDetayCL.BvkTahakkukBaslikId = bvkTahakkukBaslikId);


                pType.GenThkPazarYeriFisDetayCL.SetDegisenler(pType.GenThkPazarYeriFisDetayCL.LogIslemNo = logIslemNo);
                pTypeGeriDon.GenThkPazarYeriFisDetayCL = new GenThkPazarYeriFisDetayCI().Kayit(pType.GenThkPazarYeriFisDetayCL, pType.ServisKontrol);
                // The commit happens when the using block disposes the scope after this call.
                scope.Complete();
            }
            return pTypeGeriDon;
        }
        /// <summary>
        /// Reads a fiche header by FisNo, then its detail rows in the same column layout as
        /// TahakkukPazarYeriListele. DETAYID is found again through a correlated subquery on the
        /// definition id, group code and area code.
        /// </summary>
        public PazarYeriTopluTahakkukType KayitOku(PazarYeriTopluTahakkukType pType)
        {
            PazarYeriTopluTahakkukType pTypeGeriDon = new PazarYeriTopluTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            pTypeGeriDon.GenThkPazarYeriFisBaslikCL = new GenThkPazarYeriFisBaslikCI().OkuKey(pType.GenThkPazarYeriFisBaslikCL.FisNo);
            // Only rows whose accrual total minus cancelled total is above zero are shown. For
            // example, TOPLAM 100 with IPTALTOPLAM 100 gives 0 and is hidden, while 100 with 40
            // gives 60 and is shown. Because this filter uses TD columns, a fiche detail with no
            // matching view row is dropped as well, even though TD is LEFT JOINed.
            string sql = @"SELECT D.GRUPKODU,D.ALANKODU,D.ALANM2,D.SICILKODU AS KODU,D.ADI,D.SOYADI,D.BVKSICILID,D.BVKBEYANID,D.BVKTAHAKKUKDETAYID,D.BVKTAHAKKUKBASLIKID,
                            0 AS SEC,D.TAHAKKUKTARIHI,D.VADETARIHI,D.TUTAR,  
                            (SELECT ID FROM GENTHKPAZARYERITANDETAY WHERE GENTHKPAZARYERITANBASLIKID=B.GENTHKPAZARYERITANBASLIKID AND GRUPKODU=D.GRUPKODU AND ALANKODU=D.ALANKODU)  AS DETAYID 
                            FROM GENTHKPAZARYERIFISDETAY D
                            LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID
                            LEFT JOIN GENTHKPAZARYERIFISBASLIK B ON D.GENTHKPAZARYERIFISBASLIKID=B.ID


                            WHERE TD.TOPLAM-TD.IPTALTOPLAM>0 
                            AND D.GENTHKPAZARYERIFISBASLIKID=" + pTypeGeriDon.GenThkPazarYeriFisBaslikCL.Id.SqlKolonEkle();
            sql += @"

                        ORDER BY GRUPKODU,ALANKODU";
            DataTable dtBolgeler = new DataTable();
            dtBolgeler = VtIslem.ExecuteReader(sql);
            dtBolgeler.TableName = "DETAY";
            pTypeGeriDon.Data.Tables.Add(dtBolgeler);

            // Also returns the highest fiche number, as SonKayitOku does, so one call delivers the
            // header, its rows and the current maximum.
            sql = "SELECT NVL(MAX(FISNO),0) FROM GENTHKPAZARYERIFISBASLIK";
            pTypeGeriDon.MaxFisNo = VtIslem.ExecuteScalar(sql).KentLong();
            return pTypeGeriDon;
        }
        /// <summary>
        /// Passes param and the current FisNo to GenThkPazarYeriFisBaslikCI.KayitKonumlan, which
        /// decides what param means.
        /// </summary>
        public PazarYeriTopluTahakkukType KayitKonumlan(string param, PazarYeriTopluTahakkukType pType)//butonlar için..
        {
            PazarYeriTopluTahakkukType pTypeGeriDon = new PazarYeriTopluTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            pTypeGeriDon.GenThkPazarYeriFisBaslikCL = new GenThkPazarYeriFisBaslikCI().KayitKonumlan(param, pType.GenThkPazarYeriFisBaslikCL.FisNo);
            return pTypeGeriDon;
        }

        /// <summary>
        /// Counts fiche headers that match the given year, period and market definition. Each
        /// criterion is applied only when it is above 0, so a zero widens the count. For example, a
        /// year with Donem 0 counts every period of that year for that definition. The id&gt;0 base
        /// condition lets each filter start with AND.
        /// </summary>
        public PazarYeriTopluTahakkukType UniqueIndexKontrol(PazarYeriTopluTahakkukType pType)
        {
            PazarYeriTopluTahakkukType pTypeGeriDon = new PazarYeriTopluTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sql = "";
            sql = @"SELECT count(*) FROM GENTHKPAZARYERIFISBASLIK where id>0";
            if (pType.GenThkPazarYeriFisBaslikCL.Yil > 0)
            {
                sql += " AND YIL=" + pType.GenThkPazarYeriFisBaslikCL.Yil.SqlKolonEkle();
            }

            if (pType.GenThkPazarYeriFisBaslikCL.Donem > 0)
            {
                sql += " AND DONEM=" + pType.GenThkPazarYeriFisBaslikCL.Donem.SqlKolonEkle();
            }
            if (pType.GenThkPazarYeriFisBaslikCL.GenThkPazarYeriTanitimBaslikId > 0)
            {
                sql += " AND GENTHKPAZARYERITANBASLIKID=" + pType.GenThkPazarYeriFisBaslikCL.GenThkPazarYeriTanitimBaslikId.SqlKolonEkle();
            }
            pTypeGeriDon.UniqueIndexKontrol = VtIslem.ExecuteScalar(sql).KentLong();
            return pTypeGeriDon;
        }

        /// <summary>
        /// Reverses the accrual behind one fiche detail. Failed lookups return with only a message,
        /// and IslemSonuc is left as it is. Each accrual detail row with no collection or
        /// cancellation amounts is stamped and deleted in its own transaction. If no accrual total
        /// remains afterwards, the fiche detail, the accrual header and the declaration are removed
        /// together.
        /// </summary>
        public PazarYeriTopluTahakkukType TahakkukIptal(PazarYeriTopluTahakkukType pType)
        {
            PazarYeriTopluTahakkukType pTypeGeriDon = new PazarYeriTopluTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The log number comes from the request here, while the Kayit methods create it from
            // the tick count.
            string _logIslemNo = pType.LogIslemNo;

            if (!pType.ServisKontrol.SistemTarih.KentIsDate())
            {
                pTypeGeriDon.IslemSonucAciklama = "Sistem tarihi geçerli değil";
                return pTypeGeriDon;
            }

            SbtBolgeCL pBolge = new SbtBolgeCI().OkuId(pType.GenThkPazarYeriFisBaslikCL.SbtBolgeId);

            if (!pBolge.KayitVarmi)
            {
                pTypeGeriDon.IslemSonucAciklama = "Bölge tanımlı değil";
                return pTypeGeriDon;
            }

            BvkBeyanCL pBeyan = new BvkBeyanCI().OkuId(pType.GenThkPazarYeriFisDetayCL.BvkBeyanId);
            if (!pBeyan.KayitVarmi)
            {
                pTypeGeriDon.IslemSonucAciklama = "Beyan tanımlı değil";
                return pTypeGeriDon;
            }

            if (new BvkSicilCI().OkuIdVarmi(pType.GenThkPazarYeriFisDetayCL.BvkSicilId) == false)
            {
                pTypeGeriDon.IslemSonucAciklama = "Sicil tanımsız";
                return pTypeGeriDon;
            }

            SbtVergiKalemiCL pVergiKalemi = new SbtVergiKalemiCI().OkuId(pType.GenThkPazarYeriFisBaslikCL.SbtVergiKalemiId);
            if (!pVergiKalemi.KayitVarmi)
            {
                pTypeGeriDon.IslemSonucAciklama = pVergiKalemi.Kodu + " kodlu vergi kalemi tanımsız ";
                return pTypeGeriDon;
            }

            // BeyanTipi_Pazaryeri limits the view to market-place declarations, so accruals of
            // other declaration types for the same registry and tax item are not touched.
            GelirBeyanTipleri beyanTipi = new GelirBeyanTipleri();

            string sql = "";
            string sonuc = "";
            DataTable dtVadeListesi = new DataTable();

            sql = @"Select BVKTAHAKKUKDETAYID, TOPLAM, IPTALTOPLAM, TAHSILATTOPLAM, 
                            IPTALONAYLIVEONAYSIZTOPLAM, TAHSILATGERCEKVEIPTALTOPLAM, VADETARIHI
                     From V_BVKTAHAKKUKTAHSILATDETAY 
                         WHERE BVKBEYANID > 0 
                               AND BEYANTIPI = " + beyanTipi.BeyanTipi_Pazaryeri.SqlKolonEkle() + @"                                                              
                               AND BVKBEYANID = " + pBeyan.Id.SqlKolonEkle() + @"
                               AND BVKSICILID = " + pType.GenThkPazarYeriFisDetayCL.BvkSicilId.SqlKolonEkle() + @"                                
                               AND SBTVERGIKALEMIID = " + pType.GenThkPazarYeriFisBaslikCL.SbtVergiKalemiId.SqlKolonEkle();
            dtVadeListesi = VtIslem.ExecuteReader(sql);
            foreach (DataRow pRow in dtVadeListesi.Rows)
            {
                DateTime? pSonVade = pRow["VADETARIHI"].KentDate();
                long bvkTahakkukDetayId = pRow["BVKTAHAKKUKDETAYID"].KentLong();
                decimal tahakkukTutar = pRow["TOPLAM"].KentDecimal();
                decimal iptalTutar = pRow["IPTALTOPLAM"].KentDecimal();
                decimal TahsilatTutar = pRow["TAHSILATTOPLAM"].KentDecimal();
                decimal IptalTutarOnaylivaOnaysiz = pRow["IPTALONAYLIVEONAYSIZTOPLAM"].KentDecimal();
                decimal TahsilatTutarGercekveIptal = pRow["TAHSILATGERCEKVEIPTALTOPLAM"].KentDecimal();
                
                // The four checks run in this order, and the first positive amount skips the row
                // with its message. continue lets the other rows still be processed. For example,
                // amounts of 0, 0, 25 and 0 give "Tahakkuk iptal hareketi var iptal edilemez" and
                // keep the row.
                if (TahsilatTutar > 0)
                {
                    sonuc += "Tahsilat var iptal edilemez \n";
                    continue;
                }
                if (iptalTutar > 0)
                {
                    sonuc += "İptal tahakkuk var iptal edilemez \n";
                    continue;
                }
                if (IptalTutarOnaylivaOnaysiz > 0)
                {
                    sonuc += "Tahakkuk iptal hareketi var iptal edilemez \n";
                    continue;
                }
                if (TahsilatTutarGercekveIptal > 0)
                {
                    sonuc += "Tahsilat hareketi var iptal edilemez \n";
                    continue;
                }
                // Each row gets its own scope, so rows deleted before a later failure stay
                // deleted.
                using (TransactionScope scope = new TransactionScope())
                {
                    try
                    {
                        // The row is stamped with the log number, the user and the system date
                        // just before it is deleted, in the same transaction.
                        sql = string.Format(@"UPDATE BVKTAHAKKUKDETAY
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + bvkTahakkukDetayId.SqlKolonEkle(), _logIslemNo.SqlKolonEkle(), pType.ServisKontrol.KullaniciId.SqlKolonEkle(), pType.ServisKontrol.SistemTarih.SqlKolonEkle());
                        VtIslem.ExecuteNonQuery(sql);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {
                        // An Oracle error rolls back only this row, appends the exception text and
                        // returns at once. The remaining rows, the parent cleanup and the
                        // collected sonuc text are then skipped.
                        scope.Dispose();
                        pTypeGeriDon.IslemSonucAciklama = pTypeGeriDon.IslemSonucAciklama + ex;
                        return pTypeGeriDon;
                    }

                    try
                    {
                        sql = "DELETE BVKTAHAKKUKDETAY WHERE ID = " + bvkTahakkukDetayId.SqlKolonEkle();
                        VtIslem.ExecuteNonQuery(sql);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {
                        scope.Dispose();
                        pTypeGeriDon.IslemSonucAciklama = pTypeGeriDon.IslemSonucAciklama + ex;
                        return pTypeGeriDon;
                    }
                    scope.Complete();
                }

                // Each row adds one line to sonuc. Two rows, one with a collection and one
                // removed, give both messages in the order the rows were read.
                sonuc += "İptal gerçekleştirildi \n";
            }//foreach

            // Sums what remains under the same criteria. A remaining row with a non-zero TOPLAM
            // keeps the total above zero and prevents the parent records from being removed.
            sql = @"Select SUM(TOPLAM) AS TOPLAM
                     From V_BVKTAHAKKUKTAHSILATDETAY 
                         WHERE BVKBEYANID > 0 
                               AND BEYANTIPI = " + beyanTipi.BeyanTipi_Pazaryeri.SqlKolonEkle() + @"                                                              
                               AND BVKBEYANID = " + pBeyan.Id.SqlKolonEkle() + @"
                               AND BVKSICILID = " + pType.GenThkPazarYeriFisDetayCL.BvkSicilId.SqlKolonEkle() + @"                                
                               AND SBTVERGIKALEMIID = " + pType.GenThkPazarYeriFisBaslikCL.SbtVergiKalemiId.SqlKolonEkle();

            decimal tahakkukTutari = VtIslem.ExecuteScalar(sql).KentDecimal();
            if (tahakkukTutari == 0)
            {
                // Records that refer to the declaration through BVKBEYANID are removed before the
                // declaration itself, each after being stamped. All three steps share one scope,
                // so an error rolls back all of them.
                using (TransactionScope scope = new TransactionScope())
                {
                    try
                    {
                        sql = string.Format(@"UPDATE GENTHKPAZARYERIFISDETAY
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2}
                                    WHERE BVKBEYANID = " + pBeyan.Id.SqlKolonEkle(), _logIslemNo.SqlKolonEkle(), pType.ServisKontrol.KullaniciId.SqlKolonEkle(), pType.ServisKontrol.SistemTarih.SqlKolonEkle());
                        VtIslem.ExecuteNonQuery(sql);

                        sql = "DELETE GENTHKPAZARYERIFISDETAY WHERE BVKBEYANID = " + pBeyan.Id.SqlKolonEkle();
                        VtIslem.ExecuteNonQuery(sql);

                        sql = string.Format(@"UPDATE BVKTAHAKKUKBASLIK
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2}
                                    WHERE BVKBEYANID = " + pBeyan.Id.SqlKolonEkle(), _logIslemNo.SqlKolonEkle(), pType.ServisKontrol.KullaniciId.SqlKolonEkle(), pType.ServisKontrol.SistemTarih.SqlKolonEkle());
                        VtIslem.ExecuteNonQuery(sql);

                        sql = "DELETE BVKTAHAKKUKBASLIK WHERE BVKBEYANID = " + pBeyan.Id.SqlKolonEkle();
                        VtIslem.ExecuteNonQuery(sql);

                        sql = string.Format(@"UPDATE BVKBEYAN
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2}
                                    WHERE ID = " + pBeyan.Id.SqlKolonEkle(), _logIslemNo.SqlKolonEkle(), pType.ServisKontrol.KullaniciId.SqlKolonEkle(), pType.ServisKontrol.SistemTarih.SqlKolonEkle());
                        VtIslem.ExecuteNonQuery(sql);

                        sql = "DELETE BVKBEYAN WHERE ID = " + pBeyan.Id.SqlKolonEkle();
                        VtIslem.ExecuteNonQuery(sql);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {
                        scope.Dispose();
                        pTypeGeriDon.IslemSonucAciklama = pTypeGeriDon.IslemSonucAciklama + ex;
                        return pTypeGeriDon;
                    }
                    scope.Complete();
                }
            }
            // Every row read above adds a message, so an empty sonuc means the first query found
            // no accrual rows.
            if (sonuc.Length <= 0)
            {
                sonuc = "Tahakkuk bulunamadı \n";
            }
            pTypeGeriDon.IslemSonucAciklama = pTypeGeriDon.IslemSonucAciklama + sonuc;
            return pTypeGeriDon;
        }

        /// <summary>
        /// Lists every fiche header by FISNO with its region and market names. DECODE shows accrual
        /// modes 1 to 4 as Günlük, Haftalık, Aylık and Yıllık, and any other code gives NULL.
        /// </summary>
        public PazarYeriTopluTahakkukType PazarYeriFisListe(PazarYeriTopluTahakkukType pType)
        {
            PazarYeriTopluTahakkukType pTypeGeriDon = new PazarYeriTopluTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sql = "";

            sql = @"SELECT B.FISNO, B.FISTARIHI, SB.ADI AS BOLGEADI, DECODE(B.TAHAKKUKSEKLI, 1, 'Günlük', 2, 'Haftalık', 3, 'Aylık', 4, 'Yıllık')  AS TAHAKKUKSEKLI, B.YIL,
                        B.DONEM,PB.ADI AS PAZARADI

                        FROM GENTHKPAZARYERIFISBASLIK B
                        LEFT JOIN SBTBOLGE SB ON SB.ID=B.SBTBOLGEID
                        LEFT JOIN GENTHKPAZARYERITANBASLIK PB ON PB.ID=B.GENTHKPAZARYERITANBASLIKID

                        ORDER BY B.FISNO";
            DataTable dtBolgeler = VtIslem.ExecuteReader(sql);
            dtBolgeler.TableName = "LISTE";
            pTypeGeriDon.Data.Tables.Add(dtBolgeler);

            return pTypeGeriDon;
        }
        #endregion

        /// <summary>
        /// Returns the tax items linked to the requested declaration type, as read by
        /// SbtBeyanTipiVergiKalemiCI.BeyanTipiOku.
        /// </summary>
        public PazarYeriTopluTahakkukType BeyanTipineGoreVergiKalemleri(PazarYeriTopluTahakkukType pType)
        {
            PazarYeriTopluTahakkukType pTypeGeriDon = new PazarYeriTopluTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            pTypeGeriDon.BeyanTipiVergiListe = new SbtBeyanTipiVergiKalemiCI().BeyanTipiOku(pType.BeyanTipi);
            return pTypeGeriDon;
        }

        //virgülle ayrılmış id listesinde yalnızca sayısal değerler bırakılır
        private static string IdListesiTemizle(string idler)
        {
            // Splits on commas, trims each part and keeps only the parts that parse as long. They
            // are written back in invariant culture, so the result holds only digits, minus signs
            // and commas. For example, " 12, x,7 ,3.5" gives "12,7".
            List<string> temizIdler = new List<string>();
            foreach (string id in idler.Split(','))
            {
                long deger;
                if (long.TryParse(id.Trim(), out deger))
                {
                    temizIdler.Add(deger.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            // An input with no valid number returns "0" instead of an empty string, so the SQL IN
            // list built by the caller is never empty.
            if (temizIdler.Count == 0)
            {
                return "0";
            }
            return string.Join(",", temizIdler);
        }
    }
}
