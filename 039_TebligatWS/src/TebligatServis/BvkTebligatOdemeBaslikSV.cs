/*
 * Serves reading, saving, cancelling, listing and reporting for BVKTEBODEMEBASLIK records, their
 * BVKTEBODEMEDETAY detail rows, and related sicil, beyan, tahakkuk and parameter data. Every
 * public method except PostaUcretiKayit first runs ServisIstekIslemCI.IstekKontrol on the
 * request's ServisKontrol; KayitYaz runs that check and then calls PostaUcretiKayit. Reads either
 * delegate to *CI classes or build SQL text that runs through VtIslem, and return DataTables named
 * for the client inside a result object. Multi-step writes run inside a TransactionScope, stop at
 * the first failed step by disposing the scope without Complete, and stamp written rows with a log
 * number taken from DateTime.Now.Ticks. The class holds no fields, so all state travels in the
 * request and result objects and the database.
 */
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BireyKurum.WS.CIslem;
using BireyKurum.WS.CRapor;
using Kent.Common;
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.Vt;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using System;
using System.Data;
using System.Text;
using System.Transactions;
using Tebligat.Lib.CInterface;
using Tebligat.Lib.CLib;
using Tebligat.WS.CIslem;
using Tebligat.WS.CRapor;
using Tebligatlar.WS.CIslem;
using Oracle.DataAccess.Client;
using BvkTebligatKullaniciParametreCI = Tebligatlar.WS.CIslem.BvkTebligatKullaniciParametreCI;

