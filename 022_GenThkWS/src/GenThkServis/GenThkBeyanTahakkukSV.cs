/*
 * Exposes the service operations behind the beyan and tahakkuk screens: lookups of reference data
 * (region rights, parameters, vergi kalemleri, ceza and kabahat articles, buildings, prices),
 * reads of one beyan with its type-specific detail and tahakkuk rows, saving a beyan, and
 * cancelling either one tahakkuk detail or a whole beyan. Every operation except MesaiTarihi first
 * passes the request's ServisKontrol to ServisIstekIslemCI.IstekKontrol, then fills a fresh
 * GenThkBeyanTahakkukType with only the members it needs. Failed checks do not throw: IslemSonuc
 * is set to true and IslemSonucAciklama carries the message. Writes run in a TransactionScope,
 * stamp rows with a tick-based log number, user id and system date, and roll back by disposing the
 * scope without Complete. The beyan type, compared with GelirBeyanTipleri constants, selects which
 * detail table BeyanOku, Kayit and BeyanIptal touch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;

using Kent;
using Kent.Common;

using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;

using Numarataj.Lib.CLib;
using Numarataj.Lib.CInterface;

using Numarataj.WS.CIslem;

using BireyKurum.Lib.CLib;
using BireyKurum.Lib.CInterface;

using BireyKurum.WS.CIslem;

using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;

using SabitTanitimlar.WS.CIslem;

using GenThk.Lib.CLib;
using GenThk.Lib.CInterface;

using GenThk.WS.CIslem;

using Oracle.DataAccess.Client;

namespace GenThk.WS.GenThkServis
{
    /// <summary>
    /// Holds no fields, so an instance keeps no state between calls; each method creates its own CI
    /// helper objects, and only the database links one call to the next, for example Kayit writes
    /// the rows that BeyanOku later reads back.
    /// </summary>
    public class GenThkBeyanTahakkukSV : IGenThkBeyanTahakkukSV
    {
        /// <summary>
        /// Returns whatever VtIslem.KentDateMesai computes for the given date, with no other logic;
        /// it is the only operation in this class that skips IstekKontrol, so it needs no
        /// ServisKontrol.
        /// </summary>
        public DateTime MesaiTarihi(DateTime pTarih)
        {
            DateTime RetVal = new DateTime();
            //Detay
            RetVal = VtIslem.KentDateMesai(pTarih);
            //
            return RetVal;
        }
        /// <summary>
        /// Gathers the static data a client loads once: the user's region table, two integer flags
        /// from the GenThk parameter row with ID=1, and the full parameter object. The data set
        /// receives exactly one table.
        /// </summary>
        public GenThkBeyanTahakkukType SabitYukleme(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            //Detay
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //
            string sSql;
            sSql = "";
            //

            DataTable dt = new KullaniciIslemleriCI().KullaniciBolgeDoldur(pType.ServisKontrol.KullaniciId);
            // The table is named before it is added, so it can be found by name in the returned
            // data set instead of only by position.
            dt.TableName = "SBTBOLGEYETKI";
            RetVal.Data.Tables.Add(dt);
            //

            sSql = "SELECT VERGIFIYATKONTROL FROM GENTHKGENELPARAMETRE WHERE ID=1";
            // Both flags are read from the row with ID=1 only, so the parameter table is used as a
            // single-row table; KentInt converts the ExecuteScalar result to an int.
            RetVal.VergiFiyatKontrol = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(sSql));
            //
            sSql = "SELECT OTOMATIKBUGUNUNTARIHI FROM GENTHKGENELPARAMETRE WHERE ID=1";
            RetVal.OtomatikBugununTarihi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(sSql));
            // The full parameter object is read as well, through the same
            // GenThkGenelParametreCI.Oku call that GenThkParametreOku makes on its own.
            RetVal.GenThkParametre = new GenThkGenelParametreCI().Oku();
            //
            return RetVal;
        }
        /// <summary>
        /// Looks up a bağımsız bölüm by adres no and, only when it is found, the last beyan
        /// sequence recorded against it for the request's BolgeId, BeyanSekli and BeyanTipi. The
        /// fourth argument, 0, matches the DetayKod that Kayit sets on every beyan it saves.
        /// </summary>
        public GenThkBeyanTahakkukType AdresNoOku(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //Detay
            RetVal.BagimsizBolum = new NumBagimsizBolumCI().AdresNoOku(pType.AdresNo);
            // A missing unit is not reported through IslemSonuc, which stays unset; callers learn
            // about it from BagimsizBolum.KayitVarmi, and SonBeyanSira then keeps its initial
            // value.
            if (RetVal.BagimsizBolum.KayitVarmi == true)
            {
                RetVal.SonBeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pType.BolgeId, pType.BeyanSekli, RetVal.BagimsizBolum.Id, 0, pType.BeyanTipi);
            }
            //
            return RetVal;
        }
        /// <summary>
        /// Reads a sicil by its numeric id and, when it exists, the highest sicil-level beyan
        /// sequence for the region and beyan type; unlike SicilOkuKey it fetches neither the
        /// BeyanSekli-based sequence nor the dosya number.
        /// </summary>
        public GenThkBeyanTahakkukType SicilOkuId(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //Detay
            RetVal.Sicil = new BvkSicilCI().OkuId(pType.SicilId);
            if (RetVal.Sicil.KayitVarmi == true)
            {
                RetVal.SonBeyanSira = new BvkBeyanCI().OkuSonSicilBeyanSira(pType.BolgeId, RetVal.Sicil.Id, pType.BeyanTipi);
            }
            //
            return RetVal;
        }
        /// <summary>
        /// Reads a sicil by its code and, when found, three values for the entry screen: the last
        /// sequence under BeyanSekli-based numbering with the sicil id as target, the last
        /// sicil-level sequence, and the sicil's dosya number for the GenThk section of the region
        /// and beyan type.
        /// </summary>
        public GenThkBeyanTahakkukType SicilOkuKey(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //Detay
            RetVal.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            if (RetVal.Sicil.KayitVarmi == true)
            {
                GelirBolumleri Bolumler = new GelirBolumleri();
                // The sicil id is passed as the target id; this lines up with what Kayit stores
                // only when the beyan is taken by sicil (BeyanSekli 2), where HedefId is set to
                // SicilId.
                RetVal.SonBeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pType.BolgeId, pType.BeyanSekli, RetVal.Sicil.Id, 0, pType.BeyanTipi);
                RetVal.SonSicilBeyanSira = new BvkBeyanCI().OkuSonSicilBeyanSira(pType.BolgeId, RetVal.Sicil.Id, pType.BeyanTipi);
                // BolumTipi_GenThk from the GelirBolumleri instance is passed as the section type,
                // so the dosya number is looked up within this section for the request's region
                // and beyan type.
                RetVal.SicilDosyaNo = new BvkBeyanCI().SicilDosyaNo(pType.BolgeId, Bolumler.BolumTipi_GenThk, pType.BeyanTipi, RetVal.Sicil.Id);
            }
            //
            return RetVal;
        }
        /// <summary>
        /// Fetches one specific beyan of a sicil by its sicil-level sequence number. There is no
        /// KayitVarmi check between the two reads, so the beyan read always runs with the Id of the
        /// object OkuKey returned.
        /// </summary>
        public GenThkBeyanTahakkukType SicilBeyanSira(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //Detay
            RetVal.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            RetVal.Beyan = new BvkBeyanCI().SicilBeyanTipiOkuKey(pType.BolgeId, RetVal.Sicil.Id, pType.BeyanTipi, pType.SicilBeyanSira);
            //
            return RetVal;
        }
       
        /// <summary>
        /// Loads one beyan with everything the edit screen shows: komut "KEY" finds it by region,
        /// BeyanSekli, target id, type and sequence, komut "ID" by BeyanId. The tahakkuk rows are
        /// then loaded and flagged, and for an existing beyan the sicil, unit, dosya number, price
        /// groups, last-saver data and the detail object of its type are added. Any other komut
        /// skips both lookups and continues with RetVal.Beyan as constructed.
        /// </summary>
        public GenThkBeyanTahakkukType BeyanOku(string komut, GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //Detay
            if (komut == "KEY")
            {
                // Only BeyanSekli 1 and 2 are accepted; the empty branch lets those fall through,
                // and any other value such as 0 or 3 returns at once.
                if (pType.BeyanSekli == 1 || pType.BeyanSekli == 2)
                {

                }
                else
                {
                    // IslemSonuc set to true together with a message is the error signal used
                    // throughout this class; the caller has to test it before relying on the other
                    // members of the result.
                    RetVal.IslemSonuc = true;
                    RetVal.IslemSonucAciklama = "Beyan şekli tanımlı değil(1-2)(GenThkBeyanTahakkuk.Svc_BeyanOku)";
                    return RetVal;
                }
                //
                long pBeyanSekliId = 0;
                // Picks the target id the same way Kayit sets HedefId: the bağımsız bölüm id for
                // 1, the sicil id for 2. The check above has already returned for other values, so
                // one of the two assignments always runs.
                if (pType.BeyanSekli == 1)
                {
                    pBeyanSekliId = pType.BagimsizBolumId;
                }
                if (pType.BeyanSekli == 2)
                {
                    pBeyanSekliId = pType.SicilId;
                }
                // The 0 is the DetayKod, matching the value Kayit stores, and BeyanSira selects
                // which of the target's beyans is returned.
                RetVal.Beyan = new BvkBeyanCI().OkuKey(pType.BolgeId, pType.BeyanSekli, pBeyanSekliId, 0, pType.BeyanTipi, pType.BeyanSira);
            }
            //
            //
            if (komut == "ID")
            {
                RetVal.Beyan = new BvkBeyanCI().OkuId(pType.BeyanId);
                // The sequence lookup takes BolgeId and SicilId from the stored beyan but
                // BeyanTipi from the request, so SonBeyanSira refers to the type the caller sent.
                RetVal.SonBeyanSira = new BvkBeyanCI().OkuSonSicilBeyanSira(RetVal.Beyan.BolgeId, RetVal.Beyan.SicilId, pType.BeyanTipi);
            }
            //
            DataTable dt = new DataTable();
            // The tahakkuk rows are read for RetVal.Beyan.Id whether or not a beyan was found, so
            // this table is always the first one in the returned set, empty when the id matches no
            // rows.
            dt = new GenThkBeyanTahakkukCI().TahakkukDetayBeyandanOku(RetVal.Beyan.Id);
            // TAHAKKUKBUGUNMU exists only in this result: 1 when the row's TAHAKKUKTARIHI equals
            // the request's SistemTarih, otherwise 0. GenThkTahakkukIptal separately requires the
            // header date to equal DateTime.Now.Date before a row can be cancelled.
            dt.Columns.Add("TAHAKKUKBUGUNMU", typeof(int));
            foreach (DataRow dr in dt.Rows)
            {
                dr["TAHAKKUKBUGUNMU"] = 0;
                DateTime? dTarih = ObjeDonustur.KentDate(dr["TAHAKKUKTARIHI"]);
                // The comparison is on the whole date-time value, so if SistemTarih carries
                // midnight, a TAHAKKUKTARIHI of 14:30 on the same day does not match and the flag
                // stays 0.
                if (pType.ServisKontrol.SistemTarih == dTarih)
                {
                    dr["TAHAKKUKBUGUNMU"] = 1;
                }
            }
            // Table order in RetVal.Data is fixed: tahakkuk rows first, then the price groups,
            // then, only for a found beyan, the last-saver table; reordering these adds changes
            // the positions callers see.
            RetVal.Data.Tables.Add(dt);
            // A missing beyan still gets the price group list for the request's BolgeId; the
            // method then returns without sicil, unit or detail data.
            if (RetVal.Beyan.KayitVarmi == false)
            {
                // The arguments 1, 0 and "" are passed unchanged to FiyatGrubuTableListe in both
                // branches; only the region differs, the request's here and the stored beyan's
                // below.
                DataTable ft = new SbtFiyatGrubuCI().FiyatGrubuTableListe(pType.BolgeId, 1, 0, "");
                RetVal.Data.Tables.Add(ft);
                return RetVal;
            }
            if (RetVal.Beyan.KayitVarmi == true)
            {
                // Sicil and unit are read from the ids stored on the beyan itself, not from the
                // request.
                RetVal.Sicil = new BvkSicilCI().OkuId(RetVal.Beyan.SicilId);
                RetVal.BagimsizBolum = new NumBagimsizBolumCI().OkuId(RetVal.Beyan.BagimsizBolumId);
                GelirBolumleri Bolumler = new GelirBolumleri();
                // The dosya number uses the stored beyan's region and type, whereas SicilOkuKey
                // uses the request's.
                RetVal.SicilDosyaNo = new BvkBeyanCI().SicilDosyaNo(RetVal.Beyan.BolgeId, Bolumler.BolumTipi_GenThk, RetVal.Beyan.BeyanTipi, RetVal.Sicil.Id);
                DataTable ft = new SbtFiyatGrubuCI().FiyatGrubuTableListe(RetVal.Beyan.BolgeId, 1, 0, "");
                RetVal.Data.Tables.Add(ft);
                // dt is reused for the last-saver table from SonKayitYapan; the tahakkuk table was
                // already added to the data set, so replacing the variable does not remove it.
                dt = new BvkBeyanCI().SonKayitYapan(RetVal.Beyan.Id);
                RetVal.Data.Tables.Add(dt);
                // Fetches the user name recorded as last saver on the BVKBEYANKAPANISBASLIK row of
                // this beyan. The LEFT JOIN keeps the header row even when no user matches, and
                // ExecuteScalar returns only the first column of the first row, so with several
                // headers just one name comes back.
                string sSql = @"SELECT SK.ADI 
                                        FROM BVKBEYANKAPANISBASLIK BK
                                        LEFT JOIN SERVISKULLANICI SK ON BK.SONKAYITKULLANICIID=SK.ID
                                        WHERE BK.BVKBEYANID="+ SqlVtIslem.SqlKolonEkle(RetVal.Beyan.Id) + "";
                RetVal.sSatmaIsleminiYapanKullanici = ObjeDonustur.KentString(VtIslem.ExecuteScalar(sSql));
                GelirBeyanTipleri BeyanTipi = new GelirBeyanTipleri();
                // Each of the following blocks loads the detail object of one beyan type, keyed by
                // the beyan id; a type that matches none of them gets no detail object.
                if (RetVal.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_EglenceVergisi)
                {
                    RetVal.Eglence = new BvkBeyanDetayEglenceCI().OkuId(RetVal.Beyan.Id);
                }
                if (RetVal.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_ParaCezalari)
                {
                    RetVal.ParaCezalari = new BvkBeyanDetayParaCezalariCI().OkuId(RetVal.Beyan.Id);
                }
                if (RetVal.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_Kabahatler)
                {
                    RetVal.Kabahatler = new BvkBeyanDetayKabahatlerCI().OkuId(RetVal.Beyan.Id);
                }
                if (RetVal.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_Isgaliye)
                {
                    RetVal.Isgaliye = new BvkBeyanDetayIsgaliyeCI().OkuId(RetVal.Beyan.Id);
                }
                if (RetVal.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_YanginSigorta)
                {
                    RetVal.YanginSigorta = new BvkBeyanDetayYanginSigortaCI().OkuId(RetVal.Beyan.Id);
                }
                if (RetVal.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_Ecrimisil)
                {
                    RetVal.Ecrimisil = new BvkBeyanDetayEcrimisilCI().OkuId(RetVal.Beyan.Id);
                }
                if (RetVal.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_OtobusBilet)
                {
                    RetVal.Bilet = new BvkBeyanDetayOtobusBiletCI().OkuId(RetVal.Beyan.Id);
                }
                if (RetVal.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_YatLimaniElektrik)
                {
                    RetVal.YatLimanElektrik = new BvkBeyanDetayYatLimanElektrikCI().OkuId(RetVal.Beyan.Id);
                }
                if (RetVal.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_YatLimaniKira)
                {
                    RetVal.YatLimanKira = new BvkBeyanDetayYatLimanKiraCI().OkuId(RetVal.Beyan.Id);
                }
                //Köy Garajı
                if (RetVal.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_KoyGaraji)
                {
                    RetVal.KoyGaraji = new BvkBeyanDetayKoyGarajiCI().OkuId(RetVal.Beyan.Id);
                }                //
                if (RetVal.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_CesitliGelir)
                {
                    RetVal.CesitliGelir = new BvkBeyanDetayGenThkCesitliCI().OkuId(RetVal.Beyan.Id);
                }
                //Ekspres Vezne
                if (RetVal.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_EksprezVezne)
                {
                    RetVal.Vezne = new BvkBeyanDetayEkspresVezneCI().OkuId(RetVal.Beyan.Id);
                }
                //
                if (RetVal.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_OtoparkHarci)
                {
                    RetVal.OtoparkHarci = new BvkBeyanDetayOtoparkHarciCI().OkuId(RetVal.Beyan.Id);
                    // Otopark is the only type that also loads a second record: the building whose
                    // id is stored on the otopark detail, so it has to be read after that detail.
                    RetVal.Bina = new NumBinaCI().OkuId(RetVal.OtoparkHarci.NumBinaId);
                }
                //Sulama Suyu
                if (RetVal.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_SulamaSuyu)
                {
                    RetVal.SulamaSuyuCL = new BvkBeyanDetaySulamaSuyuCI().OkuId(RetVal.Beyan.Id);
                }
                //Tıbbi Atık
                if (RetVal.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_TibbiAtik)
                {
                    // Tıbbi atık is the only type whose detail is a list, read with ListeOkuId;
                    // Kayit and BeyanIptal also handle it item by item.
                    RetVal.TibbiAtikListCL = new BvkBeyanDetayTibbiAtikCI().ListeOkuId(RetVal.Beyan.Id);
                }
                if (RetVal.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_MasaSandalye)
                {
                    RetVal.MasaSandalyeCL = new BvkBeyanDetayMasaSandalyeCI().OkuId(RetVal.Beyan.Id);
                }
                //
            }
            //
            return RetVal;
        }
        /// <summary>
        /// Cancels one tahakkuk detail row. It is refused when the beyan or detail is missing, when
        /// the detail's header was not accrued today, or when the view shows any cancellation or
        /// collection amount for the row; otherwise the row is stamped and deleted in one
        /// transaction and the beyan's remaining tahakkuk rows are returned.
        /// </summary>
        public GenThkBeyanTahakkukType GenThkTahakkukIptal(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The beyan read serves only as an existence check for BeyanId; none of its fields are
            // used further.
            BvkBeyanCL Beyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!Beyan.KayitVarmi)
            {
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return RetVal;
            }
            BvkTahakkukDetayCL TahakkukDetay = new BvkTahakkukCI().TahakkukDetayOkuId(pType.TahakkukDetayId);
            if (!TahakkukDetay.KayitVarmi)
            {
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Tahakkuk detay Id tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return RetVal;
            }
            // The header is found through the detail's TahakkukBaslikId and is used only for its
            // date.
            BvkTahakkukBaslikCL TahakkukBaslik = new BvkTahakkukCI().TahakkukBaslikOkuId(TahakkukDetay.TahakkukBaslikId);
            // Cancellation is allowed only on the day of accrual: the converted header date must
            // equal DateTime.Now.Date, the server clock's date rather than the request's
            // SistemTarih. A header dated the previous day is refused even if nothing was
            // collected.
            if (ObjeDonustur.KentDate(TahakkukBaslik.TahakkukTarihi) != DateTime.Now.Date)
            {
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Bu Tahakkuk İptal Edemezsiz  Gün İçinde Değil";
                return RetVal;
            }
            //Kontrol Islemleri Başlar
            string sSql = "";
            // Sums four amounts from V_BVKTAHAKKUKTAHSILATDETAY for this detail row. An aggregate
            // without GROUP BY returns one row even when the view has no rows for the id, so
            // Rows[0] below exists; the sums are then NULL rather than zero.
            sSql = @"SELECT SUM(IPTALTOPLAM) AS IPTALTOPLAM, 
                            SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,
                            SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,
                            SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM
                     From V_BVKTAHAKKUKTAHSILATDETAY 
                     Where BVKTAHAKKUKDETAYID = " + SqlVtIslem.SqlKolonEkle(TahakkukDetay.Id);
            DataTable dt = VtIslem.ExecuteReader(sSql);
            DataRow dr = dt.Rows[0];
            // KentDecimal turns each sum into a decimal for the checks below, which react only to
            // values above zero.
            Decimal dIptalTutar = ObjeDonustur.KentDecimal(dr["IPTALTOPLAM"]);
            Decimal dTahsilatTutar = ObjeDonustur.KentDecimal(dr["TAHSILATTOPLAM"]);
            Decimal dIptalOnaySizTutar = ObjeDonustur.KentDecimal(dr["IPTALONAYLIVEONAYSIZTOPLAM"]);
            Decimal dTahsilatGerceKveIptalTutar = ObjeDonustur.KentDecimal(dr["TAHSILATGERCEKVEIPTALTOPLAM"]);
            // The four checks run in this order and the first positive amount decides the message:
            // plain cancellation, approved or unapproved cancellation, collection, then
            // real-or-cancelled collection. For example IPTALTOPLAM 0 and TAHSILATTOPLAM 120.50
            // stops at the third check.
            if (dIptalTutar > 0)
            {
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış";
                return RetVal;
            }
            if (dIptalOnaySizTutar > Decimal.Zero)
            {
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(Onaylı/Onaysız)";
                return RetVal;
            }
            if (dTahsilatTutar > 0)
            {
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış)";
                return RetVal;
            }
            if (dTahsilatGerceKveIptalTutar > Decimal.Zero)
            {
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(Gerçek/İptal)";
                return RetVal;
            }
            //
            sSql = "";
            // Both statements run in one ambient transaction; if either fails, disposing the scope
            // without Complete undoes the other, so the row cannot end up stamped but not deleted.
            using (TransactionScope Scope = new TransactionScope())
            {
                try
                {
                    // Stamps the row with a fresh log number, the caller's user id and system date
                    // before deleting it; {0} to {2} are filled by string.Format, while the WHERE
                    // id is concatenated directly.
                    sSql = @"UPDATE BvkTahakkukDetay
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2}
                                    WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.TahakkukDetayId) + "";
                    // DateTime.Now.Ticks turned into a string serves as the log number; it is
                    // computed inline here because only this one row is stamped.
                    sSql = string.Format(sSql,
                                        SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(DateTime.Now.Ticks)),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                        );
                    // Only OracleException is caught; any other exception leaves the using block,
                    // which also disposes the scope without Complete and so rolls back, but
                    // reaches the caller as an exception instead of IslemSonuc.
                    VtIslem.ExecuteNonQuery(sSql);
                }
                catch (OracleException OraEx)
                {
                    //Roll back and end here
                    Scope.Dispose();
                    RetVal.IslemSonuc = true;
                    RetVal.IslemSonucAciklama = OraEx.Message;
                    return RetVal;
                }
                //Tahakkuk Detay Silinsin
                try
                {
                    // The delete uses the request's TahakkukDetayId, the same id that was read and
                    // checked above.
                    sSql = "Delete From BvkTahakkukDetay Where ID = " + SqlVtIslem.SqlKolonEkle(pType.TahakkukDetayId) + "";
                    VtIslem.ExecuteNonQuery(sSql);
                }
                catch (OracleException OraEx)
                {
                    //Roll back and end here
                    Scope.Dispose();
                    RetVal.IslemSonuc = true;
                    RetVal.IslemSonucAciklama = OraEx.Message;
                    return RetVal;
                }
                // Complete is reached only when both statements succeeded; the commit takes place
                // when the using block disposes the scope.
                Scope.Complete();
            }
            // The beyan's tahakkuk list is read after the transaction, so it no longer contains
            // the deleted row.
            DataTable TahakkukData = new GenThkBeyanTahakkukCI().TahakkukDetayBeyandanOku(pType.BeyanId);
            RetVal.Data.Tables.Add(TahakkukData);
            //
            return RetVal;
        }
        /// <summary>
        /// Reads a vergi kalemi by id, then its price and installment count for the requested
        /// BeyanYili; this lookup has no permission, pasif or id-range checks, which only
        /// VergiOkuKey applies.
        /// </summary>
        public GenThkBeyanTahakkukType VergiOkuId(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            RetVal.VergiKalemi = new SbtVergiKalemiCI().OkuId(pType.VergiKalemiId);
            // The CASE maps a missing or non-positive TAKSITSAYISI to 1, so the result is never
            // below 1: NULL, 0 or -2 become 1, while 4 stays 4. NVL turns a missing price into 0.
            string sSql = @"SELECT NVL(F.VERGIFIYATI,0) VERGIFIYATI,
                                CASE 
                                WHEN V.TAKSITSAYISI IS NULL THEN 1
                                WHEN V.TAKSITSAYISI <= 0 THEN 1
                                ELSE V.TAKSITSAYISI 
                                END TAKSITSAYISI

                            FROM SBTVERGIKALEMI V
                            LEFT JOIN SBTVERGIKALEMIFIYATLARI F ON F.SBTVERGIKALEMIID=V.ID

                            WHERE SBTVERGIKALEMIID=" + SqlVtIslem.SqlKolonEkle(RetVal.VergiKalemi.Id) + " AND YILI=" + SqlVtIslem.SqlKolonEkle(pType.BeyanYili);
            //
            DataTable dt = VtIslem.ExecuteReader(sSql);
            // With no matching row the defaults are price 0 and one installment, the same values
            // the SQL gives for missing data, so a caller dividing by TaksitSayisi never sees 0.
            if (dt.Rows.Count == 0)
            {
                RetVal.VergiFiyati = 0;
                RetVal.TaksitSayisi = 1;
            }
            else
            {
                // Only the first row is read; if several price rows match the id and year, the
                // others are ignored.
                RetVal.VergiFiyati = ObjeDonustur.KentDecimal(dt.Rows[0]["VERGIFIYATI"]);
                RetVal.TaksitSayisi = ObjeDonustur.KentInt(dt.Rows[0]["TAKSITSAYISI"]);
            }
            //
            return RetVal;
        }
        /// <summary>
        /// Reads a vergi kalemi by code and applies three gates before pricing: the user-permission
        /// function, the pasif flag and a fixed id range. Each failure returns IslemSonuc true
        /// without price data; the pricing itself is the same as in VergiOkuId.
        /// </summary>
        public GenThkBeyanTahakkukType VergiOkuKey(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            RetVal.VergiKalemi = new SbtVergiKalemiCI().OkuKey(pType.VergiKalemiKodu);

            DataTable dt = new DataTable();
            string sSql = "";
            // The permission query runs only for a found kalemi; for an unknown code the pasif and
            // id checks below still run on the object OkuKey returned.
            if (RetVal.VergiKalemi.KayitVarmi == true)
            {
                // FN_SBTKULANICIVERGIKALEMI is called through DUAL with the user id and kalemi id
                // and returns a count named SAYI; any value above 0 blocks the user, so only 0
                // lets the lookup continue.
                sSql = @"SELECT FN_SBTKULANICIVERGIKALEMI(" + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + "," + SqlVtIslem.SqlKolonEkle(RetVal.VergiKalemi.Id) + ") SAYI  FROM DUAL";
                dt = VtIslem.ExecuteReader(sSql);
                if (ObjeDonustur.KentDbLong(dt.Rows[0]["SAYI"]) > 0)
                {
                    RetVal.IslemSonuc = true;
                    RetVal.IslemSonucAciklama = "Bu Vergi Koduna Yetkiniz Yok ";
                    return RetVal;
                }
            }
            //
            if (RetVal.VergiKalemi.VergiPasif == 1)
            {
                // VergiPasif equal to 1 blocks the code; any other value, including 0, lets it
                // through.
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Bu Vergi Koduna Pasif Edilmiştir ";
                return RetVal;
            }
            // Ids 90, 91 and 92 (both bounds inclusive) are refused for every user, with the same
            // message as the permission check; 89 and 93 pass.
            if ((RetVal.VergiKalemi.Id >= 90) && (RetVal.VergiKalemi.Id <= 92))
            {
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Bu Vergi Koduna Yetkiniz Yok ";
                return RetVal;
            }
            //
            sSql = @"SELECT NVL(F.VERGIFIYATI,0) VERGIFIYATI,
                                CASE 
                                WHEN V.TAKSITSAYISI IS NULL THEN 1
                                WHEN V.TAKSITSAYISI <= 0 THEN 1
                                ELSE V.TAKSITSAYISI 
                                END TAKSITSAYISI

                            FROM SBTVERGIKALEMI V
                            LEFT JOIN SBTVERGIKALEMIFIYATLARI F ON F.SBTVERGIKALEMIID=V.ID

                            WHERE SBTVERGIKALEMIID=" + SqlVtIslem.SqlKolonEkle(RetVal.VergiKalemi.Id) + " AND YILI=" + SqlVtIslem.SqlKolonEkle(pType.BeyanYili);
            //
            dt = VtIslem.ExecuteReader(sSql);
            // Same fallback as VergiOkuId: no row gives price 0 and one installment.
            if (dt.Rows.Count == 0)
            {
                RetVal.VergiFiyati = 0;
                RetVal.TaksitSayisi = 1;
            }
            else
            {
                RetVal.VergiFiyati = ObjeDonustur.KentDecimal(dt.Rows[0]["VERGIFIYATI"]);
                RetVal.TaksitSayisi = ObjeDonustur.KentInt(dt.Rows[0]["TAKSITSAYISI"]);
            }
            //
            return RetVal;
        }
        /// <summary>
        /// Returns the vergi kalemleri linked to the request's BeyanTipi in BeyanTipiVergiListe, as
        /// loaded by SbtBeyanTipiVergiKalemiCI.BeyanTipiOku.
        /// </summary>
        public GenThkBeyanTahakkukType BeyanTipineGoreVergiKalemleri(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            RetVal.BeyanTipiVergiListe = new SbtBeyanTipiVergiKalemiCI().BeyanTipiOku(pType.BeyanTipi);
            return RetVal;
        }
        public GenThkBeyanTahakkukType OtobusBiletGoreVergiKalemleri(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Lists otobüs bilet parameter rows for the request's Yili; the 2, 0 and "" arguments
            // are fixed, and the result is the only table in RetVal.Data.
            DataTable dt = new GenThkOtoBilParCI().OtobusBiletListe(2, 0, pType.Yili, "");
            RetVal.Data.Tables.Add(dt);
            return RetVal;
        }
        /// <summary>
        /// Reads a bilet parameter row and then the vergi kalemi it points to. The request's
        /// VergiKalemiId is used as the parameter row's id; the kalemi itself comes from that row's
        /// SbtVergiKalemiId.
        /// </summary>
        public GenThkBeyanTahakkukType OtobusBiletGoreVergiKalemleriOkuId(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            RetVal.OtoBilParCL = new GenThkOtoBilParCI().OkuId(pType.VergiKalemiId);
            RetVal.VergiKalemi = new SbtVergiKalemiCI().OkuId(RetVal.OtoBilParCL.SbtVergiKalemiId);
            return RetVal;
        }
        public GenThkBeyanTahakkukType SulamaSuyuVergiKalemleri(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Returns four lookup tables in a fixed order: iş türü, personel, kanal, then the
            // vergi kalemleri for the request's BeyanTipi; reordering the calls changes the
            // positions in RetVal.Data.Tables.
            DataTable dt = new SulamaIsTuruCI().IsTuruListe(0, 0, "");
            RetVal.Data.Tables.Add(dt);
            dt = new SulamaPersonelCI().PersonelListe(0, 0, "");
            RetVal.Data.Tables.Add(dt);
            dt = new SulamaKanalCI().KanalListe(0, 0, "");
            RetVal.Data.Tables.Add(dt);
            dt = new SbtBeyanTipiVergiKalemiCI().BeyanTipineGoreVergiKalemleri(pType.BeyanTipi);
            RetVal.Data.Tables.Add(dt);

            return RetVal;
        }
        /// <summary>
        /// Returns the parameter object alone, the same value SabitYukleme includes with its other
        /// data.
        /// </summary>
        public GenThkBeyanTahakkukType GenThkParametreOku(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            RetVal.GenThkParametre = new GenThkGenelParametreCI().Oku();
            return RetVal;
        }
        /// <summary>
        /// The ceza maddesi is stored inside RetVal.ParaCezalari rather than on RetVal itself, so
        /// it is read back as ParaCezalari.CezaMaddesi; CezaOkuKey does the same by code.
        /// </summary>
        public GenThkBeyanTahakkukType CezaOkuId(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            RetVal.ParaCezalari.CezaMaddesi = new SbtCezaMaddesiCI().OkuId(pType.CezaMaddesiId);
            return RetVal;
        }
        public GenThkBeyanTahakkukType CezaOkuKey(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            RetVal.ParaCezalari.CezaMaddesi = new SbtCezaMaddesiCI().OkuKey(pType.CezaMaddesiKodu);
            return RetVal;
        }
        public GenThkBeyanTahakkukType CezaTutanakOkuKey(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Tutanak data for the request's TutanakKodu comes back as a plain table in
            // RetVal.Data, not as a detail object.
            DataTable dt = new BvkBeyanDetayParaCezalariCI().TutanakNoOkuKey(pType.TutanakKodu);
            RetVal.Data.Tables.Add(dt);
            return RetVal;
        }
        /// <summary>
        /// The kabahat article is looked up with OkuId, using the Id field from the request.
        /// </summary>
        public GenThkBeyanTahakkukType KabahatOkuId(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            RetVal.Kabahatler.KabahatMaddesi = new SbtKabahatMaddesiCI().OkuId(pType.KabahatMaddesiId);
            return RetVal;
        }
        /// <summary>
        /// Same as KabahatOkuId but finds the article by KabahatMaddesiKodu; the result goes into
        /// RetVal.Kabahatler.KabahatMaddesi.
        /// </summary>
        public GenThkBeyanTahakkukType KabahatOkuKey(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            RetVal.Kabahatler.KabahatMaddesi = new SbtKabahatMaddesiCI().OkuKey(pType.KabahatMaddesiKodu);
            return RetVal;
        }
        /// <summary>
        /// Cancels a whole beyan on its acceptance day. Inside one transaction it deletes every
        /// tahakkuk detail and header of the beyan, refusing if any detail has a tahsilat makbuz
        /// line, then deletes the type-specific detail rows chosen by the request's BeyanTipi, and
        /// finally hands the beyan to BvkBeyanCI.Iptal. Each row is stamped with the same log
        /// number, user id and system date just before it is deleted.
        /// </summary>
        public GenThkBeyanTahakkukType BeyanIptal(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //
            string sLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // One tick-based log number is created per call and reused for every stamped row and
            // for the beyan itself, so all rows touched by one cancellation share it.
            GelirBeyanTipleri BeyanTipi = new GelirBeyanTipleri();
            //
            string sSql = "";
            //
            BvkBeyanCL Beyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!Beyan.KayitVarmi)
            {
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";
                return RetVal;
            }
            // KabulTarihi and DateTime.Now must be equal after both pass through KentDate; any
            // difference refuses the cancellation before anything is written.
            if (ObjeDonustur.KentDate(Beyan.KabulTarihi) != ObjeDonustur.KentDate(DateTime.Now))
            {
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Kabul Tarihi ile Sistem Tarihi Aynı değil";
                return RetVal;
            }
            //
            using (TransactionScope Scope = new TransactionScope())
            {
                // Lists the tahakkuk headers of the beyan; each is checked, emptied of its details
                // and deleted in turn, so a refusal on a later header rolls back what was already
                // deleted for earlier ones.
                sSql = "SELECT ID FROM BVKTAHAKKUKBASLIK WHERE BVKBEYANID= " + SqlVtIslem.SqlKolonEkle(pType.BeyanId);
                DataTable dt = VtIslem.ExecuteReader(sSql);

                // dt is reassigned inside the loop, but foreach read dt.Rows once at the start, so
                // the outer loop keeps walking the header rows of the first query.
                foreach (DataRow dr in dt.Rows)
                {
                    // A return from inside the using block leaves without Complete, so the scope
                    // is disposed on the way out and any earlier deletes of this call are rolled
                    // back.
                    BvkTahakkukBaslikCL Baslik = new BvkTahakkukCI().TahakkukBaslikOkuId(ObjeDonustur.KentDbLong(dr["ID"]));
                    if (!Baslik.KayitVarmi)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = "Tahakkuk Baslik Id tanımlı değil";
                        return RetVal;
                    }
                    // Every header must carry the current date as KentDate yields it; one header
                    // from another day refuses the whole cancellation.
                    if (ObjeDonustur.KentDate(Baslik.TahakkukTarihi) != ObjeDonustur.KentDate(DateTime.Now))
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = "Tahakkuk Tarihi ile Sistem Tarihi Aynı değil";
                        return RetVal;
                    }

                    // Selects the detail rows of this header; the header id is formatted straight
                    // from the row value.
                    sSql = "SELECT ID FROM BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKBASLIKID= " + ObjeDonustur.KentDbLong(dr["ID"]);
                    dt = VtIslem.ExecuteReader(sSql);
                    foreach (DataRow rw in dt.Rows)
                    {
                        BvkTahakkukDetayCL TahakkukDetay = new BvkTahakkukCI().TahakkukDetayOkuId(ObjeDonustur.KentDbLong(rw["ID"]));
                        if (!Baslik.KayitVarmi)
                        {
                            RetVal.IslemSonuc = true;
                            RetVal.IslemSonucAciklama = "Tahakkuk Baslik Id tanımlı değil";
                            return RetVal;
                        }
                        // Any BVKTAHSILATMAKBUZDETAY row that references the detail means a
                        // collection exists and the whole cancellation is refused; the check runs
                        // per detail, right before that detail is deleted.
                        sSql = "SELECT ID FROM BVKTAHSILATMAKBUZDETAY WHERE BVKTAHAKKUKDETAYID= " + ObjeDonustur.KentDbLong(rw["ID"]);
                        DataTable Detay = VtIslem.ExecuteReader(sSql);
                        if (Detay.Rows.Count > 0)
                        {
                            RetVal.IslemSonuc = true;
                            RetVal.IslemSonucAciklama = "Bu Tahakkuk Tahsilatı var ";
                            return RetVal;
                        }

                        // Stamp then delete, as for every table in this method; a failure in
                        // either statement disposes the scope and undoes all earlier work of the
                        // call.
                        sSql = string.Format(@"UPDATE BVKTAHAKKUKDETAY
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(TahakkukDetay.Id) + "",
                                        SqlVtIslem.SqlKolonEkle(sLogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                            );
                        // Unlike GenThkTahakkukIptal, the handlers in this method catch every
                        // exception type, so any database failure ends as IslemSonuc true with the
                        // exception message.
                        try
                        {
                            VtIslem.ExecuteNonQuery(sSql);
                        }
                        catch (Exception ex)
                        {
                            RetVal.IslemSonucAciklama = ex.Message;
                            RetVal.IslemSonuc = true;
                            Scope.Dispose();
                            return RetVal;
                        }

                        sSql = "Delete From BVKTAHAKKUKDETAY Where ID = " + SqlVtIslem.SqlKolonEkle(TahakkukDetay.Id) + "";
                        try
                        {
                            VtIslem.ExecuteNonQuery(sSql);
                        }
                        catch (Exception ex)
                        {
                            RetVal.IslemSonucAciklama = ex.Message;
                            RetVal.IslemSonuc = true;
                            Scope.Dispose();
                            return RetVal;
                        }
                    }
                    // The header is stamped and deleted only after all its details in the inner
                    // loop; the order of child rows first, parent row second holds throughout the
                    // method.
                    sSql = string.Format(@"UPDATE BVKTAHAKKUKBASLIK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(Baslik.Id) + "",
                                        SqlVtIslem.SqlKolonEkle(sLogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                        );
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                    sSql = "Delete From BVKTAHAKKUKBASLIK Where ID = " + SqlVtIslem.SqlKolonEkle(Baslik.Id) + "";
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //Detay Siliniyor
                if (pType.BeyanTipi == BeyanTipi.BeyanTipi_EglenceVergisi)
                {
                    // Type-specific detail deletion: each block reads the detail for
                    // pType.BeyanId, refuses when it is missing, then stamps and deletes the rows
                    // of its table with that BVKBEYANID. The request's BeyanTipi, not the stored
                    // beyan's, selects the block, and a type with no block deletes no detail.
                    BvkBeyanDetayEglenceCL Eglence = new BvkBeyanDetayEglenceCI().OkuId(pType.BeyanId);
                    if (!Eglence.KayitVarmi)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = "Egrence Vergisi Id tanımlı değil";
                        return RetVal;
                    }
                    sSql = string.Format(@"UPDATE BVKBEYANDETAYEGLENCE
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(Eglence.BeyanId) + "",
                                        SqlVtIslem.SqlKolonEkle(sLogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                        );
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                    sSql = "Delete From BVKBEYANDETAYEGLENCE Where BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(Eglence.BeyanId) + "";
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //
                if (pType.BeyanTipi == BeyanTipi.BeyanTipi_ParaCezalari)
                {
                    // Para cezaları rows live in BVKBEYANDETAYPARACEZALARI; a missing record
                    // refuses the cancellation even though the tahakkuk deletes have already run,
                    // and the return rolls those back.
                    BvkBeyanDetayParaCezalariCL ParaCezalari = new BvkBeyanDetayParaCezalariCI().OkuId(pType.BeyanId);
                    if (!ParaCezalari.KayitVarmi)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = "Para Cezalari Id tanımlı değil";
                        return RetVal;
                    }
                    sSql = string.Format(@"UPDATE BVKBEYANDETAYPARACEZALARI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(ParaCezalari.BeyanId) + "",
                                        SqlVtIslem.SqlKolonEkle(sLogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                        );
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                    sSql = "Delete From BVKBEYANDETAYPARACEZALARI Where BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(ParaCezalari.BeyanId) + "";
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //
                if (pType.BeyanTipi == BeyanTipi.BeyanTipi_Kabahatler)
                {
                    // Kabahatler rows live in BVKBEYANDETAYKABAHATLER and are stamped and deleted
                    // by BVKBEYANID like the other single-record types.
                    BvkBeyanDetayKabahatlerCL Kabahatler = new BvkBeyanDetayKabahatlerCI().OkuId(pType.BeyanId);
                    if (!Kabahatler.KayitVarmi)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = "Kabahatler Id tanımlı değil";
                        return RetVal;
                    }
                    sSql = string.Format(@"UPDATE BVKBEYANDETAYKABAHATLER
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(Kabahatler.BeyanId) + "",
                                        SqlVtIslem.SqlKolonEkle(sLogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                        );
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                    sSql = "Delete From BVKBEYANDETAYKABAHATLER Where BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(Kabahatler.BeyanId) + "";
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //
                if (pType.BeyanTipi == BeyanTipi.BeyanTipi_Isgaliye)
                {
                    // İşgaliye rows live in BVKBEYANDETAYISGALIYE.
                    BvkBeyanDetayIsgaliyeCL Isgaliye = new BvkBeyanDetayIsgaliyeCI().OkuId(pType.BeyanId);
                    if (!Isgaliye.KayitVarmi)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = "Isgaliye Id tanımlı değil";
                        return RetVal;
                    }
                    sSql = string.Format(@"UPDATE BVKBEYANDETAYISGALIYE
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(Isgaliye.BeyanId) + "",
                                        SqlVtIslem.SqlKolonEkle(sLogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                        );
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                    sSql = "Delete From BVKBEYANDETAYISGALIYE Where BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(Isgaliye.BeyanId) + "";
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //
                if (pType.BeyanTipi == BeyanTipi.BeyanTipi_YanginSigorta)
                {
                    // Yangın sigorta rows live in BVKBEYANDETAYYANGINSIGORTA.
                    BvkBeyanDetayYanginSigortaCL YanginSigorta = new BvkBeyanDetayYanginSigortaCI().OkuId(pType.BeyanId);
                    if (!YanginSigorta.KayitVarmi)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = "YanginSigorta Id tanımlı değil";
                        return RetVal;
                    }
                    sSql = string.Format(@"UPDATE BVKBEYANDETAYYANGINSIGORTA
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(YanginSigorta.BeyanId) + "",
                                        SqlVtIslem.SqlKolonEkle(sLogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                        );
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                    sSql = "Delete From BVKBEYANDETAYYANGINSIGORTA Where BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(YanginSigorta.BeyanId) + "";
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //
                if (pType.BeyanTipi == BeyanTipi.BeyanTipi_Ecrimisil)
                {
                    // Ecrimisil rows live in BVKBEYANDETAYECRIMISIL.
                    BvkBeyanDetayEcrimisilCL Ecrimisil = new BvkBeyanDetayEcrimisilCI().OkuId(pType.BeyanId);
                    if (!Ecrimisil.KayitVarmi)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = "Ecrimisil Id tanımlı değil";
                        return RetVal;
                    }
                    sSql = string.Format(@"UPDATE BVKBEYANDETAYECRIMISIL
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(Ecrimisil.BeyanId) + "",
                                        SqlVtIslem.SqlKolonEkle(sLogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                        );
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                    sSql = "Delete From BVKBEYANDETAYECRIMISIL Where BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(Ecrimisil.BeyanId) + "";
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //
                if (pType.BeyanTipi == BeyanTipi.BeyanTipi_OtobusBilet)
                {
                    // Otobüs bilet rows live in BVKBEYANDETAYOTOBUSBILET; the bilet parameter row
                    // that Kayit advanced is not touched by the cancellation.
                    BvkBeyanDetayOtobusBiletCL Bilet = new BvkBeyanDetayOtobusBiletCI().OkuId(pType.BeyanId);
                    if (!Bilet.KayitVarmi)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = "OtobusBilet Id tanımlı değil";
                        return RetVal;
                    }
                    sSql = string.Format(@"UPDATE BVKBEYANDETAYOTOBUSBILET
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(Bilet.BeyanId) + "",
                                        SqlVtIslem.SqlKolonEkle(sLogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                    );
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                    sSql = "Delete From BVKBEYANDETAYOTOBUSBILET Where BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(Bilet.BeyanId) + "";
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //
                if (pType.BeyanTipi == BeyanTipi.BeyanTipi_YatLimaniElektrik)
                {
                    BvkBeyanDetayYatLimanElektrikCL YatLimanElektrik = new BvkBeyanDetayYatLimanElektrikCI().OkuId(pType.BeyanId);
                    if (!YatLimanElektrik.KayitVarmi)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = "YatLimaniElektrik Id tanımlı değil";
                        return RetVal;
                    }
                    // The yat limanı elektrik table name is shortened to BVKBEYANDETAYYATLIMANELK,
                    // unlike the detail class name.
                    sSql = string.Format(@"UPDATE BVKBEYANDETAYYATLIMANELK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(YatLimanElektrik.BeyanId) + "",
                                        SqlVtIslem.SqlKolonEkle(sLogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                        );
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                    sSql = "Delete From BVKBEYANDETAYYATLIMANELK Where BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(YatLimanElektrik.BeyanId) + "";
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //
                if (pType.BeyanTipi == BeyanTipi.BeyanTipi_YatLimaniKira)
                {
                    // Yat limanı kira rows live in BVKBEYANDETAYYATLIMANKIRA.
                    BvkBeyanDetayYatLimanKiraCL YatLimanKira = new BvkBeyanDetayYatLimanKiraCI().OkuId(pType.BeyanId);
                    if (!YatLimanKira.KayitVarmi)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = "YatLimaniKira Id tanımlı değil";
                        return RetVal;
                    }
                    sSql = string.Format(@"UPDATE BVKBEYANDETAYYATLIMANKIRA
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(YatLimanKira.BeyanId) + "",
                                        SqlVtIslem.SqlKolonEkle(sLogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                        );
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                    sSql = "Delete From BVKBEYANDETAYYATLIMANKIRA Where BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(YatLimanKira.BeyanId) + "";
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //Köy Garajı
                if (pType.BeyanTipi == BeyanTipi.BeyanTipi_KoyGaraji)
                {
                    // Köy garajı rows live in BVKBEYANDETAYKOYGARAJI.
                    BvkBeyanDetayKoyGarajiCL KoyGaraji = new BvkBeyanDetayKoyGarajiCI().OkuId(pType.BeyanId);
                    if (!KoyGaraji.KayitVarmi)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = "KoyGaraji Id tanımlı değil";
                        return RetVal;
                    }
                    sSql = string.Format(@"UPDATE BVKBEYANDETAYKOYGARAJI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(KoyGaraji.BeyanId) + "",
                                        SqlVtIslem.SqlKolonEkle(sLogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                        );
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                    sSql = "Delete From BVKBEYANDETAYKOYGARAJI Where BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(KoyGaraji.BeyanId) + "";
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //
                //
                if (pType.BeyanTipi == BeyanTipi.BeyanTipi_EksprezVezne)
                {
                    // Ekspres vezne rows live in BVKBEYANDETAYEKSPRESVEZNE.
                    BvkBeyanDetayEkspresVezneCL Vezne = new BvkBeyanDetayEkspresVezneCI().OkuId(pType.BeyanId);
                    if (!Vezne.KayitVarmi)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = "KoyGaraji Id tanımlı değil";
                        return RetVal;
                    }
                    sSql = string.Format(@"UPDATE BVKBEYANDETAYEKSPRESVEZNE
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(Vezne.BeyanId) + "",
                                        SqlVtIslem.SqlKolonEkle(sLogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                        );
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                    sSql = "Delete From BVKBEYANDETAYEKSPRESVEZNE Where BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(Vezne.BeyanId) + "";
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //Sulama Suyu
                if (pType.BeyanTipi == BeyanTipi.BeyanTipi_SulamaSuyu)
                {
                    // Sulama suyu rows live in a table named BVKBEYANDETAYSULAMA, shorter than the
                    // type name.
                    BvkBeyanDetaySulamaSuyuCL SulamaSuyuCL = new BvkBeyanDetaySulamaSuyuCI().OkuId(pType.BeyanId);
                    if (!SulamaSuyuCL.KayitVarmi)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = "SulamaSuyu Id tanımlı değil";
                        return RetVal;
                    }
                    sSql = string.Format(@"UPDATE BVKBEYANDETAYSULAMA
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(SulamaSuyuCL.BeyanId) + "",
                                        SqlVtIslem.SqlKolonEkle(sLogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                        );
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                    sSql = "Delete From BVKBEYANDETAYSULAMA Where BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(SulamaSuyuCL.BeyanId) + "";
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //Tıbbi Atık
                if (pType.BeyanTipi == BeyanTipi.BeyanTipi_TibbiAtik)
                {
                    // Tıbbi atık items are handled one by one: each entry is checked, stamped and
                    // deleted by its own ID in BVKBEYANTIBBIATIK, not by BVKBEYANID. An empty list
                    // deletes nothing and does not refuse, unlike the single-record types.
                    List<BvkBeyanDetayTibbiAtikCL> TibbiAtikList = new BvkBeyanDetayTibbiAtikCI().ListeOkuId(pType.BeyanId);
                    foreach (BvkBeyanDetayTibbiAtikCL TibbiAtik in TibbiAtikList)
                    {
                        if (!TibbiAtik.KayitVarmi)
                        {
                            RetVal.IslemSonuc = true;
                            RetVal.IslemSonucAciklama = "Tibbi  Atık id tanımlı değil";
                            return RetVal;
                        }
                        sSql = string.Format(@"UPDATE BVKBEYANTIBBIATIK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(TibbiAtik.Id) + "",
                                        SqlVtIslem.SqlKolonEkle(sLogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                        );
                        try
                        {
                            VtIslem.ExecuteNonQuery(sSql);
                        }
                        catch (Exception ex)
                        {
                            RetVal.IslemSonucAciklama = ex.Message;
                            RetVal.IslemSonuc = true;
                            Scope.Dispose();
                            return RetVal;
                        }
                        sSql = "Delete From BVKBEYANTIBBIATIK Where ID = " + SqlVtIslem.SqlKolonEkle(TibbiAtik.Id) + "";
                        try
                        {
                            VtIslem.ExecuteNonQuery(sSql);
                        }
                        catch (Exception ex)
                        {
                            RetVal.IslemSonucAciklama = ex.Message;
                            RetVal.IslemSonuc = true;
                            Scope.Dispose();
                            return RetVal;
                        }
                    }
                }
                //Masa Sandalye
                if (pType.BeyanTipi == BeyanTipi.BeyanTipi_MasaSandalye)
                {
                    BvkBeyanDetayMasaSandalyeCL MasaSandalyeCL = new BvkBeyanDetayMasaSandalyeCI().OkuId(pType.BeyanId);
                    if (!MasaSandalyeCL.KayitVarmi)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = "OtobusBilet Id tanımlı değil";
                        return RetVal;
                    }
                    // Masa sandalye rows live in a table named BVKBEYANDETAYMASA.
                    sSql = string.Format(@"UPDATE BVKBEYANDETAYMASA
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(MasaSandalyeCL.BeyanId) + "",
                                        SqlVtIslem.SqlKolonEkle(sLogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                    );
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                    sSql = "Delete From BVKBEYANDETAYMASA Where BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(MasaSandalyeCL.BeyanId) + "";
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //Genel Cesitli
                if (pType.BeyanTipi == BeyanTipi.BeyanTipi_CesitliGelir)
                {
                    // Çeşitli gelir rows live in BVKBEYANDETAYGENTHKCESITLI.
                    BvkBeyanDetayGenThkCesitliCL CesitliGelir = new BvkBeyanDetayGenThkCesitliCI().OkuId(pType.BeyanId);
                    if (!CesitliGelir.KayitVarmi)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = "Cesitli Gerirler Id tanımlı değil";
                        return RetVal;
                    }
                    sSql = string.Format(@"UPDATE BVKBEYANDETAYGENTHKCESITLI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(CesitliGelir.BeyanId) + "",
                                        SqlVtIslem.SqlKolonEkle(sLogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                    );
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                    sSql = "Delete From BVKBEYANDETAYGENTHKCESITLI Where BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(CesitliGelir.BeyanId) + "";
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //Otopark Harcı
                if (pType.BeyanTipi == BeyanTipi.BeyanTipi_OtoparkHarci)
                {
                    BvkBeyanDetayOtoparkHarciCL OtoparkHarci = new BvkBeyanDetayOtoparkHarciCI().OkuId(pType.BeyanId);
                    if (!OtoparkHarci.KayitVarmi)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = "Otopark Harci Id tanımlı değil";
                        return RetVal;
                    }
                    // Otopark harcı rows live in a table named BVKBEYANDETAYOTOPARK; the building
                    // read alongside them in BeyanOku is not changed.
                    sSql = string.Format(@"UPDATE BVKBEYANDETAYOTOPARK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(OtoparkHarci.BeyanId) + "",
                                        SqlVtIslem.SqlKolonEkle(sLogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                    );
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                    sSql = "Delete From BVKBEYANDETAYOTOPARK Where BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(OtoparkHarci.BeyanId) + "";
                    try
                    {
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (Exception ex)
                    {
                        RetVal.IslemSonucAciklama = ex.Message;
                        RetVal.IslemSonuc = true;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //
                Beyan.LogIslemNo = sLogIslemNo;
                // The beyan itself is cancelled last, after all rows depending on it are gone;
                // LogIslemNo is set first so the beyan carries the same log number as those rows.
                RetVal.Beyan = new BvkBeyanCI().Iptal(Beyan, pType.ServisKontrol);
                // Iptal reports failure through a non-empty SonucAciklama rather than a flag; that
                // text becomes IslemSonucAciklama and the scope is disposed, undoing every delete
                // above.
                if (RetVal.Beyan.SonucAciklama.Length > 0)
                {
                    RetVal.IslemSonuc = true;
                    RetVal.IslemSonucAciklama = RetVal.Beyan.SonucAciklama;
                    Scope.Dispose();
                    return RetVal;
                }
                //
                Scope.Complete();
            }
            return RetVal;
        }
        /// <summary>
        /// Returns the BeyanId that BvkBeyanCI.KayitKonumlan computes for one of four komut values,
        /// passing the request's BeyanId, BolgeId, type, sicil code and sicil sequence; any other
        /// komut leaves BeyanId as constructed.
        /// </summary>
        public GenThkBeyanTahakkukType KayitKonumlan(string komut, GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //detay
            //
            if (komut == "KAYITONCEKI")
            {
                // BeyanTipi is passed in its string form through ToString().
                RetVal.BeyanId = new BvkBeyanCI().KayitKonumlan(komut,
                                                               pType.BeyanId,
                                                               pType.BolgeId,
                                                               pType.BeyanTipi.ToString(),
                                                               pType.SicilKodu,
                                                               pType.SicilBeyanSira
                                                               );
            }
            if (komut == "KAYITSONRAKI")
            {
                RetVal.BeyanId = new BvkBeyanCI().KayitKonumlan(komut,
                                                               pType.BeyanId,
                                                               pType.BolgeId,
                                                               pType.BeyanTipi.ToString(),
                                                               pType.SicilKodu,
                                                               pType.SicilBeyanSira
                                                               );
            }
            //
            if (komut == "SICILKAYITONCEKI")
            {
                // The literal equals komut in this branch, so all four branches make the same
                // call; only the komut value tells the CI method which lookup to run.
                RetVal.BeyanId = new BvkBeyanCI().KayitKonumlan("SICILKAYITONCEKI",
                                                                   pType.BeyanId,
                                                                   pType.BolgeId,
                                                                   pType.BeyanTipi.ToString(),
                                                                   pType.SicilKodu,
                                                                   pType.SicilBeyanSira
                                                                   );
            }
            if (komut == "SICILKAYITSONRAKI")
            {
                RetVal.BeyanId = new BvkBeyanCI().KayitKonumlan("SICILKAYITSONRAKI",
                                                                  pType.BeyanId,
                                                                  pType.BolgeId,
                                                                  pType.BeyanTipi.ToString(),
                                                                  pType.SicilKodu,
                                                                  pType.SicilBeyanSira
                                                                  );
            }

            return RetVal;
        }
        /// <summary>
        /// Saves a beyan with its type-specific detail and, optionally, its tahakkuk rows. All
        /// validation runs before the transaction and returns IslemSonuc true on the first failure;
        /// the save then writes the beyan, links the detail and tahakkuk rows to its Id, and
        /// disposes the scope on any failure so nothing partial remains. One tick-based log number
        /// goes on every written record.
        /// </summary>
        public GenThkBeyanTahakkukType Kayit(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //

            string sLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            // Checks run in a fixed order and the first failure wins: region, sicil, BeyanSekli,
            // unit for BeyanSekli 1, beyan date, acceptance date, then tahakkuk date when tahakkuk
            // rows are to be saved.
            SbtBolgeCL Bolge = new SbtBolgeCI().OkuId(pType.Beyan.BolgeId);
            if (!Bolge.KayitVarmi)
            {
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Bölge tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                return RetVal;
            }
            // The sicil must exist whatever the BeyanSekli, so a beyan taken by unit (1) still
            // needs a valid SicilId.
            if (!new BvkSicilCI().OkuIdVarmi(pType.Beyan.SicilId))
            {
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Sicil tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                return RetVal;
            }

            // BeyanSekli must be 1 or 2 after KentInt conversion; 0 or 3 is rejected here.
            if ((ObjeDonustur.KentInt(pType.Beyan.BeyanSekli) != 1) && (ObjeDonustur.KentInt(pType.Beyan.BeyanSekli) != 2))
            {
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Beyan alma şekli hatalı (GayriMenkülden veya Sicilden) (1 veya 2)-(GenThkBeyanTahakkuk.Svc_Kayit)";
                return RetVal;
            }
            // Only for BeyanSekli 1 is the bağımsız bölüm checked; for 2 the BagimsizBolumId is
            // not validated.
            if ((ObjeDonustur.KentInt(pType.Beyan.BeyanSekli) == 1) && (!new NumBagimsizBolumCI().OkuIdVarMi(pType.Beyan.BagimsizBolumId)))
            {
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                return RetVal;
            }
            // KentIsDate must accept both BeyanTarihi and KabulTarihi; BeyanIptal later requires
            // KabulTarihi to match the current date, so the acceptance date set here decides when
            // cancellation is possible.
            if (ObjeDonustur.KentIsDate(pType.Beyan.BeyanTarihi) == false)
            {
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Beyan tarihi boş geçilemez(GenThkBeyanTahakkuk.Svc_Kayit)";
                return RetVal;
            }
            if (ObjeDonustur.KentIsDate(pType.Beyan.KabulTarihi) == false)
            {
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Beyan kabul tarihi boş geçilemez(GenThkBeyanTahakkuk.Svc_Kayit)";
                return RetVal;
            }
            // TahakkukTarihi is required only when TahakkukDetayKayitEdilsinmi is true; a save
            // without tahakkuk rows may leave it empty.
            if ((ObjeDonustur.KentIsDate(pType.TahakkukTarihi) == false) && (pType.TahakkukDetayKayitEdilsinmi == true))
            {
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Tahakkuk tarihi oluşturulmamış(GenThkBeyanTahakkuk.Svc_Kayit)";
                return RetVal;
            }
            //
            //
            GelirBeyanTipleri BeyanTipi = new GelirBeyanTipleri();
            // Type-specific pre-checks: para cezaları needs an existing ceza maddesi, kabahatler
            // an existing kabahat maddesi, köy garajı positive plate parts and matrah. Other types
            // have no pre-check here.
            if (pType.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_ParaCezalari)
            {
                SbtCezaMaddesiCL CezaMaddesi = new SbtCezaMaddesiCI().OkuId(pType.ParaCezalari.CezaMaddesiId);
                if (!CezaMaddesi.KayitVarmi)
                {
                    RetVal.IslemSonuc = true;
                    RetVal.IslemSonucAciklama = "Para cezalarında ceza maddesi tanımlı değil(ParaCezalari.CezaMaddesiId)";
                    return RetVal;
                }
            }
            if (pType.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_Kabahatler)
            {
                SbtKabahatMaddesiCL KabahatMaddesi = new SbtKabahatMaddesiCI().OkuId(pType.Kabahatler.KabahatlerMaddesiId);
                if (!KabahatMaddesi.KayitVarmi)
                {
                    RetVal.IslemSonuc = true;
                    RetVal.IslemSonucAciklama = "Kabahat maddesi tanımlı değil(Kabahatler.KabahatlerMaddesiId)";
                    return RetVal;
                }
            }
            if (pType.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_KoyGaraji)
            {
                // Plaka1 and Plaka3 must be above 0 and Matrah above zero; for example Plaka1 35,
                // Plaka3 120 and Matrah 0 fails on Matrah.
                if (pType.KoyGaraji.Plaka1 <= 0)
                {
                    RetVal.IslemSonuc = true;
                    RetVal.IslemSonucAciklama = "Plaka tanımlı değil(KoyGaraji)";
                    return RetVal;
                }
                if (pType.KoyGaraji.Plaka3 <= 0)
                {
                    RetVal.IslemSonuc = true;
                    RetVal.IslemSonucAciklama = "Plaka tanımlı değil(KoyGaraji)";
                    return RetVal;
                }
                if (pType.KoyGaraji.Matrah <= Decimal.Zero)
                {
                    RetVal.IslemSonuc = true;
                    RetVal.IslemSonucAciklama = "Matrah tanımlı değil(KoyGaraji)";
                    return RetVal;
                }
            }
            //
            //1 AdresNoluŞilden , 2 SicilNoluŞilden
            //
            if (ObjeDonustur.KentInt(pType.Beyan.BeyanSekli) == 1)
            {
                // HedefId follows BeyanSekli, the bağımsız bölüm id for 1 and the sicil id for 2;
                // the validation above ensures one of the two assignments runs.
                pType.Beyan.HedefId = pType.Beyan.BagimsizBolumId;
            }
            if (ObjeDonustur.KentInt(pType.Beyan.BeyanSekli) == 2)
            {
                pType.Beyan.HedefId = pType.Beyan.SicilId;
            }
            // DetayKod is always stored as 0, the value the sequence lookups in this class pass as
            // their fourth argument.
            pType.Beyan.DetayKod = 0;

            // A new beyan (Id 0) with no sequence gets the next number for its region, sekli,
            // target and type: the last number plus one, so 7 becomes 8 and 0 becomes 1. An edit,
            // or a caller-supplied BeyanSira, keeps its value.
            if ((pType.Beyan.Id == 0) && (pType.Beyan.BeyanSira == 0))
            {
                pType.Beyan.BeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pType.Beyan.BolgeId, pType.Beyan.BeyanSekli, pType.Beyan.HedefId, RetVal.Beyan.DetayKod, pType.Beyan.BeyanTipi) + 1;
            }
            //
            using (TransactionScope Scope = new TransactionScope())
            {
                // The log number is set inside the scope so the beyan and every detail and
                // tahakkuk row saved below share it.
                pType.Beyan.LogIslemNo = sLogIslemNo;
                // BvkBeyanCI.Kayit returns the stored beyan; its Id is what every detail and
                // tahakkuk row below is linked to, so this save has to come first.
                RetVal.Beyan = new BvkBeyanCI().Kayit(pType.Beyan, pType.ServisKontrol);
                // KayitEdildimi false means the save failed; SonucAciklama holds the reason and is
                // passed on as IslemSonucAciklama.
                if (RetVal.Beyan.KayitEdildimi == false)
                {
                    RetVal.IslemSonuc = true;
                    RetVal.IslemSonucAciklama = RetVal.Beyan.SonucAciklama;
                    Scope.Dispose();
                    return RetVal;
                }
                //Beyan Detay Aktarılıyor
                if (pType.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_EglenceVergisi)
                {
                    // Each detail block sets BeyanId from the saved beyan and the shared log
                    // number, saves through its CI class and, on KayitEdildimi false, disposes the
                    // scope so the beyan insert is undone too. The request's Beyan.BeyanTipi
                    // selects the block.
                    pType.Eglence.BeyanId = RetVal.Beyan.Id;
                    pType.Eglence.LogIslemNo = sLogIslemNo;
                    RetVal.Eglence = new BvkBeyanDetayEglenceCI().Kayit(pType.Eglence, pType.ServisKontrol);
                    if (RetVal.Eglence.KayitEdildimi == false)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = RetVal.Eglence.SonucAciklama;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                if (pType.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_ParaCezalari)
                {
                    pType.ParaCezalari.BeyanId = RetVal.Beyan.Id;
                    pType.ParaCezalari.LogIslemNo = sLogIslemNo;
                    RetVal.ParaCezalari = new BvkBeyanDetayParaCezalariCI().Kayit(pType.ParaCezalari, pType.ServisKontrol);
                    if (RetVal.ParaCezalari.KayitEdildimi == false)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = RetVal.ParaCezalari.SonucAciklama;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                if (pType.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_Kabahatler)
                {
                    pType.Kabahatler.BeyanId = RetVal.Beyan.Id;
                    pType.Kabahatler.LogIslemNo = sLogIslemNo;
                    RetVal.Kabahatler = new BvkBeyanDetayKabahatlerCI().Kayit(pType.Kabahatler, pType.ServisKontrol);
                    if (RetVal.Kabahatler.KayitEdildimi == false)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = RetVal.Kabahatler.SonucAciklama;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                if (pType.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_Isgaliye)
                {
                    pType.Isgaliye.BeyanId = RetVal.Beyan.Id;
                    pType.Isgaliye.LogIslemNo = sLogIslemNo;
                    RetVal.Isgaliye = new BvkBeyanDetayIsgaliyeCI().Kayit(pType.Isgaliye, pType.ServisKontrol);
                    if (RetVal.Isgaliye.KayitEdildimi == false)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = RetVal.Isgaliye.SonucAciklama;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                if (pType.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_YanginSigorta)
                {
                    pType.YanginSigorta.BeyanId = RetVal.Beyan.Id;
                    pType.YanginSigorta.LogIslemNo = sLogIslemNo;
                    RetVal.YanginSigorta = new BvkBeyanDetayYanginSigortaCI().Kayit(pType.YanginSigorta, pType.ServisKontrol);
                    if (RetVal.YanginSigorta.KayitEdildimi == false)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = RetVal.YanginSigorta.SonucAciklama;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                if (pType.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_Ecrimisil)
                {
                    pType.Ecrimisil.BeyanId = RetVal.Beyan.Id;
                    pType.Ecrimisil.LogIslemNo = sLogIslemNo;
                    RetVal.Ecrimisil = new BvkBeyanDetayEcrimisilCI().Kayit(pType.Ecrimisil, pType.ServisKontrol);
                    if (RetVal.Ecrimisil.KayitEdildimi == false)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = RetVal.Ecrimisil.SonucAciklama;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                if (pType.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_OtobusBilet)
                {
                    pType.Bilet.BeyanId = RetVal.Beyan.Id;
                    pType.Bilet.LogIslemNo = sLogIslemNo;
                    //
                    GenThkOtoBilParCL BiletParametres = new GenThkOtoBilParCI().OkuId(pType.Bilet.BiletTuru);
                    // The parameter row for BiletTuru has BslBiletNo set to one past the bilet's
                    // BtsBiletNo, e.g. BtsBiletNo 4500 gives BslBiletNo 4501; the assignment
                    // expression also hands the new value to SetDegisenler, and the log number is
                    // set the same way.
                    BiletParametres.SetDegisenler(BiletParametres.BslBiletNo = pType.Bilet.BtsBiletNo + 1);//Bu Önemlyebaşlangıc
                    BiletParametres.SetDegisenler(BiletParametres.LogIslemNo = sLogIslemNo);
                    // The parameter row is written before the bilet detail; if the detail save
                    // fails afterwards, disposing the scope undoes this update as well.
                    BiletParametres = new GenThkOtoBilParCI().KayitYaz(BiletParametres, pType.ServisKontrol);
                    if (BiletParametres.KayitEdildimi == false)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = BiletParametres.SonucAciklama;
                        Scope.Dispose();
                        return RetVal;
                    }
                    //
                    RetVal.Bilet = new BvkBeyanDetayOtobusBiletCI().Kayit(pType.Bilet, pType.ServisKontrol);
                    // The bilet detail is saved only after its parameter row was written
                    // successfully; either failure returns with the same rollback.
                    if (RetVal.Bilet.KayitEdildimi == false)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = RetVal.Bilet.SonucAciklama;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                if (pType.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_YatLimaniElektrik)
                {
                    pType.YatLimanElektrik.BeyanId = RetVal.Beyan.Id;
                    pType.YatLimanElektrik.LogIslemNo = sLogIslemNo;
                    RetVal.YatLimanElektrik = new BvkBeyanDetayYatLimanElektrikCI().Kayit(pType.YatLimanElektrik, pType.ServisKontrol);
                    if (RetVal.YatLimanElektrik.KayitEdildimi == false)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = RetVal.YatLimanElektrik.SonucAciklama;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                if (pType.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_YatLimaniKira)
                {
                    pType.YatLimanKira.BeyanId = RetVal.Beyan.Id;
                    pType.YatLimanKira.LogIslemNo = sLogIslemNo;
                    RetVal.YatLimanKira = new BvkBeyanDetayYatLimanKiraCI().Kayit(pType.YatLimanKira, pType.ServisKontrol);
                    if (RetVal.YatLimanKira.KayitEdildimi == false)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = RetVal.YatLimanKira.SonucAciklama;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //
                if (pType.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_KoyGaraji)
                {
                    pType.KoyGaraji.BeyanId = RetVal.Beyan.Id;
                    pType.KoyGaraji.LogIslemNo = sLogIslemNo;
                    RetVal.KoyGaraji = new BvkBeyanDetayKoyGarajiCI().Kayit(pType.KoyGaraji, pType.ServisKontrol);
                    if (RetVal.KoyGaraji.KayitEdildimi == false)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = RetVal.KoyGaraji.SonucAciklama;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //
                if (pType.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_CesitliGelir)
                {
                    pType.CesitliGelir.BeyanId = RetVal.Beyan.Id;
                    pType.CesitliGelir.LogIslemNo = sLogIslemNo;
                    RetVal.CesitliGelir = new BvkBeyanDetayGenThkCesitliCI().Kayit(pType.CesitliGelir, pType.ServisKontrol);
                    if (RetVal.CesitliGelir.KayitEdildimi == false)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = RetVal.CesitliGelir.SonucAciklama;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //
                if (pType.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_OtoparkHarci)
                {
                    pType.OtoparkHarci.BeyanId = RetVal.Beyan.Id;
                    pType.OtoparkHarci.LogIslemNo = sLogIslemNo;
                    RetVal.OtoparkHarci = new BvkBeyanDetayOtoparkHarciCI().Kayit(pType.OtoparkHarci, pType.ServisKontrol);
                    if (RetVal.OtoparkHarci.KayitEdildimi == false)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = RetVal.OtoparkHarci.SonucAciklama;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //Sulama Suyu
                if (pType.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_SulamaSuyu)
                {
                    pType.SulamaSuyuCL.BeyanId = RetVal.Beyan.Id;
                    pType.SulamaSuyuCL.LogIslemNo = sLogIslemNo;
                    RetVal.SulamaSuyuCL = new BvkBeyanDetaySulamaSuyuCI().Kayit(pType.SulamaSuyuCL, pType.ServisKontrol);
                    if (RetVal.SulamaSuyuCL.KayitEdildimi == false)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = RetVal.SulamaSuyuCL.SonucAciklama;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //Tıbbı Atık
                if (pType.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_TibbiAtik)
                {
                    foreach (BvkBeyanDetayTibbiAtikCL TibbiAtik in pType.TibbiAtikListCL)
                    {
                        // Tıbbi atık items are stamped one by one, then saved as a list; the CI
                        // call receives the beyan id as a separate argument and reports failure as
                        // a non-empty string rather than a flag.
                        TibbiAtik.SetDegisenler(TibbiAtik.LogIslemNo = sLogIslemNo);
                    }
                    string sonucTibbiAtik = "";
                    sonucTibbiAtik = new BvkBeyanDetayTibbiAtikCI().Kayit(pType.TibbiAtikListCL, RetVal.Beyan.Id, pType.ServisKontrol);
                    if (sonucTibbiAtik.Length > 0)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = sonucTibbiAtik;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //Masa Sandalye
                if (pType.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_MasaSandalye)
                {
                    pType.MasaSandalyeCL.BeyanId = RetVal.Beyan.Id;
                    pType.MasaSandalyeCL.LogIslemNo = sLogIslemNo;
                    RetVal.MasaSandalyeCL = new BvkBeyanDetayMasaSandalyeCI().Kayit(pType.MasaSandalyeCL, pType.ServisKontrol);
                    if (RetVal.MasaSandalyeCL.KayitEdildimi == false)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = RetVal.MasaSandalyeCL.SonucAciklama;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //Ekspres Vezne
                if (pType.Beyan.BeyanTipi == BeyanTipi.BeyanTipi_EksprezVezne)
                {
                    pType.Vezne.BeyanId = RetVal.Beyan.Id;
                    pType.Vezne.LogIslemNo = sLogIslemNo;
                    RetVal.Vezne = new BvkBeyanDetayEkspresVezneCI().Kayit(pType.Vezne, pType.ServisKontrol);
                    if (RetVal.Vezne.KayitEdildimi == false)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = RetVal.Vezne.SonucAciklama;
                        Scope.Dispose();
                        return RetVal;
                    }
                }
                //Beyan Detay Aktarildi
                //Tahakkuk Listesi Aktarılıyor
                if ((pType.TahakkukDetayKayitEdilsinmi == true) && (RetVal.Beyan.Id > 0) && (pType.TahakkukDetayList.Count > 0))
                {
                    // Tahakkuk rows are saved only when all three hold: the flag is set, the beyan
                    // has a positive Id and the list is non-empty; otherwise this step is skipped
                    // without error.
                    foreach (BvkTahakkukDetayCL TahakkukDetay in pType.TahakkukDetayList)
                    {
                        TahakkukDetay.SetDegisenler(TahakkukDetay.LogIslemNo = sLogIslemNo);
                    }
                    //

                    string sonuc = "";
                    // TahakkukKayit receives the module code, beyan id, accrual date and the
                    // stamped list, and, like the tıbbi atık save, signals failure with a
                    // non-empty string.
                    sonuc = new BvkTahakkukCI().TahakkukKayit(pType.ModulKodu, RetVal.Beyan.Id, pType.TahakkukTarihi, pType.TahakkukDetayList, pType.ServisKontrol);
                    if (sonuc.Length > 0)
                    {
                        RetVal.IslemSonuc = true;
                        RetVal.IslemSonucAciklama = sonuc;
                        Scope.Dispose();
                        return RetVal;
                    }
                    //
                }
                //
                Scope.Complete();
            }
            // On success IslemSonuc is left as constructed, and RetVal carries the saved beyan and
            // the saved detail object of its type.
            return RetVal;
        }
        /// <summary>
        /// Finds a building by the request's BinaKodu through NumBinaCI.OkuKey and returns it as
        /// is; no error is set, so a missing building shows only in Bina.KayitVarmi.
        /// </summary>
        public GenThkBeyanTahakkukType BinaKpsNoOku(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //Detay
            RetVal.Bina = new NumBinaCI().OkuKey(pType.BinaKodu);
            //
            return RetVal;
        }
        /// <summary>
        /// Returns the mahalle price linked to a building for the requested year; the building must
        /// exist and BeyanYili must be above zero before the query runs.
        /// </summary>
        public GenThkBeyanTahakkukType MahalleSokakFiyat(GenThkBeyanTahakkukType pType)
        {
            GenThkBeyanTahakkukType RetVal = new GenThkBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            NumBinaCL Bina = new NumBinaCI().OkuKey(pType.BinaKodu);
            if (!Bina.KayitVarmi)
            {
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Bina tanımlı değil";
                return RetVal;
            }
            // BeyanYili is converted with KentLong; 0 or a negative year is refused.
            if (ObjeDonustur.KentLong(pType.BeyanYili) <= 0)
            {
                RetVal.IslemSonuc = true;
                RetVal.IslemSonucAciklama = "Hesap Yılı 0  Değil";
                return RetVal;
            }
            // Joins the price table to NUMBINA on EMLAKFIYATCSBMID and filters by year and
            // KPSKODU, so the request's BinaKodu is matched against KPSKODU here; the year is
            // inserted as the converted number's string.
            string sSql = @"SELECT FIYATI FROM SBTMAHALLECSBMFIYATLARI F
                        INNER JOIN NUMBINA B ON F.NUMCSBMID = B.EMLAKFIYATCSBMID
                        WHERE F.YILI = " + ObjeDonustur.KentString(ObjeDonustur.KentLong(pType.BeyanYili)) + " AND B.KPSKODU = " + SqlVtIslem.SqlKolonEkle(pType.BinaKodu) + "";
            DataTable dt = VtIslem.ExecuteReader(sSql);
            if (dt.Rows.Count > 0)
            {
                // Only the first column of the first row is used; with no row for that year
                // MahalleFiyati keeps its initial value and IslemSonuc stays unset.
                RetVal.MahalleFiyati = ObjeDonustur.KentDbDecimal(dt.Rows[0][0]);
            }
            return RetVal;
        }
    }
}