namespace Tebligat.WS.TebligatServis
{
    /// <summary>
    /// No fields are kept, so each call works only from its request object and the database. A call
    /// may create several short-lived *CI objects, each used for a single operation.
    /// </summary>
    public class BvkTebligatOdemeBaslikSV : IBvkTebligatOdemeBaslikSV
    {
        /// <summary>
        /// Dispatches on the komut text. Each branch fills a fresh BvkTebligatOdemeBaslikType and
        /// returns at once, and a komut that matches no branch returns null. Comparisons are exact
        /// and case-sensitive, so "okuid" falls through to null. Reads (OKU*), saves (KAYIT*),
        /// cancellations (IPTAL*), record navigation and SONKOD all share this one entry point.
        /// </summary>
        public BvkTebligatOdemeBaslikType Islem(string komut, BvkTebligatOdemeBaslikType pType)
        {
            //Her Web Service dll'e başvuruda kimlik kontrolü yapılmalıdır
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // paramIslem, not pType, is what goes back. pType only supplies inputs, although the
            // KAYIT branch also overwrites pType.odemeDetay while it builds detail rows.
            BvkTebligatOdemeBaslikType paramIslem = new BvkTebligatOdemeBaslikType();
            if (komut == "OKUID")
            {
                // OKUID reads the record by its Id and then looks up the largest non-cancelled
                // BVKTEBHACIZBASLIK id linked to it through BVKTEBHACIZ.
                paramIslem.odemeBaslik = new BvkTebligatOdemeBaslikCI().OkuId(pType.odemeBaslik.Id);//komut ve parametreleri ile cin e gider
                #region Haciz Varaka Kaydını Bulma
                string comHa = "";
                // NVL(MAX(...),0) makes the result 0 instead of NULL when no BVKTEBHACIZ row
                // points at this record, or when every linked header has IPTALDURUMU other than 0.
                // The WHERE test on B limits the LEFT JOIN to existing, non-cancelled headers.
                // Example: with linked headers 12 (cancelled) and 15 (active), the result is 15.
                comHa = "SELECT NVL(MAX(BVKTEBHACIZBASLIKID),0) BASLIKID \r\n" +
                        "\r\n" +
                        "                            FROM BVKTEBHACIZ H \r\n" +
                        "                            LEFT JOIN BVKTEBHACIZBASLIK B ON B.ID = H.BVKTEBHACIZBASLIKID \r\n                " +
                        "\r\n                            WHERE B.IPTALDURUMU=0 AND H.BVKTEBODEMEBASLIKID=" + paramIslem.odemeBaslik.Id.SqlKolonEkle();
                // The scalar is the single BASLIKID column, converted with KentLong. The NVL above
                // keeps it numeric even when nothing matches.
                long basHacId = VtIslem.ExecuteScalar(comHa).KentLong();
                // HacizBaslik is always given an empty BvkTebligatHacizBaslikCL first, so the
                // field is set even when no header is found. It is replaced only when a positive
                // id came back.
                paramIslem.HacizBaslik = new BvkTebligatHacizBaslikCL();
                if (basHacId > 0)
                {
                    // Only the header with the highest id is read. Another active header with a
                    // lower id that is linked to the same record is not returned.
                    paramIslem.HacizBaslik = new BvkTebligatHacizBaslikCI().OkuId(basHacId);
                }
                #endregion Haciz Varaka Kaydını Bulma
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // OKUKEY reads by Yil and TebligatNo instead of Id. It then runs the same haciz
                // lookup, using the Id of the record it just read.
                paramIslem.odemeBaslik = new BvkTebligatOdemeBaslikCI().OkuKey(pType.odemeBaslik.Yil, pType.odemeBaslik.TebligatNo);
                #region Haciz Varaka Kaydını Bulma
                string comHa = "";
                comHa = "SELECT NVL(MAX(BVKTEBHACIZBASLIKID),0) BASLIKID \r\n" +
                        "\r\n" +
                        "                            FROM BVKTEBHACIZ H \r\n" +
                        "                            LEFT JOIN BVKTEBHACIZBASLIK B ON B.ID = H.BVKTEBHACIZBASLIKID \r\n" +
                        "\r\n                            WHERE B.IPTALDURUMU=0 AND H.BVKTEBODEMEBASLIKID=" + paramIslem.odemeBaslik.Id.SqlKolonEkle();
                long basHacId = VtIslem.ExecuteScalar(comHa).KentLong();
                paramIslem.HacizBaslik = new BvkTebligatHacizBaslikCL();
                if (basHacId > 0)
                {
                    paramIslem.HacizBaslik = new BvkTebligatHacizBaslikCI().OkuId(basHacId);
                }
                #endregion Haciz Varaka Kaydını Bulma
                return paramIslem;
            }
            else if (komut == "OKUKEYPARAMETRE")
            {
                // Reads the user parameter row keyed by aramaBelgeTipi and aramaKullaniciID into
                // ParametreBilgi. The OKUKEY branch of KullaniciParametreIslem reads the same key
                // into KullaniciParametreCL instead.
                paramIslem.ParametreBilgi = new BvkTebligatKullaniciParametreCI().OkuKey(pType.aramaBelgeTipi, pType.aramaKullaniciID);
                return paramIslem;
            }
            else if (komut == "OKUKEYPARAMETREGENEL")
            {
                // Reads the general parameter record. KullaniciParametreIslem offers the same read
                // under OKUGENELPARAMETRE, and OdemeEmriParametrelerOku includes it too.
                paramIslem.GenelParametre = new BvkTebligatGenelParametreCI().Oku();
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                // The record is saved first so that paramIslem.odemeBaslik carries the Id that the
                // detail rows below must reference.
                paramIslem.odemeBaslik = new BvkTebligatOdemeBaslikCI().Kayit(pType.odemeBaslik, pType.ServisKontrol);
                #region Aktif Borç dan Borç listesi alınır
                // Takes the V_BVKBORC row(s) for the tahakkuk detail id held in
                // PostaTahakkukDetayId of the saved record. Each row returned becomes one detail
                // row; if none matches, no detail is written.
                string comDetay = "SELECT BVKTAHAKKUKDETAYID,BORCTUTAR,BORCKDV,BORCTOPLAM,VERGIADI, YILI,VADETARIHI,TAHAKKUKTARIHI FROM V_BVKBORC V WHERE BVKTAHAKKUKDETAYID =";
                // The id comes from the object that Kayit returned, not from pType, so it is
                // whatever that save handed back.
                long thkDetayId = paramIslem.odemeBaslik.PostaTahakkukDetayId;
                comDetay += thkDetayId.ToString();
                DataTable dtDetay = VtIslem.ExecuteReader(comDetay);
                // For each row, pType.odemeDetay is refilled field by field and saved. The fields
                // are Id 0, the saved record's Id, the row's BVKTAHAKKUKDETAYID, DetaySira 1,
                // BORCTUTAR, BORCKDV and BORCTOPLAM as amounts, BorcGecikme 0, and the text and
                // date columns. paramIslem.odemeDetay ends up holding the result of the last save.
                foreach (DataRow drDetay in dtDetay.Rows)
                {
                    //yazılan aslı, kdv gecikme toplam yazılıyor
                    pType.odemeDetay.Id = thkDetayId = 0;
                    // Each assignment is followed by SetDegisenler with the value just assigned.
                    // Most writes in this file follow this pattern before handing an object to a
                    // *CI Kayit or Iptal call.
                    pType.odemeDetay.SetDegisenler(thkDetayId);
                    pType.odemeDetay.BvkTebligatOdemeBaslikId = thkDetayId = paramIslem.odemeBaslik.Id;
                    pType.odemeDetay.SetDegisenler(thkDetayId);
                    pType.odemeDetay.BvkTahakkukDetayId = thkDetayId = drDetay["BVKTAHAKKUKDETAYID"].KentDbLong();
                    pType.odemeDetay.SetDegisenler(thkDetayId);
                    pType.odemeDetay.DetaySira = thkDetayId = 1;
                    pType.odemeDetay.SetDegisenler(thkDetayId);
                    decimal thkDetaySira = 0;
                    pType.odemeDetay.BorcTutar = thkDetaySira = drDetay["BORCTUTAR"].KentDbDecimal();
                    pType.odemeDetay.SetDegisenler(thkDetaySira);
                    pType.odemeDetay.BorcKdv = thkDetaySira = drDetay["BORCKDV"].KentDbDecimal();
                    pType.odemeDetay.SetDegisenler(thkDetaySira);
                    pType.odemeDetay.BorcToplam = thkDetaySira = drDetay["BORCTOPLAM"].KentDbDecimal();
                    pType.odemeDetay.SetDegisenler(thkDetaySira);
                    // BorcGecikme is written as 0 here, whereas KayitYaz and PostaUcretiBeyanId
                    // fill it from FN_GECIKMEHESAP.
                    pType.odemeDetay.BorcGecikme = thkDetaySira = 0;
                    pType.odemeDetay.SetDegisenler(thkDetaySira);
                    string thkDetayAciklama;
                    pType.odemeDetay.Aciklama = thkDetayAciklama = drDetay["VERGIADI"].KentDbString();
                    pType.odemeDetay.SetDegisenler(thkDetayAciklama);
                    pType.odemeDetay.YilTaksit = thkDetayAciklama = drDetay["YILI"].KentDbString();
                    pType.odemeDetay.SetDegisenler(thkDetayAciklama);
                    DateTime? thkDetayTarih;
                    pType.odemeDetay.VadeTarihi = thkDetayTarih = drDetay["VADETARIHI"].KentDbDate();
                    pType.odemeDetay.SetDegisenler(thkDetayTarih);
                    pType.odemeDetay.TahakkuTarihi = thkDetayTarih = drDetay["TAHAKKUKTARIHI"].KentDbDate();
                    pType.odemeDetay.SetDegisenler(thkDetayTarih);
                    // KayitVarmi is set to false and passed to SetDegisenler in one expression,
                    // since the assignment's value is false.
                    pType.odemeDetay.SetDegisenler(pType.odemeDetay.KayitVarmi = false);
                    // Every iteration calls Kayit on the same pType.odemeDetay instance. Each
                    // field listed above is rewritten before every save, so no value from one row
                    // carries into the next.
                    paramIslem.odemeDetay = new BvkTebligatOdemeDetayCI().Kayit(pType.odemeDetay, pType.ServisKontrol);
                }
                #endregion Aktif Borç dan Borç listesi alınır
                return paramIslem;
            }
            else if (komut == "KAYITDETAY")
            {
                // KAYITDETAY saves the single detail passed in, with no lookup of related rows.
                paramIslem.odemeDetay = new BvkTebligatOdemeDetayCI().Kayit(pType.odemeDetay, pType.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "OKUBASLIKID")
            {
                // Returns the detail rows for the header id in OkuBaslikId as a table named
                // TEBODEMEDETAY inside paramIslem.Data.
                DataTable dtTemp = new BvkTebligatOdemeDetayCI().OkuBaslikId(pType.OkuBaslikId);
                dtTemp.TableName = "TEBODEMEDETAY";
                paramIslem.Data.Tables.Add(dtTemp);
                return paramIslem;
            }
            else if (komut == "KAYITODEME")
            {
                // KAYITODEME and IPTALODEME work on pType.odeme through BvkTebligatOdemeCI,
                // separately from the header and detail classes.
                paramIslem.odeme = new BvkTebligatOdemeCI().Kayit(pType.odeme, pType.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "KAYITPARAMETRE")
            {
                // Saves pType.ParametreBilgi and returns the saved object in the same field.
                paramIslem.ParametreBilgi = new BvkTebligatKullaniciParametreCI().Kayit(pType.ParametreBilgi, pType.ServisKontrol);
                return paramIslem;
            }

            else if (komut == "IPTAL")
            {
                // IPTAL cancels only the record passed in. Detail rows are cancelled separately,
                // by IPTALDETAY or through KayitIptal.
                paramIslem.odemeBaslik = new BvkTebligatOdemeBaslikCI().Iptal(pType.odemeBaslik, pType.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTALDETAY")
            {
                paramIslem.odemeDetay = new BvkTebligatOdemeDetayCI().Iptal(pType.odemeDetay, pType.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTALODEME")
            {
                paramIslem.odeme = new BvkTebligatOdemeCI().Iptal(pType.odeme, pType.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The komut text is passed through unchanged, so KayitKonumlan receives one of the
                // four names accepted by this branch, together with aramaYil and aramaKodu.
                paramIslem.odemeBaslik = new BvkTebligatOdemeBaslikCI().KayitKonumlan(komut, pType.aramaYil, pType.aramaKodu);
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // SONKOD fills only TebligatNo, using OkuSonKod for aramaYil. OkuSonKodu does the
                // same as a separate method.
                paramIslem.odemeBaslik.TebligatNo = new BvkTebligatOdemeBaslikCI().OkuSonKod(pType.aramaYil);
                return paramIslem;
            }

            // Reached only when komut matches no branch, so callers must handle a null result.
            return null;
        }
        /// <summary>
        /// Passes the search fields of pType straight to BvkTebligatCI.BorcOku and returns that
        /// table unchanged. This is separate from this class's own BorcOku, which builds its query
        /// here.
        /// </summary>
        public DataTable BorcDoldur(BvkTebligatOdemeBaslikType pType)
        {
            //Her Web Service dll'e başvuruda kimlik kontrolü yapılmalıdır
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable dtTemp = new DataTable();
            // The DataTable created on the line above is replaced by the one BorcOku returns.
            dtTemp = new BvkTebligatCI().BorcOku(pType.aramaSicilNo,pType.aramaSonOdemeTarih,pType.aramaTablo,pType.aramaTahakkukDetayIdler,pType.aramaGonderim,pType.TebligatTekrari,pType.DetayliAramaType);
            return dtTemp;
        }
        public DataTable TebligatOdemeBorcDoldur(BvkTebligatOdemeBaslikType pType)
        {
            //Her Web Service dll'e başvuruda kimlik kontrolü yapılmalıdır
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable dtTemp = new DataTable();
            // Reads by aramaYil and aramaKodu through BvkTebligatCI.TebligatOdemeBorcOku,
            // returning its table as it is.
            dtTemp = new BvkTebligatCI().TebligatOdemeBorcOku(pType.aramaYil,pType.aramaKodu);
            return dtTemp;
        }
        public DataSet RaporYazdir(BvkTebligatOdemeBaslikType paramIslem)
        {
            // Only dsTebligatBaslikListesi of paramRapor is used, and the DataSet itself is
            // returned rather than the wrapper object.
            BvkTebligatOdemeBaslikType paramRapor = new BvkTebligatOdemeBaslikType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Calls RuhsatYazdir on BvkTebligatOdemeBaslikCI with aramaKodu. The RuhsatYazdir
            // method of this class calls the one on BvkTebligatIhtarnameBaslikCI instead.
            paramRapor.dsTebligatBaslikListesi = new BvkTebligatOdemeBaslikCI().RuhsatYazdir(paramIslem.aramaKodu);
            return paramRapor.dsTebligatBaslikListesi;
        }
        public BvkTebligatOdemeBaslikType SabitYukleme(BvkTebligatOdemeBaslikType paramIslem)
        {
            BvkTebligatOdemeBaslikType paramRapor = new BvkTebligatOdemeBaslikType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The arguments (0, 0, "") and (1, 0, "") are passed to BolgeListe and Liste as they
            // stand. The region list goes into Data as table BOLGELER, while the group list is
            // returned in SicilGrubuListesi.
            DataTable dtTemp = new SbtBolgeCI().BolgeListe(0, 0, "");
            dtTemp.TableName = "BOLGELER";
            paramRapor.Data.Tables.Add(dtTemp);
            paramRapor.SicilGrubuListesi = new SbtSicilGrupCI().Liste(1, 0, "");
            return paramRapor;
        }
        public BvkTebligatOdemeBaslikType TebligatNo(BvkTebligatOdemeBaslikType paramIslem)
        {
            BvkTebligatOdemeBaslikType paramRapor = new BvkTebligatOdemeBaslikType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            string comSql = "";
            // Takes the largest TEBLIGATNO among BVKTEBODEMEBASLIK rows whose YILI equals
            // aramaYil. MAX reduces the result to one row, so the scalar read below is that
            // maximum.
            comSql = "SELECT MAX(TEBLIGATNO) AS MAXTEBLIGATNO\r\n" +
     "\r\n" +
     "                            FROM BVKTEBODEMEBASLIK \r\n" +
     "\r\n" +
     "                            WHERE YILI=" + paramIslem.aramaYil.SqlKolonEkle() + " \r\n" +
     "\r\n" +
     "                            ORDER BY MAXTEBLIGATNO DESC";
            // Only MaxTebligatNo of the result is filled.
            paramRapor.MaxTebligatNo = VtIslem.ExecuteScalar(comSql).KentLong();
            return paramRapor;
        }
        public BvkTebligatOdemeBaslikType TebligSekliDoldur(BvkTebligatOdemeBaslikType pType)
        {
            //Her Web Service dll'e başvuruda kimlik kontrolü yapılmalıdır
            BvkTebligatOdemeBaslikType paramIslem = new BvkTebligatOdemeBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sqlSorgu = "";
            // Reads every BVKTEBLIGSEKLI row ordered by ID and returns it as table TEBLIGSEKLI
            // inside dsTebligatBaslikListesi. Teblig_IadeGirisListesi returns the same rows in
            // Data instead.
            sqlSorgu = "SELECT ID, ADI \r\n" +
                        "                        FROM BVKTEBLIGSEKLI\r\n" +
                        "                        ORDER BY ID";
            DataTable dtTemp = VtIslem.ExecuteReader(sqlSorgu);
            dtTemp.TableName = "TEBLIGSEKLI";
            paramIslem.dsTebligatBaslikListesi.Tables.Add(dtTemp);
            return paramIslem;
        }
        public DestekOdemeRaporType RaporSabitOku(DestekOdemeRaporType pType)
        {
            //Her Web Service dll'e başvuruda kimlik kontrolü yapılmalıdır
            DestekOdemeRaporType paramIslem = new DestekOdemeRaporType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The incoming Rapor is passed whole to SabitOku, and the result replaces
            // RaporFormatType.Rapor on a fresh object.
            paramIslem.RaporFormatType.Rapor = new RaporFormatCI().SabitOku(pType.RaporFormatType.Rapor);
            return paramIslem;
        }

        public DestekOdemeRaporType RaporSabitUpdate(DestekOdemeRaporType pType)
        {
            //Her Web Service dll'e başvuruda kimlik kontrolü yapılmalıdır
            DestekOdemeRaporType paramIslem = new DestekOdemeRaporType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Only UpdateSonuc is filled from SabitUpdate. The rest of the result object is left
            // as constructed.
            paramIslem.UpdateSonuc = new RaporFormatCI().SabitUpdate(pType.RaporFormatType.Rapor);
            return paramIslem;
        }
        /// <summary>
        /// Reads a sicil by Kodu and, only when it exists, adds the DOSYANO stored for it in
        /// BVKSICILDOSYANO with BOLUMTIPI 4. SicilIslem does the same under OKUKEY.
        /// </summary>
        public BvkSicilOkuType SicilOkuKey(BvkSicilOkuType pType)
        {
            //Her Web Service dll'e başvuruda kimlik kontrolü yapılmalıdır
            BvkSicilOkuType paramIslem = new BvkSicilOkuType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            paramIslem.Sicil = new BvkSicilCI().OkuKey(pType.Sicil.Kodu);
            // The DOSYANO query needs the sicil's Id, which exists only once OkuKey has found the
            // record. When KayitVarmi is false, ReklamDosyaNo is not assigned.
            if (paramIslem.Sicil.KayitVarmi)
            {
                string comRek = "SELECT DOSYANO FROM BVKSICILDOSYANO WHERE BOLUMTIPI=4 AND BVKSICILID=" + paramIslem.Sicil.Id.SqlKolonEkle();
                paramIslem.ReklamDosyaNo = VtIslem.ExecuteScalar(comRek).KentLong();
            }
            return paramIslem;
        }
        /// <summary>
        /// Follows the same dispatch pattern as Islem, but for user, general and odeme emri
        /// parameters. An unmatched komut returns null.
        /// </summary>
        public BvkTebligatOdemeBaslikType KullaniciParametreIslem(string komut, BvkTebligatOdemeBaslikType pType)
        {
            //Her Web Service dll'e başvuruda kimlik kontrolü yapılmalıdır
            BvkTebligatOdemeBaslikType paramIslem = new BvkTebligatOdemeBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKUID")
            {
                // OKUID reads the user parameter row by the Id inside pType.KullaniciParametreCL.
                paramIslem.KullaniciParametreCL = new BvkTebligatKullaniciParametreCI().OkuId(pType.KullaniciParametreCL.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                paramIslem.KullaniciParametreCL = new BvkTebligatKullaniciParametreCI().OkuKey(pType.aramaBelgeTipi, pType.aramaKullaniciID);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                // KAYIT saves pType.KullaniciParametreCL and returns the saved object.
                // KullaniciParametreKayitYaz performs the same save.
                paramIslem.KullaniciParametreCL = new BvkTebligatKullaniciParametreCI().Kayit(pType.KullaniciParametreCL, pType.ServisKontrol);
                return paramIslem;

            }
            else if (komut == "OKUGENELPARAMETRE")
            {
                paramIslem.GenelParametre = new BvkTebligatGenelParametreCI().Oku();
                return paramIslem;
            }
            else if (komut == "OKUODEMEEMRIPARAMETRE")
            {
                // OKUODEMEEMRIPARAMETRE reads the parameter record first, because its
                // SbtVergiKalemiId selects the price row below.
                paramIslem.OdemeEmriParametre = new BvkTebligatOdemeEmriParametreCI().Oku();
                #region Genel parametreden vergi kalemini ve fiyatları almak
                // The price is taken for SBTFIYATGRUBUID 1 and for the year of the database clock
                // (TO_CHAR(SYSDATE,'YYYY')), not for a year from the request. PostaUcretiOkuma
                // runs the same lookup with VergiFiyatiYili from the request.
                string comSql = "SELECT VERGIFIYATI\r\n" +
                   "\r\n" +
                   "                                FROM SBTVERGIKALEMIFIYATLARI\r\n" +
                   "\r\n" +
                   "                                WHERE SBTFIYATGRUBUID=1\r\n" +
                   "                                AND YILI=TO_CHAR(SYSDATE,'YYYY')\r\n" +
                   "                                AND SBTVERGIKALEMIID=" + paramIslem.OdemeEmriParametre.SbtVergiKalemiId.SqlKolonEkle();
                // The price goes to PostaUcretiTutari, alongside the OdemeEmriParametre it was
                // selected by.
                paramIslem.PostaUcretiTutari = VtIslem.ExecuteScalar(comSql).KentDecimal();
                #endregion Genelden vergi fiyatı ve kalemi alma
                return paramIslem;
            }
            return null;

        }

        /// <summary>
        /// Handles sicil reads and writes by komut. Each branch returns a fresh OdemeSicilType, and
        /// an unmatched komut returns null.
        /// </summary>
        public OdemeSicilType SicilIslem(string komut, OdemeSicilType pType)
        {
            //Her Web Service dll'e başvuruda kimlik kontrolü yapılmalıdır
            OdemeSicilType paramIslem = new OdemeSicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.Sicil = new BvkSicilCI().OkuId(pType.Sicil.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // Same lookup as SicilOkuKey: read by Kodu, then add the BOLUMTIPI 4 DOSYANO only
                // for an existing sicil.
                paramIslem.Sicil = new BvkSicilCI().OkuKey(pType.Sicil.Kodu);
                if (paramIslem.Sicil.KayitVarmi)
                {
                    string comRek = "SELECT DOSYANO FROM BVKSICILDOSYANO WHERE BOLUMTIPI=4 AND BVKSICILID=" + paramIslem.Sicil.Id.SqlKolonEkle();
                    paramIslem.ReklamDosyaNo = VtIslem.ExecuteScalar(comRek).KentLong();
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // OkuSonKod takes an int, so MukelefTipi is cast. Only Kodu of the returned Sicil
                // is filled.
                paramIslem.Sicil.Kodu = new BvkSicilCI().OkuSonKod((int)pType.Sicil.MukelefTipi);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                // Saves pType.Sicil with the request's ServisKontrol and returns the saved sicil.
                paramIslem.Sicil = new BvkSicilCI().Kayit(pType.Sicil, pType.ServisKontrol);
                return paramIslem;
            }
            return null;
        }

        /// <summary>
        /// Returns report data for aramaKodu from BvkTebligatIhtarnameBaslikCI. Like RaporYazdir,
        /// it returns the bare DataSet.
        /// </summary>
        public DataSet RuhsatYazdir(BvkTebligatOdemeBaslikType paramIslem)
        {
            BvkTebligatOdemeBaslikType paramRapor = new BvkTebligatOdemeBaslikType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            paramRapor.dsTebligatBaslikListesi = new BvkTebligatIhtarnameBaslikCI().RuhsatYazdir(paramIslem.aramaKodu);
            return paramRapor.dsTebligatBaslikListesi;
        }

        public BvkTebligatOdemeBaslikType TebligatBorcListesi(BvkTebligatOdemeBaslikType pType)
        {
            //Her Web Service dll'e başvuruda kimlik kontrolü yapılmalıdır
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            BvkTebligatOdemeBaslikType paramIslem = new BvkTebligatOdemeBaslikType();
            // Both this method and OdemeEmriTopluGonderim hand BorcListesiSorguKriteri to a static
            // BvkTebligatRaporlarCI method and replace Data with the DataSet it returns.
            paramIslem.Data = BvkTebligatRaporlarCI.TebligatOdemeEmriListesi(pType.BorcListesiSorguKriteri);
            return paramIslem;
        }

        public BvkTebligatOdemeBaslikType OdemeEmriTopluGonderim(BvkTebligatOdemeBaslikType pType)
        {
            //Her Web Service dll'e başvuruda kimlik kontrolü yapılmalıdır
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            BvkTebligatOdemeBaslikType paramIslem = new BvkTebligatOdemeBaslikType();
            paramIslem.Data = BvkTebligatRaporlarCI.OdemeEmriTopluGonderim(pType.BorcListesiSorguKriteri);
            return paramIslem;
        }
        /// <summary>
        /// Validates the request in a fixed order and returns with a message at the first failure,
        /// before any write. The checks are: the region exists, the sicil exists, BeyanSekli is
        /// allowed, BeyanTarihi and KabulTarihi are dates, and TahakkukTarihi is a date when
        /// tahakkuk rows are to be saved. Then the beyan, its BVKBEYANDETAYGENTHKCESITLI row and
        /// optional tahakkuk details are written in one transaction. PostaUcretiKayit repeats these
        /// steps without the IstekKontrol call.
        /// </summary>
        public PostaUcretiTahakkukType PostaUcretiTahakkukuKayit(PostaUcretiTahakkukType pType)
        {
            //Her Web Service dll'e başvuruda kimlik kontrolü yapılmalıdır
            PostaUcretiTahakkukType paramIslem = new PostaUcretiTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The region is looked up by Beyan.BolgeId. KayitVarmi false stops the call before
            // anything is written.
            SbtBolgeCL iParamBolge = new SbtBolgeCI().OkuId(pType.Beyan.BolgeId);
            if (iParamBolge.KayitVarmi == false)
            {
                paramIslem.IslemSonuc = true;
                paramIslem.IslemSonucAciklama = "Bölge tanımlı değil(BvkSicilTahakkukSV.Svc_Kayit)";
                return paramIslem;
            }
            BvkSicilCI iDalSicil = new BvkSicilCI();
            // The sicil check uses Beyan.SicilId; the same id later becomes Beyan.HedefId.
            if (iDalSicil.OkuIdVarmi(pType.Beyan.SicilId) == false)
            {
                paramIslem.IslemSonuc = true;
                paramIslem.IslemSonucAciklama = "Sicil tanımlı değil(BvkSicilTahakkukSV.Svc_Kayit)";
                return paramIslem;
            }
            // BeyanSekli must be Manuel (on an independent unit) or Sicilden. Any other value stops the save before
            // a transaction is opened.
            if (pType.Beyan.BeyanSekli.KentInt() != (int)Kent.Common.Enums.BvkBeyanSekliEnum.Manuel
                && pType.Beyan.BeyanSekli.KentInt() != (int)Kent.Common.Enums.BvkBeyanSekliEnum.Sicilden)
            {
                paramIslem.IslemSonuc = true;
                paramIslem.IslemSonucAciklama = "Beyan alma şekli hatalı (GayriMenkülden veya Sicilden) (1 veya 2)-(BvkSicilTahakkukSV.Svc_Kayit)";
                return paramIslem;
            }
            if (pType.Beyan.BeyanTarihi.KentIsDate() == false)
            {
                paramIslem.IslemSonuc = true;
                paramIslem.IslemSonucAciklama = "Beyan tarihi boş geçilemez(BvkSicilTahakkukSV.Svc_Kayit)";
                return paramIslem;
            }
            if (pType.Beyan.KabulTarihi.KentIsDate() == false)
            {
                paramIslem.IslemSonuc = true;
                paramIslem.IslemSonucAciklama = "Beyan kabul tarihi boş geçilemez(BvkSicilTahakkukSV.Svc_Kayit)";
                return paramIslem;
            }
            // TahakkukTarihi is required only when TahakkukDetayKayitEdilsinmi is true. With the
            // flag off, a missing date is accepted because no tahakkuk rows are written.
            if (pType.TahakkukTarihi.KentIsDate() == false && pType.TahakkukDetayKayitEdilsinmi)
            {
                paramIslem.IslemSonuc = true;
                paramIslem.IslemSonucAciklama = "Tahakkuk tarihi oluşturulmamış(BvkSicilTahakkukSV.Svc_Kayit)";
                return paramIslem;
            }



            #region TransactionScope
            // The ambient transaction covers the beyan save, the option row and the tahakkuk rows.
            // Any early return disposes the scope without Complete, which rolls back whatever
            // enlisted in it.
            using (TransactionScope tsWs = new TransactionScope())
            {
                #region Beyan Başlık Kayıt
                //Kayıt -Düzenleme
                pType.Beyan.HedefId = pType.Beyan.SicilId;//Beyandaki hedef şimdilik sicilin aynısı
                pType.Beyan.DetayKod = 0;//Beyanda Detay=0
                // Kayit returns the saved beyan. Its Id is what the following SQL and
                // TahakkukKayit key on.
                paramIslem.Beyan = new BvkBeyanCI().Kayit(pType.Beyan, pType.ServisKontrol);
                if (paramIslem.Beyan.KayitEdildimi == false)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.Beyan.SonucAciklama;
                    tsWs.Dispose();
                    return paramIslem;
                }
                #endregion Beyan Başlık Kayıt
                #region Beyan Genel Tahakkuk seçenekleri varsa kayıt edilir
                string sqlSecenek = "";
                // The row is upserted by hand. The SELECT returns the BVKBEYANID when a row
                // already exists for this beyan and 0 otherwise; the two branches then update or
                // insert so the row ends up with zeros and ENCUMENTARIH = BeyanTarihi.
                sqlSecenek = "SELECT BVKBEYANID FROM BVKBEYANDETAYGENTHKCESITLI WHERE BVKBEYANID = " + paramIslem.Beyan.Id.SqlKolonEkle();
                long dtKayitVarmi = VtIslem.ExecuteScalar(sqlSecenek).KentLong();
                if (dtKayitVarmi > 0)
                {
                    // dtKayitVarmi equals the beyan Id here, because the SELECT returned
                    // BVKBEYANID, so the UPDATE targets the row just found.
                    sqlSecenek = "UPDATE BVKBEYANDETAYGENTHKCESITLI SET \r\n" +
                                 "                             ENCUMENNO = 0, CILTNO = 0, SAHIFENO = 0, MATRAH = 0, TAKSITSAYISI = 0,\r\n" +
                                 "                             ENCUMENTARIH = " + pType.Beyan.BeyanTarihi.SqlKolonEkle() + "\r\n" +
                                 "                         WHERE BVKBEYANID = " + dtKayitVarmi.SqlKolonEkle();
                    VtIslem.ExecuteNonQuery(sqlSecenek);
                }
                if (dtKayitVarmi == 0)
                {
                    sqlSecenek = "INSERT INTO BVKBEYANDETAYGENTHKCESITLI \r\n" +
                                    "                            (BVKBEYANID,ENCUMENNO,CILTNO,SAHIFENO,MATRAH,TAKSITSAYISI,ENCUMENTARIH) \r\n" +
                                    "                            VALUES\r\n" +
                                    "                            ( " + paramIslem.Beyan.Id.SqlKolonEkle() + ",\r\n" +
                                    "                            0,0,0,0,0," + pType.Beyan.BeyanTarihi.SqlKolonEkle() + ")";
                    VtIslem.ExecuteNonQuery(sqlSecenek);
                }
                #endregion Gelir Beyan Genel Tahakkuk seçenekleri kayıt edilir (Hesaplama için)
                #region detay varsa kayıt yapılır

                // All three conditions must hold. A beyan without an Id, or an empty
                // TahakkukDetayList, skips this step even when the flag is on.
                if (pType.TahakkukDetayKayitEdilsinmi && paramIslem.Beyan.Id > 0 && pType.TahakkukDetayList.Count > 0)
                {
                    string tahErrMsg = "";
                    // TahakkukKayit reports through its return text. An empty string means
                    // success; any other text becomes the returned error and rolls back the beyan.
                    tahErrMsg = new BvkTahakkukCI().TahakkukKayit(pType.ModulKodu, paramIslem.Beyan.Id, pType.TahakkukTarihi, pType.TahakkukDetayList, pType.ServisKontrol);
                    if (tahErrMsg.Length > 0)
                    {
                        paramIslem.IslemSonuc = true;
                        paramIslem.IslemSonucAciklama = tahErrMsg;
                        tsWs.Dispose();
                        return paramIslem;
                    }

                }
                #endregion detay varsa kayıt yapılır
               


                // Complete is reached only when no step returned early. The commit happens as the
                // using block disposes the scope.
                tsWs.Complete();
            }
            #endregion TransactionScope

            // Runs after the scope has ended, outside the transaction. The BVKTAHAKKUKDETAYID is
            // read as a single scalar, so one id comes back even if the beyan has several tahakkuk
            // details.
            string sqlSacCom = "SELECT BVKTAHAKKUKDETAYID FROM V_BVKTAHAKKUKDETAY WHERE BVKBEYANID=" + paramIslem.Beyan.Id.SqlKolonEkle();
            paramIslem.PostaTahakkukDetayId = VtIslem.ExecuteScalar(sqlSacCom).KentLong();



            return paramIslem;

        }
        /// <summary>
        /// Returns the price for SBTFIYATGRUBUID 1, the given VergiFiyatiYili and VergiKalemiId in
        /// PostaVergiKalemiFiyati. Nothing is written.
        /// </summary>
        public PostaUcretiTahakkukType PostaUcretiOkuma(PostaUcretiTahakkukType pType)
        {
            //Her Web Service dll'e başvuruda kimlik kontrolü yapılmalıdır
            PostaUcretiTahakkukType paramIslem = new PostaUcretiTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlComFiyat = "SELECT VERGIFIYATI\r\n" +
                            "\r\n" +
                            "                            FROM SBTVERGIKALEMIFIYATLARI\r\n" +
                            "\r\n" +
                            "                            WHERE SBTFIYATGRUBUID=1\r\n" +
                            "                            AND YILI= " + pType.VergiFiyatiYili.SqlKolonEkle() + "\r\n" +
                            "                            AND SBTVERGIKALEMIID=" + pType.VergiKalemiId.SqlKolonEkle();
            paramIslem.PostaVergiKalemiFiyati = VtIslem.ExecuteScalar(sqlComFiyat).KentDecimal();





            return paramIslem;
        }

        public DestekOdemeRaporType KurumRaporYaz(DestekOdemeRaporType pType)
        {
            //Her Web Service dll'e başvuruda kimlik kontrolü yapılmalıdır
            DestekOdemeRaporType paramIslem = new DestekOdemeRaporType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Passes the report and ServisKontrol to RaporKayitDeneme and returns the result as
            // RaporFormatType.Rapor.
            paramIslem.RaporFormatType.Rapor = new RaporFormatCI().RaporKayitDeneme(pType.RaporFormatType.Rapor, pType.ServisKontrol);
            return paramIslem;
        }

        public BvkTebligatOdemeBaslikType KurumRaporlariDoldur(BvkTebligatOdemeBaslikType pType)
        {
            //Her Web Service dll'e başvuruda kimlik kontrolü yapılmalıdır
            BvkTebligatOdemeBaslikType paramIslem = new BvkTebligatOdemeBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sqlSorgu = "";
            // Lists the SERVISRAPOR rows (ACIKLAMA, ID, TUR) whose BUTTONID equals butonId, as
            // table KURUMRAPORLARI in dsTebligatBaslikListesi.
            sqlSorgu = "SELECT ACIKLAMA,ID,TUR FROM SERVISRAPOR\r\n" +
                            "                            WHERE BUTTONID =" + pType.butonId.SqlKolonEkle();

            DataTable dtTemp = VtIslem.ExecuteReader(sqlSorgu);
            dtTemp.TableName = "KURUMRAPORLARI";
            paramIslem.dsTebligatBaslikListesi.Tables.Add(dtTemp);
            return paramIslem;
        }

        public DestekOdemeRaporType KurumRaporOku(DestekOdemeRaporType pType)
        {
            //Her Web Service dll'e başvuruda kimlik kontrolü yapılmalıdır
            DestekOdemeRaporType paramIslem = new DestekOdemeRaporType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Reads one report by the Id inside the incoming Rapor.
            paramIslem.RaporFormatType.Rapor = new RaporFormatCI().RaporOkuId(pType.RaporFormatType.Rapor.Id);
            return paramIslem;
        }

        /// <summary>
        /// Returns two tables. BASLIK holds one row per matching record with its summed amounts and
        /// status text. DETAY holds the detail rows of records passing the same filters, since both
        /// queries append the same sqlCom.
        /// </summary>
        public TopluIptalOdemeEmriType TopluIptalSorgula(TopluIptalOdemeEmriType pType)
        {
            TopluIptalOdemeEmriType iParam = new TopluIptalOdemeEmriType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // sqlCom collects optional " AND ..." filters on alias B. A zero or non-date value
            // adds nothing, so an all-zero request applies only the fixed conditions in each
            // query.
            string sqlCom = "";

            if (pType.IslemYili > 0)
                sqlCom += " AND B.YILI=" + pType.IslemYili.SqlKolonEkle();
            if (pType.BslBelgeNo > 0)
                sqlCom += " AND B.TEBLIGATNO>=" + pType.BslBelgeNo.SqlKolonEkle();
            if (pType.BtsBelgeNo > 0)
                sqlCom += " AND B.TEBLIGATNO<=" + pType.BtsBelgeNo.SqlKolonEkle();
            if (pType.BslSicilKodu > 0)
                sqlCom += " AND B.SICILKODU>=" + pType.BslSicilKodu.SqlKolonEkle();
            if (pType.BtsSicilKodu > 0)
                sqlCom += " AND B.SICILKODU<=" + pType.BtsSicilKodu.SqlKolonEkle();

            if (pType.BelgeTarihi.KentIsDate())
                sqlCom += " AND B.BELGETARIHI=" + pType.BelgeTarihi.SqlKolonEkle();

            // TebligDurumu 1 keeps rows with TEBLIGDURUMU 0, and 2 keeps TEBLIGDURUMU 2. Any other
            // value adds no status filter.
            switch (pType.TebligDurumu)
            {
                case 1://Sadece ilk kayıt edilmişler
                    {
                        sqlCom += " AND B.TEBLIGDURUMU=0";
                        break;
                    }
                case 2://Sadece iade edilmişler
                    {
                        sqlCom += " AND B.TEBLIGDURUMU=2";
                        break;
                    }
            }

            string sqlSorgu = "";
            // D sums BORCTOPLAM as TUTAR, BORCGECIKME as GECIKME and both together as TOPLAM for
            // each record. OD lists records having any detail whose BVKTAHAKKUKDETAYID also
            // appears in BVKTEBHACIZDETAY. The CASE branches are tested in order, so the OD branch
            // applies only when TEBLIGDURUMU is none of 0, 1 or 2. For example, TEBLIGDURUMU 2
            // gives 'İade Edildi' and IPTALDURUM 0 even when OD matches. Requiring
            // D.BVKTEBODEMEBASLIKID keeps only records with at least one detail.
            sqlSorgu = "SELECT ID AS BVKTEBODEMEBASLIKID,YILI,TEBLIGATNO,SICILKODU, ADI||' '||SOYADI ADISOYADI,TUTAR,GECIKME,TOPLAM,\r\n " +
                        "       CASE \r\n " +
                        "       WHEN B.TEBLIGDURUMU=0 THEN 'İlk Kayıt'\r\n " +
                        "       WHEN B.TEBLIGDURUMU=1 THEN 'Tebliğ Edildi'\r\n " +
                        "       WHEN B.TEBLIGDURUMU=2 THEN 'İade Edildi'\r\n " +
                        "       WHEN OD.BVKTEBODEMEBASLIKID IS NOT NULL THEN 'Haciz Varakası Gönderildi'\r\n " +
                        "       END TEBLIGDURUM,\r\n " +
                        "       CASE \r\n " +
                        "       WHEN B.TEBLIGDURUMU=0 THEN 0\r\n " +
                        "       WHEN B.TEBLIGDURUMU=1 THEN 1\r\n " +
                        "       WHEN B.TEBLIGDURUMU=2 THEN 0\r\n " +
                        "       WHEN OD.BVKTEBODEMEBASLIKID IS NOT NULL THEN 1\r\n " +
                        "       END IPTALDURUM \r\n " +
                        "       FROM BVKTEBODEMEBASLIK B\r\n " +
                        "       LEFT JOIN (SELECT BVKTEBODEMEBASLIKID, SUM(BORCTOPLAM) AS TUTAR,SUM(BORCGECIKME) AS GECIKME, SUM(BORCTOPLAM+BORCGECIKME) TOPLAM\r\n " +
                        "\r\n" +
                        "                                   FROM BVKTEBODEMEDETAY \r\n" +
                        "\r\n" +
                        "                                   GROUP BY BVKTEBODEMEBASLIKID) D ON B.ID=D.BVKTEBODEMEBASLIKID\r\n" +
                        "       LEFT JOIN (SELECT DISTINCT(BVKTEBODEMEBASLIKID)\r\n" +
                        "\r\n                                       FROM BVKTEBODEMEDETAY ID\r\n" +
                        "                                       LEFT JOIN BVKTEBHACIZDETAY OD ON OD.BVKTAHAKKUKDETAYID=ID.BVKTAHAKKUKDETAYID\r\n" +
                        "\r\n                                       WHERE OD.ID IS NOT NULL) OD ON B.ID = OD.BVKTEBODEMEBASLIKID\r\n" +
                        "\r\n" +
                        "                    WHERE B.ID>0 AND B.TEBLIGATNO>0 AND D.BVKTEBODEMEBASLIKID IS NOT NULL AND B.IPTALDURUMU=0 " + sqlCom + "\r\n" +
                        "\r\n" +
                        "                    ORDER BY YILI,TEBLIGATNO";
            // The BASLIK query runs first, but the two tables are read independently and share
            // only the BVKTEBODEMEBASLIKID column.
            DataTable dtBaslik = VtIslem.ExecuteReader(sqlSorgu);

            // The join puts IPTALDURUMU=0 in its ON clause, so a detail of a cancelled record gets
            // NULL B columns and is then dropped by B.TEBLIGATNO>0. Ordering by the record id
            // keeps each record's details together.
            sqlSorgu = "SELECT  D.BVKTEBODEMEBASLIKID,D.ACIKLAMA,D.VADETARIHI,D.BORCTOPLAM AS TUTAR,D.BORCGECIKME AS GECIKME,D.BORCTOPLAM+D.BORCGECIKME AS TOPLAM\r\n" +
                        "\r\n                        FROM BVKTEBODEMEDETAY D\r\n" +
                        "                        LEFT JOIN BVKTEBODEMEBASLIK B ON D.BVKTEBODEMEBASLIKID=B.ID AND B.IPTALDURUMU=0\r\n" +
                        "\r\n" +
                        "                        WHERE D.ID>0 AND B.TEBLIGATNO>0 " + sqlCom + "\r\n" +
                        "\r\n" +
                        "                        ORDER BY D.BVKTEBODEMEBASLIKID,D.ACIKLAMA,D.VADETARIHI";
            DataTable dtDetay = VtIslem.ExecuteReader(sqlSorgu);
            dtBaslik.TableName = "BASLIK";
            dtDetay.TableName = "DETAY";
            iParam.Data.Tables.Add(dtBaslik);
            iParam.Data.Tables.Add(dtDetay);


            return iParam;
        }

        /// <summary>
        /// Cancels the details, then the record named by BaslikId, inside one transaction. Both are
        /// stamped with the same log number taken from the clock ticks.
        /// </summary>
        public TopluIptalOdemeEmriType TopluIptalIslemi(TopluIptalOdemeEmriType pType)
        {
            TopluIptalOdemeEmriType iParam = new TopluIptalOdemeEmriType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The tick count is turned into text once, so every row this call touches gets the
            // same LogIslemNo.
            string islemNo = DateTime.Now.Ticks.KentString();
            #region bstik ve detay güncellenir
            // Id and BvkTebligatOdemeBaslikId are taken from BaslikId, so whatever ids the
            // incoming objects held are replaced.
            pType.odemeEmriBaslik.Id = pType.BaslikId;
            string ilDeg;
            pType.odemeEmriBaslik.LogIslemNo = ilDeg = islemNo;
            pType.odemeEmriBaslik.SetDegisenler(ilDeg);
            // IptalAciklama is set only on the record object, from IptalAciklamasi in the request.
            pType.odemeEmriBaslik.IptalAciklama = ilDeg = pType.IptalAciklamasi;
            pType.odemeEmriBaslik.SetDegisenler(ilDeg);
            pType.odemeEmriDetay.BvkTebligatOdemeBaslikId = pType.BaslikId;
            pType.odemeEmriDetay.LogIslemNo = ilDeg = islemNo;
            pType.odemeEmriDetay.SetDegisenler(ilDeg);
            #endregion bstik ve detay güncellenir
            #region TransactionScope
            using (TransactionScope tsWs = new TransactionScope())
            {
                try
                {
                    // Details are cancelled first. If this throws, the record itself is never
                    // touched.
                    iParam.odemeEmriDetay = new BvkTebligatOdemeDetayCI().Iptal(pType.odemeEmriDetay, pType.ServisKontrol);

                }
                catch (Exception)
                {
                    // An exception from either call is caught without keeping its message. The
                    // scope is disposed without Complete, rolling back, and iParam is returned
                    // with no fields set by this method.
                    tsWs.Dispose();
                    return iParam;
                }
                try
                {
                    // The record is cancelled after all its details were cancelled in the same
                    // transaction, carrying the IptalAciklama set above.
                    iParam.odemeEmriBaslik = new BvkTebligatOdemeBaslikCI().Iptal(pType.odemeEmriBaslik, pType.ServisKontrol);
                }
                catch (Exception)
                {
                    tsWs.Dispose();
                    return iParam;
                }

                // Reached only when both Iptal calls returned without throwing.
                tsWs.Complete();
            }
            #endregion TransactionScope



            return iParam;
        }

        public BvkTebligatOdemeBaslikType OkuSonKodu(BvkTebligatOdemeBaslikType pType)
        {
            BvkTebligatOdemeBaslikType paramIslem = new BvkTebligatOdemeBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Same as the SONKOD branch of Islem.
            paramIslem.odemeBaslik.TebligatNo = new BvkTebligatOdemeBaslikCI().OkuSonKod(pType.aramaYil);
            return paramIslem;
        }

        /// <summary>
        /// Gathers the odeme emri, general and user parameters in one call. The user row is keyed
        /// by aramaBelgeTipi and aramaKullaniciID.
        /// </summary>
        public BvkTebligatOdemeBaslikType OdemeEmriParametrelerOku(BvkTebligatOdemeBaslikType pType)
        {
            BvkTebligatOdemeBaslikType paramIslem = new BvkTebligatOdemeBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            paramIslem.OdemeEmriParametre = new BvkTebligatOdemeEmriParametreCI().Oku();
            paramIslem.GenelParametre = new BvkTebligatGenelParametreCI().Oku();
            paramIslem.KullaniciParametreCL = new BvkTebligatKullaniciParametreCI().OkuKey(pType.aramaBelgeTipi, pType.aramaKullaniciID);
            return paramIslem;
        }

        public BvkTebligatOdemeBaslikType KayitOku(BvkTebligatOdemeBaslikType pType)
        {
            BvkTebligatOdemeBaslikType dTemp = new BvkTebligatOdemeBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Reads by Yil and TebligatNo only. Unlike the OKUKEY branch of Islem, it does not
            // look up BVKTEBHACIZBASLIK.
            dTemp.odemeBaslik = new BvkTebligatOdemeBaslikCI().OkuKey(pType.odemeBaslik.Yil, pType.odemeBaslik.TebligatNo);
            return dTemp;
        }

        public BvkTebligatOdemeBaslikType KayitDetayOku(BvkTebligatOdemeBaslikType pType)
        {
            BvkTebligatOdemeBaslikType iParam = new BvkTebligatOdemeBaslikType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sqlSorgu = "";
            // BB links each tahakkuk detail to its beyan. BOLUMTIPI comes from
            // FN_BVKBEYANBOLUMTIPI and is turned into a label by DECODE, while NETMATRAH and VERGI
            // come from the tahakkuk detail. SONUCTOPLAM adds BORCGECIKME to BORCTOPLAM. Rows are
            // limited to B.ID = aramaID and ordered by DETAYSIRA. Because the join to BB is a LEFT
            // join, a detail with no BB match still appears, with NULL BB columns.
            sqlSorgu = string.Format("SELECT  D.DETAYSIRA, BB.BOLUMTIPIADI, D.ACIKLAMA  , D.DOSYANO,\r\n" +
                "                                        D.YILTAKSIT, D.TAHAKKUKTARIHI, D.VADETARIHI,BB.NETMATRAH,BB.VERGI,\r\n" +
                "                                        D.BORCTUTAR AS TUTAR, D.BORCKDV AS KDV, D.BORCTOPLAM AS TOPLAM, D.BORCGECIKME AS GECIKME,\r\n" +
                "                                        D.BORCTOPLAM+D.BORCGECIKME AS SONUCTOPLAM, BB.BEYANTIPI, BB.BOLUMTIPI, BB.BEYANTIPIADI, D.BVKTAHAKKUKDETAYID\r\n" +
                "                                        ,FN_NUMADRES(bb.NUMBAGIMSIZBOLUMID) AS BEYANADRES,FN_EMLAKBEYANADAPARSEL(BB.BVKBEYANID) ADAPARSEL\r\n" +
                "                                        FROM BVKTEBODEMEDETAY D \r\n" +
                "                                        LEFT JOIN BVKTEBODEMEBASLIK B ON D.BVKTEBODEMEBASLIKID = B.ID\r\n" +
                "                                        LEFT JOIN (SELECT FN_BVKBEYANBOLUMTIPI(B.BEYANTIPI) AS BOLUMTIPI,\r\n" +
                "                                                    DECODE(FN_BVKBEYANBOLUMTIPI(B.BEYANTIPI),1,'Emlak',2,'Su',3,'Çtv',4,'İlan Reklam',\r\n" +
                "                                                        5,'Genel Tahakkuk',6,'Kira',7,'Yat. Katılım',8,'A. Ç. Ruhsatı',9,'Hal',10,'Emanet') AS BOLUMTIPIADI,\r\n" +
                "                                                    B.BEYANTIPI,FN_BVKBEYANTIPIADI(B.BEYANTIPI) AS BEYANTIPIADI, TD.ID AS THKDETAYID ,b.NUMBAGIMSIZBOLUMID,TB.BVKBEYANID,\r\n" +
                "                                                    td.NETMATRAH,td.VERGI\r\n" +
                "                                                    FROM BVKTAHAKKUKBASLIK TB\r\n" +
                "                                                    LEFT JOIN BVKTAHAKKUKDETAY TD ON TB.ID=TD.BVKTAHAKKUKBASLIKID\r\n" +
                "                                                    LEFT JOIN BVKBEYAN B ON TB.BVKBEYANID = B.ID) BB ON BB.THKDETAYID=D.BVKTAHAKKUKDETAYID\r\n" +
                "                                        WHERE B.ID = {0} ORDER BY D.DETAYSIRA", pType.aramaID.SqlKolonEkle());
            // The result goes back as table DETAY in Data.
            DataTable dtDetay = VtIslem.ExecuteReader(sqlSorgu);
            dtDetay.TableName = "DETAY";
            iParam.Data.Tables.Add(dtDetay);
            return iParam;
        }
         
        /// <summary>
        /// Builds the overdue debt list for one sicil code from V_BVKBORC, with optional narrowing,
        /// and returns it as table BORC in Data. Each row carries a GECIKME computed for the
        /// database date and SONUCTOPLAM = TOPLAM + GECIKME. For example, TOPLAM 100 with GECIKME
        /// 12.5 gives 112.5.
        /// </summary>
        public BvkTebligatOdemeBaslikType BorcOku(BvkTebligatOdemeBaslikType pType)
        {
            BvkTebligatOdemeBaslikType paramIslem = new BvkTebligatOdemeBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sqlSorgu = "";
            // DURUM is 1 when any BVKTEBODEMEDETAY row already references this tahakkuk detail (TD
            // holds its MAX(ID)), and 0 otherwise; it does not filter rows by itself. The date
            // given to FN_GECIKMEHESAP comes from VtIslem.VtOracleTarih() formatted by
            // KentDateString, and is evaluated separately for GECIKME and for SONUCTOPLAM.
            sqlSorgu = "SELECT CASE WHEN TD.ID>0 THEN 1 ELSE 0 END DURUM, BB.BOLUMTIPIADI,\r\n" +
                        "                        BB.BEYANTIPIADI || '-' || V.VERGIADI || '-' || V.SICILBEYANSIRA || '-' || V.VADEYILI || '-' || V.TAKSITNO||'  '||FN_REKLAMACIKLAMA(V.BVKBEYANID,V.BEYANALTSIRA)  AS ACIKLAMA,\r\n" +
                        "                        TO_CHAR(V.VADEYILI)||'/'||TO_CHAR(V.TAKSITNO) AS TAKSITNO, V.TAHAKKUKTARIHI,\r\n" +
                        "                        V.VADETARIHI, V.BORCTUTAR AS TUTAR, V.BORCKDV AS KDV, V.BORCTOPLAM AS TOPLAM,\r\n" +
                        "                        FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + VtIslem.VtOracleTarih().KentDateString().SqlKolonEkle() + " ) AS GECIKME, \r\n" +
                        "                        V.BORCTOPLAM + FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + VtIslem.VtOracleTarih().KentDateString().SqlKolonEkle() + " ) AS SONUCTOPLAM, BB.BOLUMTIPI, \r\n" +
                        "                        BB.BEYANTIPI,BB.BEYANTIPIADI,V.BVKTAHAKKUKDETAYID, FN_SICILBEYANDOSYANO(V.BVKSICILID,V.SBTBOLGEID,V.BOLUMTIPI,V.BEYANTIPI) AS DOSYANO\r\n" +
                        "                                    \r\n" +
                        "                        FROM V_BVKBORC V\r\n" +
                        "                        LEFT JOIN BVKSICIL S ON V.BVKSICILID=S.ID\r\n" +
                        "                        LEFT JOIN (SELECT MAX(ID) AS ID,BVKTAHAKKUKDETAYID \r\n" +
                        "                                    FROM BVKTEBODEMEDETAY GROUP BY BVKTAHAKKUKDETAYID) TD ON TD.BVKTAHAKKUKDETAYID = V.BVKTAHAKKUKDETAYID\r\n" +
                        "                        LEFT JOIN (SELECT FN_BVKBEYANBOLUMTIPI(B.BEYANTIPI) AS BOLUMTIPI,\r\n" +
                        "                                    DECODE(FN_BVKBEYANBOLUMTIPI(B.BEYANTIPI),1,'Emlak',2,'Su',3,'Çtv',4,'İlan Reklam',\r\n" +
                        "                                        5,'Genel Tahakkuk',6,'Kira',7,'Yat. Katılım',8,'A. Ç. Ruhsatı',9,'Hal',10,'Emanet') AS BOLUMTIPIADI,\r\n" +
                        "                                    B.BEYANTIPI,FN_BVKBEYANTIPIADI(B.BEYANTIPI) AS BEYANTIPIADI, TD.ID AS THKDETAYID\r\n" +
                        "                                    FROM BVKTAHAKKUKBASLIK TB\r\n" +
                        "                                    LEFT JOIN BVKTAHAKKUKDETAY TD ON TB.ID=TD.BVKTAHAKKUKBASLIKID\r\n" +
                        "                                    LEFT JOIN BVKBEYAN B ON TB.BVKBEYANID = B.ID) BB ON BB.THKDETAYID=V.BVKTAHAKKUKDETAYID                                     \r\n" +
                        "                        WHERE S.KODU=" + pType.aramaSicilNo.SqlKolonEkle();

            // Only installments whose VADETARIHI lies before the database's current time are
            // listed.
            sqlSorgu += " AND V.VADETARIHI < SYSDATE ";

            // With TebligatTekrari 0, a debt is hidden if it already sits on a non-cancelled
            // record with TEBLIGDURUMU 0 or 1. A debt whose records are all cancelled or have
            // TEBLIGDURUMU 2 stays listed. Any nonzero TebligatTekrari skips this filter.
            if (pType.TebligatTekrari == 0)
                sqlSorgu += "AND NOT EXISTS (SELECT * \r\n" +
                            "                                                FROM BVKTEBODEMEDETAY O \r\n" +
                            "                                                LEFT JOIN BVKTEBODEMEBASLIK B ON B.ID=O.BVKTEBODEMEBASLIKID \r\n" +
                            "                                                WHERE O.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID  \r\n" +
                            "                                                AND B.IPTALDURUMU=0 \r\n" +
                            "                                                AND B.TEBLIGDURUMU IN (0,1))";


            // The id and type lists go through SayiListesi before being placed inside IN ( ... ).
            // A value whose text is "3,5,8" yields IN ( 3,5,8 ).
            if (pType.aramaTahakkukDetayIdler.Length > 0)
                sqlSorgu += " AND V.bvktahakkukdetayid IN ( " + SayiListesi(pType.aramaTahakkukDetayIdler) + " )";

            if (pType.DetayliAramaType.BolumTipleri.Length > 0)
                sqlSorgu += " AND V.BOLUMTIPI IN ( " + SayiListesi(pType.DetayliAramaType.BolumTipleri) + " )";

            if (pType.DetayliAramaType.BeyanTipleri.Length > 0)
                sqlSorgu += " AND V.BEYANTIPI IN ( " + SayiListesi(pType.DetayliAramaType.BeyanTipleri) + " )";

            // Each range bound applies only when it is positive, so a bound of 0 leaves that side
            // open. For example, BslTaksitNo 2 with BtsTaksitNo 0 keeps TAKSITNO 2 and above.
            if (pType.DetayliAramaType.BslBeyanSira > 0)
                sqlSorgu += " AND V.SICILBEYANSIRA>=" + pType.DetayliAramaType.BslBeyanSira.SqlKolonEkle();
            if (pType.DetayliAramaType.BtsBeyanSira > 0)
                sqlSorgu += " AND V.SICILBEYANSIRA<=" + pType.DetayliAramaType.BtsBeyanSira.SqlKolonEkle();

            if (pType.DetayliAramaType.BslVadeYili > 0)
                sqlSorgu += " AND V.VADEYILI>=" + pType.DetayliAramaType.BslVadeYili.SqlKolonEkle();
            if (pType.DetayliAramaType.BtsVadeYili > 0)
                sqlSorgu += " AND V.VADEYILI<=" + pType.DetayliAramaType.BtsVadeYili.SqlKolonEkle();


            if (pType.DetayliAramaType.BslTaksitNo > 0)
                sqlSorgu += " AND V.TAKSITNO>=" + pType.DetayliAramaType.BslTaksitNo.SqlKolonEkle();

            if (pType.DetayliAramaType.BtsTaksitNo > 0)
                sqlSorgu += " AND V.TAKSITNO<=" + pType.DetayliAramaType.BtsTaksitNo.SqlKolonEkle();

            // Ordering by VADETARIHI and then BVKTAHAKKUKDETAYID gives a fixed order when several
            // installments share a due date.
            sqlSorgu += " ORDER BY V.VADETARIHI,V.BVKTAHAKKUKDETAYID";

            DataTable dtBorc = VtIslem.ExecuteReader(sqlSorgu);
            dtBorc.TableName = "BORC";
            paramIslem.Data.Tables.Add(dtBorc);

            return paramIslem;

        }

        /// <summary>
        /// Saves a record and its details inside one RequiresNew transaction, in this order: the
        /// optional posta beyan and tahakkuk through PostaUcretiKayit, the record, the sicil flag,
        /// the DetayList rows, and a detail row for the posta tahakkuk. IslemSonuc becomes true
        /// only when every step succeeded. Any failure returns IslemSonuc false with a message and
        /// rolls everything back.
        /// </summary>
        public BvkTebligatOdemeBaslikType KayitYaz(BvkTebligatOdemeBaslikType pType)
        {
            BvkTebligatOdemeBaslikType paramIslem = new BvkTebligatOdemeBaslikType();
            PostaUcretiTahakkukType iPostaUcreti = new PostaUcretiTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //Bu kısımda kayıt ekleme veya güncelleme gidiş aynı
            //Her satırda işlemi birbirine bağlayan bir log no olmalıdır

            string logIslemNo = DateTime.Now.Ticks.KentString();

            // kayitVarmi is fixed from the incoming Id before anything is saved. When Id > 0, the
            // call saves the record (and may set the sicil flag) but skips both detail steps.
            bool kayitVarmi = false;

            if (pType.odemeBaslik.Id > 0)
                kayitVarmi = true;
            
            string comHacKontrol = "";

            // RequiresNew starts a transaction of its own even if the caller already has one, with
            // a timeout of 0 h 20 min 0 s. Once that time passes, the transaction is aborted and
            // Complete no longer commits it.
            TimeSpan timeoutTime = new TimeSpan(0, 20, 0);
            using (TransactionScope tsWs = new TransactionScope(TransactionScopeOption.RequiresNew, timeoutTime))
            {
                #region Posta Ücreti Kaydetme ve BAşlığı Güncelleme PostaTahakkukDetayId alma
                // The posta step runs only when at least one tahakkuk detail is supplied. Only the
                // Beyan and the first list item receive the log number here.
                if (pType.PostaTahakkukType.TahakkukDetayList.Count > 0)
                {
                    pType.PostaTahakkukType.Beyan.LogIslemNo = logIslemNo;
                    pType.PostaTahakkukType.TahakkukDetayList[0].LogIslemNo = logIslemNo;
                    // PostaUcretiKayit opens its own TransactionScope with the default option,
                    // which joins this ambient transaction. Its writes therefore commit or roll
                    // back together with the rest of KayitYaz.
                    iPostaUcreti = PostaUcretiKayit(pType.PostaTahakkukType);
                    if (iPostaUcreti.IslemSonuc == false)
                    {
                        paramIslem.IslemSonuc = false;
                        paramIslem.IslemSonucAciklama = iPostaUcreti.IslemSonucAciklama;
                        tsWs.Dispose();
                        return paramIslem;
                    }
                }

                long ThkDetayId;
                // PostaTahakkukDetayId is copied from iPostaUcreti even when the posta step was
                // skipped. In that case the value comes from the freshly built
                // PostaUcretiTahakkukType.
                pType.odemeBaslik.PostaTahakkukDetayId = ThkDetayId = iPostaUcreti.PostaTahakkukDetayId;
                pType.odemeBaslik.SetDegisenler(ThkDetayId);
                string ilDeg;
                pType.odemeBaslik.LogIslemNo = ilDeg = logIslemNo;
                pType.odemeBaslik.SetDegisenler(ilDeg);
                #endregion Posta Ücreti Kaydetme ve BAşlığı Güncelleme PostaTahakkukDetayId alma


                // The record is saved after the posta step, so it already carries
                // PostaTahakkukDetayId and the shared log number.
                paramIslem.odemeBaslik = new BvkTebligatOdemeBaslikCI().Kayit(pType.odemeBaslik, pType.ServisKontrol);

                // A failed save returns its SonucAciklama, and the posta beyan and tahakkuk
                // written earlier are rolled back with it.
                if (paramIslem.odemeBaslik.KayitEdildimi == false)
                {
                    paramIslem.IslemSonuc = false;
                    paramIslem.IslemSonucAciklama = paramIslem.odemeBaslik.SonucAciklama;
                    tsWs.Dispose();
                    return paramIslem;
                }

                #region Sicil kaydındaki Tebligattan Muaftır seçili ise borçlu seçilmemelidir
                // When the saved record has TebligDurumu 2 and IadeTebligatGonderilmeyecek 1, the
                // sicil with the record's SicilKodu gets TEBLIGATGONDERILMEZ = 1. The update is
                // stamped with the log number, and with the user id and SistemTarih from
                // ServisKontrol. Teblig_IadeGirisIslemi runs the same update.
                if (paramIslem.odemeBaslik.TebligDurumu == 2 && paramIslem.odemeBaslik.IadeTebligatGonderilmeyecek == 1)
                {
                    try
                    {
                        comHacKontrol = string.Format(
                                    "UPDATE BVKSICIL\r\n" +
                                    "                                    SET \r\n" +
                                    "                                    LOGISLEMNO = {0},\r\n" +
                                    "                                    SONKAYITKULLANICIID = {1},\r\n" +
                                    "                                    SONKAYITTARIHI = {2},\r\n" +
                                    "                                    TEBLIGATGONDERILMEZ = 1\r\n" +
                                    "                                    WHERE KODU = " + paramIslem.odemeBaslik.SicilKodu.SqlKolonEkle(),
                                    logIslemNo.SqlKolonEkle(),
                                    pType.ServisKontrol.KullaniciId.SqlKolonEkle(),
                                    pType.ServisKontrol.SistemTarih.SqlKolonEkle());
                        VtIslem.ExecuteNonQuery(comHacKontrol);
                    }
                    catch (OracleException ex)
                    {
                        // Only an OracleException is caught here. Its message is returned, and the
                        // whole save rolls back.
                        paramIslem.IslemSonuc = false;
                        paramIslem.IslemSonucAciklama = ex.Message;
                        tsWs.Dispose();
                        return paramIslem;
                    }
                }


                #endregion Bitti

                //DEt Kaydı
                if (kayitVarmi == false)
                {
                    // For new records only, each DetayList item is tied to the saved record's Id
                    // and the log number, then saved in list order. The first failed save rolls
                    // back the record and every earlier detail.
                    foreach (BvkTebligatOdemeDetayCL iTemp in pType.DetayList)
                    {
                        iTemp.BvkTebligatOdemeBaslikId = ThkDetayId = paramIslem.odemeBaslik.Id;
                        iTemp.SetDegisenler(ThkDetayId);
                        iTemp.LogIslemNo = ilDeg = logIslemNo;
                        iTemp.SetDegisenler(ilDeg);
                        // paramIslem.odemeDetay holds the last saved detail, and a posta detail
                        // written below replaces it.
                        paramIslem.odemeDetay = new BvkTebligatOdemeDetayCI().Kayit(iTemp, pType.ServisKontrol);
                        if (paramIslem.odemeDetay.KayitEdildimi == false)
                        {
                            paramIslem.IslemSonuc = false;
                            paramIslem.IslemSonucAciklama = paramIslem.odemeDetay.SonucAciklama;
                            tsWs.Dispose();
                            return paramIslem;
                        }
                    }
                }
                #region Posta Ücreti Kaydetme
                // This step runs after DetayList is saved because the DETAYSIRA subquery takes the
                // highest DetaySira already stored under this record. For example, with DetayList
                // rows 1, 2 and 3 stored, the posta row gets 4. It is skipped for existing records
                // and when no posta tahakkuk id came back.
                if (iPostaUcreti.PostaTahakkukDetayId > 0 && kayitVarmi == false)
                {
                    // The tahakkuk detail is selected by its own id. GECIKME is computed by
                    // FN_GECIKMEHESAP for SYSDATE formatted as dd/mm/yyyy.
                    comHacKontrol = string.Format(
                            "SELECT BVKTAHAKKUKDETAYID, (SELECT MAX(DETAYSIRA)+1 FROM BVKTEBODEMEDETAY WHERE BVKTEBODEMEBASLIKID={0}) AS DETAYSIRA,\r\n" +
                            "                                                            TD.TUTAR,TD.KDV,TD.TOPLAM,FN_GECIKMEHESAP(TD.BVKTAHAKKUKDETAYID,TO_CHAR(SYSDATE,'dd/mm/yyyy')) AS GECIKME,\r\n" +
                            "                                                            TD.VERGIADI  AS ACIKLAMA, TD.VADEYILI||'/'||TD.TAKSITNO AS YILTAKSIT,TD.VADETARIHI,TD.TAHAKKUKTARIHI\r\n" +
                            "                                            FROM V_BVKTAHAKKUKDETAY TD\r\n" +
                            "                                            WHERE TD.BVKTAHAKKUKDETAYID = {1}", paramIslem.odemeBaslik.Id.SqlKolonEkle(), iPostaUcreti.PostaTahakkukDetayId.SqlKolonEkle());
                    DataTable dtTemp = VtIslem.ExecuteReader(comHacKontrol);
                    if (dtTemp.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtTemp.Rows.Count; i++)
                        {
                            BvkTebligatOdemeDetayCL iTemp = new BvkTebligatOdemeDetayCL();
                            // Each posta detail starts from a new BvkTebligatOdemeDetayCL with Id
                            // 0 and, further down, KayitVarmi false.
                            iTemp.Id = ThkDetayId = 0;
                            iTemp.SetDegisenler(ThkDetayId);
                            iTemp.BvkTebligatOdemeBaslikId = ThkDetayId = paramIslem.odemeBaslik.Id;
                            iTemp.SetDegisenler(ThkDetayId);
                            iTemp.BvkTahakkukDetayId = ThkDetayId = dtTemp.Rows[i]["BVKTAHAKKUKDETAYID"].KentLong();
                            iTemp.SetDegisenler(ThkDetayId);
                            // Adding i keeps sequence numbers distinct when the query returns
                            // several rows. For example, with MAX+1 = 4, the rows get 4, 5 and 6.
                            iTemp.DetaySira = ThkDetayId = dtTemp.Rows[i]["DETAYSIRA"].KentLong() + i.KentLong();
                            iTemp.SetDegisenler(ThkDetayId);
                            decimal ThkDetaySira;
                            iTemp.BorcTutar = ThkDetaySira = dtTemp.Rows[i]["TUTAR"].KentDecimal();
                            iTemp.SetDegisenler(ThkDetaySira);
                            iTemp.BorcKdv = ThkDetaySira = dtTemp.Rows[i]["KDV"].KentDecimal();
                            iTemp.SetDegisenler(ThkDetaySira);
                            iTemp.BorcToplam = ThkDetaySira = dtTemp.Rows[i]["TOPLAM"].KentDecimal();
                            iTemp.SetDegisenler(ThkDetaySira);
                            iTemp.BorcGecikme = ThkDetaySira = dtTemp.Rows[i]["GECIKME"].KentDecimal();
                            iTemp.SetDegisenler(ThkDetaySira);
                            iTemp.Aciklama = ilDeg = dtTemp.Rows[i]["ACIKLAMA"].KentString();
                            iTemp.SetDegisenler(ilDeg);
                            iTemp.YilTaksit = ilDeg = dtTemp.Rows[i]["YILTAKSIT"].KentString();
                            iTemp.SetDegisenler(ilDeg);
                            DateTime? ThkDetayTarih;
                            iTemp.VadeTarihi = ThkDetayTarih = dtTemp.Rows[i]["VADETARIHI"].KentDate();
                            iTemp.SetDegisenler(ThkDetayTarih);
                            iTemp.TahakkuTarihi = ThkDetayTarih = dtTemp.Rows[i]["TAHAKKUKTARIHI"].KentDate();
                            iTemp.SetDegisenler(ThkDetayTarih);
                            iTemp.LogIslemNo = ilDeg = logIslemNo;
                            iTemp.SetDegisenler(ilDeg);
                            iTemp.SetDegisenler(iTemp.KayitVarmi = false);
                            paramIslem.odemeDetay = new BvkTebligatOdemeDetayCI().Kayit(iTemp, pType.ServisKontrol);
                            if (paramIslem.odemeDetay.KayitEdildimi == false)
                            {
                                paramIslem.IslemSonuc = false;
                                paramIslem.IslemSonucAciklama = paramIslem.odemeDetay.SonucAciklama;
                                tsWs.Dispose();
                                return paramIslem;
                            }
                        }
                    }
                    else
                    {
                        // When V_BVKTAHAKKUKDETAY returns no row for PostaTahakkukDetayId, the
                        // whole save is refused and rolled back.
                        paramIslem.IslemSonuc = false;
                        paramIslem.IslemSonucAciklama = "Posta ücreti tahakkkuku bulunamadı.";
                        tsWs.Dispose();
                        return paramIslem;
                    }

                }
                #endregion Posta Ücreti Kaydetme
                // IslemSonuc is set before Complete. Complete only marks the scope, and the commit
                // happens when the using block disposes it.
                paramIslem.IslemSonuc = true;
                tsWs.Complete();
            }
            return paramIslem;
        }
        /// <summary>
        /// Performs the same validation and writes as PostaUcretiTahakkukuKayit, but without
        /// IstekKontrol; each rejection sets IslemSonuc false and success sets it true. KayitYaz
        /// calls it after its own IstekKontrol and reads IslemSonuc to decide whether to continue.
        /// </summary>
        public PostaUcretiTahakkukType PostaUcretiKayit(PostaUcretiTahakkukType pType)
        {
            PostaUcretiTahakkukType paramIslem = new PostaUcretiTahakkukType();
            // The checks, their order and their message texts match PostaUcretiTahakkukuKayit.
            SbtBolgeCL iParamBolge = new SbtBolgeCI().OkuId(pType.Beyan.BolgeId);
            if (iParamBolge.KayitVarmi == false)
            {
                paramIslem.IslemSonuc = false;
                paramIslem.IslemSonucAciklama = "Bölge tanımlı değil(BvkSicilTahakkukSV.Svc_Kayit)";
                return paramIslem;
            }
            BvkSicilCI iDalSicil = new BvkSicilCI();
            if (iDalSicil.OkuIdVarmi(pType.Beyan.SicilId) == false)
            {
                paramIslem.IslemSonuc = false;
                paramIslem.IslemSonucAciklama = "Sicil tanımlı değil(BvkSicilTahakkukSV.Svc_Kayit)";
                return paramIslem;
            }
            if (pType.Beyan.BeyanSekli.KentInt() != (int)Kent.Common.Enums.BvkBeyanSekliEnum.Manuel
                && pType.Beyan.BeyanSekli.KentInt() != (int)Kent.Common.Enums.BvkBeyanSekliEnum.Sicilden)
            {
                paramIslem.IslemSonuc = false;
                paramIslem.IslemSonucAciklama = "Beyan alma şekli hatalı (GayriMenkülden veya Sicilden) (1 veya 2)-(BvkSicilTahakkukSV.Svc_Kayit)";
                return paramIslem;
            }
            if (pType.Beyan.BeyanTarihi.KentIsDate() == false)
            {
                paramIslem.IslemSonuc = false;
                paramIslem.IslemSonucAciklama = "Beyan tarihi boş geçilemez(BvkSicilTahakkukSV.Svc_Kayit)";
                return paramIslem;
            }
            if (pType.Beyan.KabulTarihi.KentIsDate() == false)
            {
                paramIslem.IslemSonuc = false;
                paramIslem.IslemSonucAciklama = "Beyan kabul tarihi boş geçilemez(BvkSicilTahakkukSV.Svc_Kayit)";
                return paramIslem;
            }
            if (pType.TahakkukTarihi.KentIsDate() == false && pType.TahakkukDetayKayitEdilsinmi)
            {
                paramIslem.IslemSonuc = false;
                paramIslem.IslemSonucAciklama = "Tahakkuk tarihi oluşturulmamış(BvkSicilTahakkukSV.Svc_Kayit)";
                return paramIslem;
            }

            #region TransactionScope
            // When called from KayitYaz, this scope joins that method's transaction. Disposing it
            // here without Complete aborts the caller's transaction too, and Complete below only
            // votes to commit; nothing is committed until KayitYaz's scope completes.
            using (TransactionScope tsWs = new TransactionScope())
            {
                #region Beyan Başlık Kayıt
                //Kayıt -Düzenleme
                pType.Beyan.HedefId = pType.Beyan.SicilId;//Beyandaki hedef şimdilik sicilin aynısı
                pType.Beyan.DetayKod = 0;//Beyanda Detay=0
                // HedefId and DetayKod are set on the caller's Beyan object before the save, so
                // the caller sees them changed after the call.
                paramIslem.Beyan = new BvkBeyanCI().Kayit(pType.Beyan, pType.ServisKontrol);
                if (paramIslem.Beyan.KayitEdildimi == false)
                {
                    paramIslem.IslemSonuc = false;
                    paramIslem.IslemSonucAciklama = paramIslem.Beyan.SonucAciklama;
                    tsWs.Dispose();
                    return paramIslem;
                }
                #endregion Beyan Başlık Kayıt
                #region Beyan Genel Tahakkuk seçenekleri varsa kayıt edilir
                string sqlSecenek = "";
                sqlSecenek = "SELECT BVKBEYANID FROM BVKBEYANDETAYGENTHKCESITLI WHERE BVKBEYANID = " + paramIslem.Beyan.Id.SqlKolonEkle();
                // Same upsert of the BVKBEYANDETAYGENTHKCESITLI row as in
                // PostaUcretiTahakkukuKayit.
                long dtKayitVarmi = VtIslem.ExecuteScalar(sqlSecenek).KentLong();
                if (dtKayitVarmi > 0)
                {
                    sqlSecenek = "UPDATE BVKBEYANDETAYGENTHKCESITLI SET \r\n" +
                                 "                             ENCUMENNO = 0, CILTNO = 0, SAHIFENO = 0, MATRAH = 0, TAKSITSAYISI = 0,\r\n" +
                                 "                             ENCUMENTARIH = " + pType.Beyan.BeyanTarihi.SqlKolonEkle() + "\r\n" +
                                 "                         WHERE BVKBEYANID = " + dtKayitVarmi.SqlKolonEkle();
                    VtIslem.ExecuteNonQuery(sqlSecenek);
                }
                if (dtKayitVarmi == 0)
                {
                    sqlSecenek = "INSERT INTO BVKBEYANDETAYGENTHKCESITLI \r\n" +
                                    "                            (BVKBEYANID,ENCUMENNO,CILTNO,SAHIFENO,MATRAH,TAKSITSAYISI,ENCUMENTARIH) \r\n" +
                                    "                            VALUES\r\n" +
                                    "                            ( " + paramIslem.Beyan.Id.SqlKolonEkle() + ",\r\n" +
                                    "                            0,0,0,0,0," + pType.Beyan.BeyanTarihi.SqlKolonEkle() + ")";
                    VtIslem.ExecuteNonQuery(sqlSecenek);
                }
                #endregion Gelir Beyan Genel Tahakkuk seçenekleri kayıt edilir (Hesaplama için)
                #region detay varsa kayıt yapılır

                // The tahakkuk rows are written only when the flag is on, the beyan has an Id, and
                // the list is non-empty.
                if (pType.TahakkukDetayKayitEdilsinmi && paramIslem.Beyan.Id > 0 && pType.TahakkukDetayList.Count > 0)
                {
                    string tahErrMsg = "";

                    tahErrMsg = new BvkTahakkukCI().TahakkukKayit(pType.ModulKodu, paramIslem.Beyan.Id, pType.TahakkukTarihi, pType.TahakkukDetayList, pType.ServisKontrol);



                    // An empty string from TahakkukKayit means success; any other text is the
                    // error returned to KayitYaz.
                    if (tahErrMsg.Length > 0)
                    {
                        paramIslem.IslemSonuc = false;
                        paramIslem.IslemSonucAciklama = tahErrMsg;
                        tsWs.Dispose();
                        return paramIslem;
                    }
                }
                
                #endregion detay varsa kayıt yapılır
                tsWs.Complete();
            }
            #endregion TransactionScope

            // When called from KayitYaz, this read runs inside the caller's still-open
            // transaction. The id becomes the record's PostaTahakkukDetayId and the key for the
            // posta detail row.
            string sqlSacCom = "SELECT BVKTAHAKKUKDETAYID FROM V_BVKTAHAKKUKDETAY WHERE BVKBEYANID=" + paramIslem.Beyan.Id.SqlKolonEkle();
            paramIslem.PostaTahakkukDetayId = VtIslem.ExecuteScalar(sqlSacCom).KentLong();
            paramIslem.IslemSonuc = true;
            return paramIslem;
        }

        /// <summary>
        /// Cancels a record in one transaction and, when the incoming Id is 0 or less, also each
        /// DetayList item. The first failed cancellation returns IslemSonuc false with the returned
        /// SonucAciklama and rolls back.
        /// </summary>
        public BvkTebligatOdemeBaslikType KayitIptal(BvkTebligatOdemeBaslikType pType)
        {
            BvkTebligatOdemeBaslikType iParam = new BvkTebligatOdemeBaslikType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // One tick-based log number is shared by the record and every cancelled detail.
            string logIslemNo = DateTime.Now.Ticks.KentString();

            bool kayitVarmi = false;

            if (pType.odemeBaslik.Id > 0)
                kayitVarmi = true;

            #region BvkTebligatOdemeYazilmaIslemi
            #region TransactionScope
            using (TransactionScope tsWs = new TransactionScope())
            {
                #region Gelen Odeme baslik ıd sahip ve detayları Iptal edilir
                string ilDeg;
                // The log number is assigned and handed to SetDegisenler in one expression.
                pType.odemeBaslik.SetDegisenler(pType.odemeBaslik.LogIslemNo = ilDeg = logIslemNo);

                // Iptal receives the caller's odemeBaslik with only LogIslemNo added.
                iParam.odemeBaslik = new BvkTebligatOdemeBaslikCI().Iptal(pType.odemeBaslik, pType.ServisKontrol);

                // Success is judged by IptalEdildimi, not by KayitEdildimi as in the save paths.
                if (iParam.odemeBaslik.IptalEdildimi == false)
                {
                    iParam.IslemSonuc = false;
                    iParam.IslemSonucAciklama = iParam.odemeBaslik.SonucAciklama;
                    tsWs.Dispose();
                    return iParam;
                }
                #region Detay iptal edilir
                // Details are cancelled only when the incoming record had no Id; with Id > 0, only
                // Iptal on the record runs. Each detail is given the Id returned by that Iptal.
                if (kayitVarmi == false)
                {
                    foreach (BvkTebligatOdemeDetayCL iTemp in pType.DetayList)
                    {
                        iTemp.SetDegisenler(iTemp.BvkTebligatOdemeBaslikId = iParam.odemeBaslik.Id);
                        iTemp.SetDegisenler(iTemp.LogIslemNo = ilDeg = logIslemNo);
                        // Each detail cancellation is checked by IptalEdildimi. The first failure
                        // also rolls back the record's cancellation.
                        iParam.odemeDetay = new BvkTebligatOdemeDetayCI().Iptal(iTemp, pType.ServisKontrol);
                        if (iParam.odemeDetay.IptalEdildimi == false)
                        {
                            iParam.IslemSonuc = false;
                            iParam.IslemSonucAciklama = iParam.odemeDetay.SonucAciklama;
                            tsWs.Dispose();
                            return iParam;
                        }
                    }
                    #endregion Detay iptal edilir
                }
                #endregion Gelen Odeme baslik ıd sahip ve detayları Iptal edilir
                iParam.IslemSonuc = true;
                tsWs.Complete();

            }
            #endregion TransactionScope

            #endregion BvkTebligatOdemeYazilmaIslemi

            return iParam;
        }

        public BvkTebligatOdemeBaslikType KullaniciParametreKayitYaz(BvkTebligatOdemeBaslikType pType)
        {
            //Her Web Service dll'e başvuruda kimlik kontrolü yapılmalıdır
            BvkTebligatOdemeBaslikType paramIslem = new BvkTebligatOdemeBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Performs the same save as KullaniciParametreIslem with KAYIT.
            paramIslem.KullaniciParametreCL = new BvkTebligatKullaniciParametreCI().Kayit(pType.KullaniciParametreCL, pType.ServisKontrol);
            return paramIslem;
        }
        /// <summary>
        /// Lists BVKTEBODEMEBASLIK rows matching optional filters as table TABLO. IPTALDURUMU and
        /// TEBLIGDURUMU are decoded to text by DECODE.
        /// </summary>
        public OdemeEmriListesiType OdemeEmriListesi(OdemeEmriListesiType pType)
        {
            //Her Web Service dll'e başvuruda kimlik kontrolü yapılmalıdır
            OdemeEmriListesiType paramIslem = new OdemeEmriListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sqlCom = "";

            // Each filter is added only when its value is positive or is a date.
            if (pType.BelgeYili > 0)
                sqlCom += " AND B.YILI=" + pType.BelgeYili.SqlKolonEkle();
            if (pType.BslBelgeNo > 0)
                sqlCom += " AND B.TEBLIGATNO>=" + pType.BslBelgeNo.SqlKolonEkle();
            if (pType.BtsBelgeNo > 0)
                sqlCom += " AND B.TEBLIGATNO<=" + pType.BtsBelgeNo.SqlKolonEkle();
            if (pType.BslSicilKodu > 0)
                sqlCom += " AND B.SICILKODU>=" + pType.BslSicilKodu.SqlKolonEkle();
            if (pType.BtsSicilKodu > 0)
                sqlCom += " AND B.SICILKODU<=" + pType.BtsSicilKodu.SqlKolonEkle();

            if (pType.BslBelgeTarihi.KentIsDate())
                sqlCom += " AND B.BELGETARIHI>=" + pType.BslBelgeTarihi.SqlKolonEkle();
            if (pType.BtsBelgeTarihi.KentIsDate())
                sqlCom += " AND B.BELGETARIHI<=" + pType.BtsBelgeTarihi.SqlKolonEkle();

            // TebligDurumu and IptalDurumu are shifted by one so that 0 can mean no filter. For
            // example, TebligDurumu 3 filters TEBLIGDURUMU 2, which the DECODE below shows as
            // 'İade Edilmiş', and IptalDurumu 1 filters IPTALDURUMU 0.
            if (pType.TebligDurumu > 0)
                sqlCom += " AND B.TEBLIGDURUMU=" + (pType.TebligDurumu - 1).SqlKolonEkle();

            if (pType.IptalDurumu > 0)
                sqlCom += " AND B.IPTALDURUMU=" + (pType.IptalDurumu - 1).SqlKolonEkle();

            // A single EXISTS clause holds both type filters, so when both are set a record passes
            // only if one of its details has both the BolumTipi and the BeyanTipi. The closing
            // parenthesis is appended after the optional conditions.
            if (pType.BolumTipi > 0 || pType.BeyanTipi > 0)
            {
                sqlCom += " AND EXISTS (SELECT BVKTEBODEMEBASLIKID \r\n" +
                    "                                                                    FROM V_BVKTAHAKKUKDETAY TD \r\n" +
                    "                                                                    LEFT JOIN BVKTEBODEMEDETAY D ON TD.BVKTAHAKKUKDETAYID = D.BVKTAHAKKUKDETAYID\r\n" +
                    "                                                                    WHERE D.BVKTEBODEMEBASLIKID = B.ID";
                if (pType.BolumTipi > 0)
                    sqlCom += " AND BOLUMTIPI = " + pType.BolumTipi.SqlKolonEkle();
                if (pType.BeyanTipi > 0)
                    sqlCom += " AND BEYANTIPI = " + pType.BeyanTipi.SqlKolonEkle();
                sqlCom += ")";
            }
            string sqlSorgu = "";
            // string.Format inserts sqlCom at {0} after B.ID>0, so an empty sqlCom lists every
            // record with a positive ID.
            sqlSorgu = string.Format("SELECT B.YILI,B.TEBLIGATNO,DECODE(B.IPTALDURUMU,0,'Aktif',1,'Pasif') AS IPTALDURUMU,\r\n" +
                            "                            DECODE(B.TEBLIGDURUMU,0,'İlk Kayıt',1,'Tebliğ Edilmiş',2,'İade Edilmiş') AS TEBLIGDURUMU,\r\n" +
                            "                            B.SICILKODU,B.BELGETARIHI,B.DUZENLEYEN,B.GONDERILDIGIADRES\r\n" +
                            "                            \r\n" +
                            "                            FROM BVKTEBODEMEBASLIK B\r\n" +
                            "                            \r\n" +
                            "                            WHERE B.ID>0 {0}\r\n" +
                            "                            \r\n" +
                            "                            ORDER BY B.YILI,B.TEBLIGATNO", sqlCom);
            DataTable dtBaslik = VtIslem.ExecuteReader(sqlSorgu);
            dtBaslik.TableName = "TABLO";
            paramIslem.Data.Tables.Add(dtBaslik);
            return paramIslem;

        }
        /// <summary>
        /// Lists records with IPTALDURUMU 0 and TEBLIGDURUMU 0 that match optional filters, with
        /// TOPLAM as the sum of their detail BORCTOPLAM (without BORCGECIKME). It also returns all
        /// BVKTEBLIGSEKLI rows. Both go back in Data, as tables TABLO and TEBLIGSEKLI.
        /// </summary>
        public Teblig_IadeGirisiType Teblig_IadeGirisListesi(Teblig_IadeGirisiType pType)
        {
            //Her Web Service dll'e başvuruda kimlik kontrolü yapılmalıdır
            Teblig_IadeGirisiType paramIslem = new Teblig_IadeGirisiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sqlCom = "";

            if (pType.BelgeYili > 0)
                sqlCom += " AND B.YILI=" + pType.BelgeYili.SqlKolonEkle();
            if (pType.BslBelgeNo > 0)
                sqlCom += " AND B.TEBLIGATNO>=" + pType.BslBelgeNo.SqlKolonEkle();
            if (pType.BtsBelgeNo > 0)
                sqlCom += " AND B.TEBLIGATNO<=" + pType.BtsBelgeNo.SqlKolonEkle();
            if (pType.BslSicilKodu > 0)
                sqlCom += " AND B.SICILKODU>=" + pType.BslSicilKodu.SqlKolonEkle();
            if (pType.BtsSicilKodu > 0)
                sqlCom += " AND B.SICILKODU<=" + pType.BtsSicilKodu.SqlKolonEkle();

            if (pType.BslBelgeTarihi.KentIsDate())
                sqlCom += " AND B.BELGETARIHI>=" + pType.BslBelgeTarihi.SqlKolonEkle();
            if (pType.BtsBelgeTarihi.KentIsDate())
                sqlCom += " AND B.BELGETARIHI<=" + pType.BtsBelgeTarihi.SqlKolonEkle();

            string sqlBaslik = "";
            // sqlCom fills {0}. The fixed filters IPTALDURUMU=0 and TEBLIGDURUMU=0 apply whatever
            // the request holds.
            sqlBaslik = string.Format("SELECT B.ID, B.YILI, B.TEBLIGATNO, B.BELGETARIHI, B.SICILKODU, B.ADI||' '||B.SOYADI AS ADISOYADI,D.TOPLAM\r\n" +
                                            "                                            FROM BVKTEBODEMEBASLIK B \r\n" +
                                            "                                            LEFT JOIN (SELECT SUM(BORCTOPLAM) AS TOPLAM,BVKTEBODEMEBASLIKID \r\n" +
                                            "                                                        FROM BVKTEBODEMEDETAY  \r\n" +
                                            "                                                        GROUP BY BVKTEBODEMEBASLIKID) D ON D.BVKTEBODEMEBASLIKID=B.ID                                                       \r\n" +
                                            "                                            WHERE B.ID>0  AND B.IPTALDURUMU=0  AND B.TEBLIGDURUMU=0  {0}                     \r\n" +
                                            "                                            ORDER BY B.YILI,B.TEBLIGATNO", sqlCom);
            DataTable dtBaslik = VtIslem.ExecuteReader(sqlBaslik);
            dtBaslik.TableName = "TABLO";

            sqlBaslik = "SELECT ID, ADI \r\n" +
                        "                        FROM BVKTEBLIGSEKLI\r\n" +
                        "                        ORDER BY ID";
            DataTable dtTeblSekli = VtIslem.ExecuteReader(sqlBaslik);
            dtTeblSekli.TableName = "TEBLIGSEKLI";

            paramIslem.Data.Tables.Add(dtBaslik);
            paramIslem.Data.Tables.Add(dtTeblSekli);
            return paramIslem;
        }

        /// <summary>
        /// Saves the edited record with a fresh log number. When the record now has TebligDurumu 2
        /// and IadeTebligatGonderilmeyecek 1, it flags the sicil as KayitYaz does, and both writes
        /// commit together or not at all.
        /// </summary>
        public Teblig_IadeGirisiType Teblig_IadeGirisIslemi(Teblig_IadeGirisiType pType)
        {
            Teblig_IadeGirisiType paramIslem = new Teblig_IadeGirisiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string logIslemNo = DateTime.Now.Ticks.KentString();
            string comHacKontrol = "";
            #region TransactionScope
            using (TransactionScope tsWs = new TransactionScope())
            {
                // BaslikKayit
                pType.odemeEmriBaslik.SetDegisenler(pType.odemeEmriBaslik.LogIslemNo = logIslemNo);
                paramIslem.odemeEmriBaslik = new BvkTebligatOdemeBaslikCI().Kayit(pType.odemeEmriBaslik, pType.ServisKontrol);
                // A failed save returns its SonucAciklama before the sicil update is tried.
                if (paramIslem.odemeEmriBaslik.KayitEdildimi == false)
                {
                    paramIslem.IslemSonuc = false;
                    paramIslem.IslemSonucAciklama = paramIslem.odemeEmriBaslik.SonucAciklama;
                    tsWs.Dispose();
                    return paramIslem;
                }
                #region Sicil kaydındaki Tebligattan Muaftır seçili ise borçlu seçilmemelidir
                // Same condition and BVKSICIL update as in KayitYaz, keyed by the SicilKodu of the
                // saved record.
                if (paramIslem.odemeEmriBaslik.TebligDurumu == 2 && paramIslem.odemeEmriBaslik.IadeTebligatGonderilmeyecek==1)
                {
                    try
                    {
                        comHacKontrol = string.Format(
                                    "UPDATE BVKSICIL\r\n" +
                                    "                                    SET \r\n" +
                                    "                                    LOGISLEMNO = {0},\r\n" +
                                    "                                    SONKAYITKULLANICIID = {1},\r\n" +
                                    "                                    SONKAYITTARIHI = {2},\r\n" +
                                    "                                    TEBLIGATGONDERILMEZ = 1\r\n" +
                                    "                                    WHERE KODU = " + paramIslem.odemeEmriBaslik.SicilKodu.SqlKolonEkle(),
                                    logIslemNo.SqlKolonEkle(),
                                    pType.ServisKontrol.KullaniciId.SqlKolonEkle(),
                                    pType.ServisKontrol.SistemTarih.SqlKolonEkle());
                        VtIslem.ExecuteNonQuery(comHacKontrol);
                    }
                    catch (OracleException ex)
                    {
                        paramIslem.IslemSonuc = false;
                        paramIslem.IslemSonucAciklama = ex.Message;
                        tsWs.Dispose();
                        return paramIslem;
                    }
                }


                #endregion Bitti

                paramIslem.IslemSonuc = true;
                tsWs.Complete();
            }
            #endregion TransactionScope

            return paramIslem;
        }

        /// <summary>
        /// Stores BeyanId in POSTAUCRETIBEYANID of the record. When IlkKayitMi is set, it also adds
        /// one detail row for every tahakkuk detail of that beyan, all inside one transaction.
        /// </summary>
        public BvkTebligatOdemeBaslikType PostaUcretiBeyanId(BvkTebligatOdemeBaslikType pType)
        {
            BvkTebligatOdemeBaslikType paramIslem = new BvkTebligatOdemeBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string logIslemNo = DateTime.Now.Ticks.KentString();
            string sqlSorgu = "";

            #region TransactionScope
            using (TransactionScope tsWs = new TransactionScope())
            {
                try
                {
                    
                    // The update is keyed by pType.odemeBaslik.Id and stamped with the log number
                    // and with the user id and SistemTarih from ServisKontrol. An OracleException
                    // rolls back and returns its message.
                    sqlSorgu = string.Format("UPDATE BVKTEBODEMEBASLIK\r\n" +
                                        "                                        SET \r\n" +
                                        "                                        LOGISLEMNO = {0},\r\n" +
                                        "                                        SONKAYITKULLANICIID = {1},\r\n" +
                                        "                                        SONKAYITTARIHI = {2},\r\n" +
                                        "                                        POSTAUCRETIBEYANID = {3}\r\n" +
                                        "                                        WHERE ID = " + pType.odemeBaslik.Id.SqlKolonEkle(),
                                            logIslemNo.SqlKolonEkle(),
                                            pType.ServisKontrol.KullaniciId.SqlKolonEkle(),
                                            pType.ServisKontrol.SistemTarih.SqlKolonEkle(),
                                            pType.BeyanId.SqlKolonEkle());

                    VtIslem.ExecuteNonQuery(sqlSorgu);
                }
                catch (OracleException ex)
                {
                    paramIslem.IslemSonuc = false;
                    paramIslem.IslemSonucAciklama = ex.Message;
                    tsWs.Dispose();
                    return paramIslem;
                }
                //Burası borç listesi alınırken kurum hesap borca eklemez ise 
                if (pType.IlkKayitMi)
                {
                    // Unlike KayitYaz, rows are chosen by BVKBEYANID, so every tahakkuk detail of
                    // the beyan is added. DETAYSIRA continues after the highest value already
                    // stored under the record, plus the row index.
                    sqlSorgu = string.Format(
                            "SELECT BVKTAHAKKUKDETAYID, (SELECT MAX(DETAYSIRA)+1 FROM BVKTEBODEMEDETAY WHERE BVKTEBODEMEBASLIKID={0}) AS DETAYSIRA,\r\n" +
                            "                                                            TD.TUTAR,TD.KDV,TD.TOPLAM,FN_GECIKMEHESAP(TD.BVKTAHAKKUKDETAYID,TO_CHAR(SYSDATE,'dd/mm/yyyy')) AS GECIKME,\r\n" +
                            "                                                            TD.VERGIADI  AS ACIKLAMA, TD.VADEYILI||'/'||TD.TAKSITNO AS YILTAKSIT,TD.VADETARIHI,TD.TAHAKKUKTARIHI\r\n" +
                            "                                            FROM V_BVKTAHAKKUKDETAY TD\r\n" +
                            "                                            WHERE TD.BVKBEYANID = {1}", pType.odemeBaslik.Id.SqlKolonEkle(), pType.BeyanId.SqlKolonEkle());
                    DataTable dtTemp = VtIslem.ExecuteReader(sqlSorgu);
                    if (dtTemp.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtTemp.Rows.Count; i++)
                        {
                            BvkTebligatOdemeDetayCL iTemp = new BvkTebligatOdemeDetayCL();
                            long thkDetayId = 0;
                            // thkDetayId restarts at 0 for each row before it carries the ids
                            // assigned below.
                            iTemp.Id = thkDetayId = 0;
                            iTemp.SetDegisenler(thkDetayId);
                            iTemp.BvkTebligatOdemeBaslikId = thkDetayId = pType.odemeBaslik.Id;
                            iTemp.SetDegisenler(thkDetayId);
                            iTemp.BvkTahakkukDetayId = thkDetayId = dtTemp.Rows[i]["BVKTAHAKKUKDETAYID"].KentLong();
                            iTemp.SetDegisenler(thkDetayId);
                            iTemp.DetaySira = thkDetayId = dtTemp.Rows[i]["DETAYSIRA"].KentLong() + i.KentLong();
                            iTemp.SetDegisenler(thkDetayId);
                            decimal thkDetaySira;
                            iTemp.BorcTutar = thkDetaySira = dtTemp.Rows[i]["TUTAR"].KentDecimal();
                            iTemp.SetDegisenler(thkDetaySira);
                            iTemp.BorcKdv = thkDetaySira = dtTemp.Rows[i]["KDV"].KentDecimal();
                            iTemp.SetDegisenler(thkDetaySira);
                            iTemp.BorcToplam = thkDetaySira = dtTemp.Rows[i]["TOPLAM"].KentDecimal();
                            iTemp.SetDegisenler(thkDetaySira);
                            iTemp.BorcGecikme = thkDetaySira = dtTemp.Rows[i]["GECIKME"].KentDecimal();
                            iTemp.SetDegisenler(thkDetaySira);
                            string thkDetayStr;
                            iTemp.Aciklama = thkDetayStr = dtTemp.Rows[i]["ACIKLAMA"].KentString();
                            iTemp.SetDegisenler(thkDetayStr);
                            iTemp.YilTaksit = thkDetayStr = dtTemp.Rows[i]["YILTAKSIT"].KentString();
                            iTemp.SetDegisenler(thkDetayStr);
                            DateTime? thkDetayTarih;
                            iTemp.VadeTarihi = thkDetayTarih = dtTemp.Rows[i]["VADETARIHI"].KentDate();
                            iTemp.SetDegisenler(thkDetayTarih);
                            iTemp.TahakkuTarihi = thkDetayTarih = dtTemp.Rows[i]["TAHAKKUKTARIHI"].KentDate();
                            iTemp.SetDegisenler(thkDetayTarih);
                            iTemp.LogIslemNo = thkDetayStr = logIslemNo;
                            iTemp.SetDegisenler(thkDetayStr);
                            iTemp.SetDegisenler(iTemp.KayitVarmi = false);
                            paramIslem.odemeDetay = new BvkTebligatOdemeDetayCI().Kayit(iTemp, pType.ServisKontrol);
                            // The first failed detail save rolls back the POSTAUCRETIBEYANID
                            // update and all rows written before it.
                            if (paramIslem.odemeDetay.KayitEdildimi == false)
                            {
                                paramIslem.IslemSonuc = false;
                                paramIslem.IslemSonucAciklama = paramIslem.odemeDetay.SonucAciklama;
                                tsWs.Dispose();
                                return paramIslem;
                            }
                        }
                    }
                    else
                    {
                        // An empty result refuses the whole call, so the POSTAUCRETIBEYANID update
                        // above is rolled back as well.
                        paramIslem.IslemSonuc = false;
                        paramIslem.IslemSonucAciklama = "Posta ücreti tahakkkuku bulunamadı.";
                        tsWs.Dispose();
                        return paramIslem;
                    }
                    
                }
                #endregion TransactionScope
                tsWs.Complete();
            }
           
            return paramIslem;
        }

        /// <summary>
        /// Finds the record with the highest ID among those for the sicil code in
        /// odemeBaslik.SicilKodu that have IPTALDURUMU 0 and TEBLIGDURUMU 0. It returns that
        /// record's YILI and TEBLIGATNO; when there is none, both fields are left untouched.
        /// </summary>
        public BvkTebligatOdemeBaslikType SicilSonTebligat(BvkTebligatOdemeBaslikType pType)
        {
            BvkTebligatOdemeBaslikType paramIslem = new BvkTebligatOdemeBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlSorgu = "";
            

            #region Teblig sql sorgu
            // The inner query matches the sicil through the join to BVKSICIL on BVKSICILID, and
            // S.KODU in its WHERE keeps only records of that sicil.
            sqlSorgu = string.Format("SELECT B.YILI, B.TEBLIGATNO\r\n" +
                                     "                                            FROM BVKTEBODEMEBASLIK B \r\n" +
                                     "                                            INNER JOIN (SELECT MAX(B.ID) AS ID\r\n" +
                                     "                                                        FROM BVKTEBODEMEBASLIK B \r\n" +
                                     "                                                        LEFT JOIN BVKSICIL S ON B.BVKSICILID = S.ID  \r\n" +
                                     "                                                        WHERE B.ID>0  AND B.IPTALDURUMU=0  AND B.TEBLIGDURUMU=0 AND S.KODU={0}) D ON D.ID=B.ID  \r\n" +
                                     "                                            ORDER BY B.YILI,B.TEBLIGATNO", pType.odemeBaslik.SicilKodu.SqlKolonEkle());
            
            #endregion Bitti Teblig sql sorgu
            DataTable dtBaslik = VtIslem.ExecuteReader(sqlSorgu);
            dtBaslik.TableName = "TABLO";
            if (dtBaslik.Rows.Count > 0)
            {
                // MAX(ID) yields one id, so at most one row comes back and Rows[0] is the only
                // candidate.
                paramIslem.odemeBaslik.Yil = dtBaslik.Rows[0]["YILI"].KentLong();
                paramIslem.odemeBaslik.TebligatNo = dtBaslik.Rows[0]["TEBLIGATNO"].KentLong();
            }

            return paramIslem;
        }

        public BvkTebligatOdemeBaslikType OkuSonIlanNo(BvkTebligatOdemeBaslikType pType)
        {
            BvkTebligatOdemeBaslikType paramIslem = new BvkTebligatOdemeBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Only IlanNo of the result is filled, from OkuSonIlanNo for aramaYil.
            paramIslem.odemeBaslik.IlanNo= new BvkTebligatOdemeBaslikCI().OkuSonIlanNo(pType.aramaYil);
            return paramIslem;
        }
        public BvkTebligatOdemeBaslikType IlanenTebligatBorcOku(BvkTebligatOdemeBaslikType pType)
        {
            BvkTebligatOdemeBaslikType paramIslem = new BvkTebligatOdemeBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The object returned by TopluIlanenTebligatSorgula for BorcListesiSorguKriteri
            // becomes the result.
            paramIslem = new BvkTebligatOdemeBaslikCI().TopluIlanenTebligatSorgula(pType.BorcListesiSorguKriteri);
            return paramIslem;
        }
        public BvkTebligatOdemeBaslikType IlanenTebligatKayitOku(BvkTebligatOdemeBaslikType pType)
        {
            BvkTebligatOdemeBaslikType paramIslem = new BvkTebligatOdemeBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
             // Hands the whole request to IlanenTebligatKayitOku and returns its result.
             paramIslem = new BvkTebligatOdemeBaslikCI().IlanenTebligatKayitOku(pType);
            return paramIslem;
        }
        /// <summary>
        /// Moves between ILANNO values of year aramaYil, counting only rows with ILANNO &gt; 0.
        /// KAYITILK and KAYITSON take the smallest and the largest; KAYITONCEKI takes the largest
        /// below aramaIlanNo and KAYITSONRAKI the smallest above it. For example, with ILANNO 3, 7
        /// and 9 and aramaIlanNo 7, they give 3, 9, 3 and 9. Only IlanNo is returned.
        /// </summary>
        public BvkTebligatOdemeBaslikType KayitKonumlanIlanen(string komut, BvkTebligatOdemeBaslikType pType)
        {
            BvkTebligatOdemeBaslikType paramIslem = new BvkTebligatOdemeBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sqlCom = "";
            // The commands are tested with separate if statements. Since each compares against a
            // different text, at most one of them sets sqlCom.
            if (komut == "KAYITILK")
                sqlCom = "Select MIN(ILANNO) AS KODU FROM BVKTEBODEMEBASLIK WHERE ID > 0 AND YILI=" + pType.aramaYil.SqlKolonEkle()  + " AND ILANNO > 0 ";

            if (komut == "KAYITONCEKI")
                sqlCom = "Select MAX(ILANNO) AS KODU FROM BVKTEBODEMEBASLIK WHERE ID > 0 AND ILANNO > 0 AND YILI=" + pType.aramaYil.SqlKolonEkle()  + " AND ILANNO < " + pType.aramaIlanNo.SqlKolonEkle();

            if (komut == "KAYITSONRAKI")
                sqlCom = "Select MIN(ILANNO) AS KODU FROM BVKTEBODEMEBASLIK WHERE ID > 0 AND ILANNO > 0 AND YILI=" + pType.aramaYil.SqlKolonEkle() + " AND ILANNO > " + pType.aramaIlanNo.SqlKolonEkle();

            if (komut == "KAYITSON")
                sqlCom = "Select MAX(ILANNO) AS KODU FROM BVKTEBODEMEBASLIK WHERE ID > 0  AND YILI=" + pType.aramaYil.SqlKolonEkle()   + " AND ILANNO > 0 ";

            
            paramIslem.odemeBaslik.IlanNo = VtIslem.ExecuteScalar(sqlCom).KentLong();
            return paramIslem;
        }

        //IN listesine yalnızca rakam, virgül ve boşluk geçirilir
        private static string SayiListesi(object deger)
        {
            // The argument is turned into text by KentString, and null or empty text is returned
            // as it is.
            string liste = deger.KentString();
            if (string.IsNullOrEmpty(liste))
                return liste;
            StringBuilder sb = new StringBuilder();
            foreach (char ch in liste)
            {
                // Every other character is dropped. For example, "(12, 15)" becomes "12, 15".
                if (char.IsDigit(ch) || ch == ',' || ch == ' ')
                    sb.Append(ch);
            }
            return sb.ToString();
        }
    }
}
