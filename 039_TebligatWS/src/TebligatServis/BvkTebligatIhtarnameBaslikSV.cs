/*
 * Serves tax-notice work as a request-in, response-out facade: each public method receives a
 * request object, passes its ServisKontrol to ServisIstekIslemCI.IstekKontrol before any data
 * work, and returns a freshly created response object. Reads go either to the TebligatIslemCI
 * business classes or to SQL built inline and run through VtIslem, and the resulting DataTables
 * are added to the response's DataSet under fixed table names that callers look up. Writes run
 * inside a TransactionScope. Every row written in one call carries the same log number, taken from
 * DateTime.Now.Ticks. On a failed step the scope is disposed without Complete, and IslemSonuc with
 * IslemSonucAciklama tells the caller why.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Transactions;

using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;

using Kent.Common;
using BelmeRo.Lib.Vt;

using SbtIslemCI = SabitTanitimlar.WS.CIslem;
using BvkIslemCI = BireyKurum.WS.CIslem;
using TebligatLib = Tebligat.Lib.CInterface;
using TebligatIslemCI = Tebligat.WS.CIslem;
using TebligatLibCL = Tebligat.Lib.CLib;
using NumaratajIslemCI = Numarataj.WS.CIslem;
using TebligatlarIslemCI = Tebligatlar.WS.CIslem;
using TebligatRaporCI = Tebligat.WS.CRapor;

namespace Tebligat.WS.TebligatServis
{
    /// <summary>
    /// Implements the service interface declared in Tebligat.Lib.CInterface. It keeps no fields, so
    /// every call works only from its request object and the database.
    /// </summary>
    public class BvkTebligatIhtarnameBaslikSV : TebligatLib.IBvkTebligatIhtarnameBaslikSV
    {
        /// <summary>
        /// Dispatches on a command string to one read or write of a notice header or detail. It
        /// returns a new response in which only the member belonging to that command is set.
        /// </summary>
        public TebligatLib.BvkTebligatIhtarnameBaslikType Islem(string komut, TebligatLib.BvkTebligatIhtarnameBaslikType pType)
        {
            // A new response is built for every call and the request object is not returned, so
            // values the caller sent come back only where a branch copies them.
            TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem = new TebligatLib.BvkTebligatIhtarnameBaslikType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Looks up a single header by its Id.
            if (komut == "OKUID")
            {
                paramIslem.ihtarnameBaslik = new TebligatIslemCI.BvkTebligatIhtarnameBaslikCI().OkuId(pType.ihtarnameBaslik.Id);
                return paramIslem;
            }
            // Looks up a header by its natural key, the year together with TebligatNo.
            if (komut == "OKUKEY")
            {
                paramIslem.ihtarnameBaslik = new TebligatIslemCI.BvkTebligatIhtarnameBaslikCI().OkuKey(pType.ihtarnameBaslik.Yil,
                                                            pType.ihtarnameBaslik.TebligatNo);
                return paramIslem;
            }
            // Saves the header through the business class, passing ServisKontrol along with it. No
            // transaction is opened here; KayitYaz is the method that wraps a header and its
            // details in one scope.
            if (komut == "KAYIT")
            {
                paramIslem.ihtarnameBaslik = new TebligatIslemCI.BvkTebligatIhtarnameBaslikCI().Kayit(pType.ihtarnameBaslik,pType.ServisKontrol);
                return paramIslem;
            }
            // Returns the general parameter record. KullaniciParametreIslem reaches the same read
            // with the command OKUGENELPARAMETRE.
            if (komut == "OKUKEYPARAMETREGENEL")
            {
                paramIslem.GenelParametre = new TebligatIslemCI.BvkTebligatGenelParametreCI().Oku();
                return paramIslem;
            }
            // Saves a single detail row on its own, with no header write and no transaction around
            // it.
            if (komut == "KAYITDETAY")
            {
                paramIslem.ihtarnameDetay = new TebligatIslemCI.BvkTebligatIhtarnameDetayCI().Kayit(pType.ihtarnameDetay, pType.ServisKontrol);
                return paramIslem;
            }
            // Cancels a header through the business class. Its details are not touched here,
            // unlike in KayitIptal and TopluIptalIslemi.
            if (komut == "IPTAL")
            {
                paramIslem.ihtarnameBaslik = new TebligatIslemCI.BvkTebligatIhtarnameBaslikCI().Iptal(pType.ihtarnameBaslik, pType.ServisKontrol);
                return paramIslem;
            }
            // Cancels a single detail row on its own.
            if (komut == "IPTALDETAY")
            {
                paramIslem.ihtarnameDetay = new TebligatIslemCI.BvkTebligatIhtarnameDetayCI().Iptal(pType.ihtarnameDetay, pType.ServisKontrol);
                return paramIslem;
            }
            // The four navigation commands share one branch. komut is passed on unchanged, so
            // KayitKonumlan decides which record to return from the command text, using aramaYil
            // and aramaKodu as the starting position.
            if (komut == "KAYITILK" || komut =="KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                paramIslem.ihtarnameBaslik = new TebligatIslemCI.BvkTebligatIhtarnameBaslikCI().KayitKonumlan(komut, pType.aramaYil, pType.aramaKodu);
                return paramIslem;
            }
            // Writes the last number for aramaYil into the header object that the response's
            // constructor created. It does the same work as OkuSonKodu.
            if (komut == "SONKOD")
            {
                paramIslem.ihtarnameBaslik.TebligatNo = new TebligatIslemCI.BvkTebligatIhtarnameBaslikCI().OkuSonKod(pType.aramaYil);                
                return paramIslem;
            }

            // Any command not matched above returns null instead of an empty response, so callers
            // must check for null.
            return null;
        }

        /// <summary>
        /// Returns the debts that match the request's search fields, read through
        /// BvkTebligatCI.BorcOku. The fourth argument is always an empty string here.
        /// </summary>
        public DataTable BorcDoldur(TebligatLib.BvkTebligatIhtarnameBaslikType pType)
        {
            DataTable dt = new DataTable("");
            TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem = new TebligatLib.BvkTebligatIhtarnameBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            dt = new TebligatIslemCI.BvkTebligatCI().BorcOku(pType.aramaSicilNo, pType.aramaSonOdemeTarih, 
                                                              pType.aramaTablo, "", pType.aramaGonderim,
                                                                pType.TebligatTekrari, pType.DetayliAramaType);

            return dt;

        }

        /// <summary>
        /// Returns the debt rows that belong to an existing notice, identified by aramaYil and
        /// aramaKodu.
        /// </summary>
        public DataTable TebligatIhtarnameBorcDoldur(TebligatLib.BvkTebligatIhtarnameBaslikType pType)
        {
            DataTable dt = new DataTable("");
            TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem = new TebligatLib.BvkTebligatIhtarnameBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            dt = new TebligatIslemCI.BvkTebligatCI().TebligatIhtarnameBorcOku(pType.aramaYil,pType.aramaKodu);

            return dt;
        }

        /// <summary>
        /// In this method the parameter names are the other way round: the incoming request is
        /// paramIslem and the local response is pType. Only the DataSet built from aramaKodu is
        /// returned, not the response object.
        /// </summary>
        public DataSet RuhsatYazdir(TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem)
        {
            TebligatLib.BvkTebligatIhtarnameBaslikType pType = new TebligatLib.BvkTebligatIhtarnameBaslikType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            pType.dsTebligatBaslikListesi = new TebligatIslemCI.BvkTebligatIhtarnameBaslikCI().RuhsatYazdir(paramIslem.aramaKodu);
            return pType.dsTebligatBaslikListesi;
        }

        /// <summary>
        /// The request object is used only for the service check. The lookup itself relies on
        /// paramID and paramTabloAdi alone.
        /// </summary>
        public long IdareiYaziIdBul(TebligatLib.BvkTebligatIhtarnameBaslikType pType, long paramID, string paramTabloAdi)
        {
            TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem = new TebligatLib.BvkTebligatIhtarnameBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            long i = new TebligatIslemCI.BvkTebligatIhtarnameBaslikCI().IdariYaziIDBul(paramID, paramTabloAdi);
            return i;
        }

        /// <summary>
        /// Loads the fixed data a notice entry form needs: the region list, stored as BOLGELER, and
        /// the highest notice number already used in aramaYil.
        /// </summary>
        public TebligatLib.BvkTebligatIhtarnameBaslikType SabitYukleme(TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem)
        {
            TebligatLib.BvkTebligatIhtarnameBaslikType paType = new TebligatLib.BvkTebligatIhtarnameBaslikType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The table name has to be set before the Add call, because callers find the region
            // list in Data by the name BOLGELER.
            DataTable dt = new SbtIslemCI.SbtBolgeCI().BolgeListe(0, 0, "");
            dt.TableName = "BOLGELER";
            paType.Data.Tables.Add(dt);

            // MAX with no GROUP BY returns exactly one row, so the ORDER BY has no effect on the
            // result. ExecuteScalar reads that single value.
            string komut = "SELECT MAX(TEBLIGATNO) AS MAXTEBLIGATNO\r\n\r\n                            FROM BVKTEBIHBARNAMEBASLIK \r\n\r\n                            WHERE YILI=" + SqlVtIslem.SqlKolonEkle(paramIslem.aramaYil) + " \r\n\r\n                            ORDER BY MAX(TEBLIGATNO) DESC";

            // The maximum is converted with ObjeDonustur.KentLong, so the caller receives a long
            // and not a raw database value.
            paType.MaxTebligatNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komut));

            return paType;
        }

        /// <summary>
        /// Replaces the response's whole Data set with the report built from
        /// BorcListesiSorguKriteri. Nothing else in the response is filled.
        /// </summary>
        public TebligatLib.BvkTebligatIhtarnameBaslikType TebligatBorcListesi(TebligatLib.BvkTebligatIhtarnameBaslikType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem = new TebligatLib.BvkTebligatIhtarnameBaslikType();
            paramIslem.Data = TebligatRaporCI.BvkTebligatRaporlarCI.TebligatBorcListesi(pType.BorcListesiSorguKriteri);

            return paramIslem;
        }

        /// <summary>
        /// Reads a registry record by its code and, when the record exists, also reads its file
        /// number for section type 4.
        /// </summary>
        public TebligatLib.BvkSicilOkuType SicilOkuKey(TebligatLib.BvkSicilOkuType pType)
        {
            TebligatLib.BvkSicilOkuType paramIslem = new TebligatLib.BvkSicilOkuType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            paramIslem.Sicil = new BvkIslemCI.BvkSicilCI().OkuKey(pType.Sicil.Kodu);
            // The second query depends on the Id returned by OkuKey, so it runs only after
            // KayitVarmi confirms the record was found.
            if (paramIslem.Sicil.KayitVarmi)
            {
                // Elsewhere in this class the DECODE mappings give BOLUMTIPI 4 the label 'İlan
                // Reklam', and the result is stored as ReklamDosyaNo. ExecuteScalar takes the
                // first DOSYANO if more than one row matches.
                string komut = "SELECT DOSYANO FROM BVKSICILDOSYANO WHERE BOLUMTIPI=4 AND BVKSICILID=" + SqlVtIslem.SqlKolonEkle(paramIslem.Sicil.Id);
                paramIslem.ReklamDosyaNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komut));
            }
            return paramIslem;
        }

        /// <summary>
        /// Command dispatcher for per-user parameter records plus the two global parameter reads.
        /// It follows the same rules as Islem: a fresh response, one member filled, and null for an
        /// unknown command.
        /// </summary>
        public TebligatLib.BvkTebligatIhtarnameBaslikType KullaniciParametreIslem(string komut, TebligatLib.BvkTebligatIhtarnameBaslikType pType)
        {
            TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem = new TebligatLib.BvkTebligatIhtarnameBaslikType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                paramIslem.KullaniciParametreCL = new TebligatlarIslemCI.BvkTebligatKullaniciParametreCI().OkuId(pType.KullaniciParametreCL.Id);
                return paramIslem;
            }
            if (komut == "OKUKEY")
            {
                // The user parameter record is keyed by the document type together with the user
                // id, not by its own Id.
                paramIslem.KullaniciParametreCL = new TebligatlarIslemCI.BvkTebligatKullaniciParametreCI().OkuKey(
                                                    pType.aramaBelgeTipi, pType.aramaKullaniciID);
                return paramIslem;
            }
            if (komut == "KAYIT")
            {
                paramIslem.KullaniciParametreCL = new TebligatlarIslemCI.BvkTebligatKullaniciParametreCI().Kayit(pType.KullaniciParametreCL, pType.ServisKontrol);
                return paramIslem;
            }
            if (komut == "OKUGENELPARAMETRE")
            {
                paramIslem.GenelParametre = new TebligatIslemCI.BvkTebligatGenelParametreCI().Oku();
                return paramIslem;
            }
            if (komut == "OKUVERGIIHBARNAMESIPARAMETRE")
            {
                paramIslem.VergiIhbarnamesiParametreCL = new TebligatIslemCI.BvkTebligatVergiIhbarnamesiParametreCI().Oku();
                return paramIslem;
            }

            // Unknown commands give null, exactly as they do in Islem.
            return null;
        }

        /// <summary>
        /// Reads the fixed settings of a report and returns them inside a new DestekRaporType.
        /// </summary>
        public TebligatLib.DestekRaporType RaporSabitOku(TebligatLib.DestekRaporType pType)
        {
            TebligatLib.DestekRaporType paramIslem = new TebligatLib.DestekRaporType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            paramIslem.RaporFormatType.Rapor = new RaporFormatCI().SabitOku(pType.RaporFormatType.Rapor);
            return paramIslem;
        }

        /// <summary>
        /// Writes the report's fixed settings. UpdateSonuc receives whatever value
        /// RaporFormatCI.SabitUpdate returns.
        /// </summary>
        public TebligatLib.DestekRaporType RaporSabitUpdate(TebligatLib.DestekRaporType pType)
        {
            TebligatLib.DestekRaporType paramIslem = new TebligatLib.DestekRaporType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            paramIslem.UpdateSonuc = new RaporFormatCI().SabitUpdate(pType.RaporFormatType.Rapor);
            return paramIslem;
        }

        /// <summary>
        /// Saves a report definition through RaporFormatCI.RaporKayitDeneme, passing ServisKontrol
        /// along with it.
        /// </summary>
        public TebligatLib.DestekRaporType KurumRaporYaz(TebligatLib.DestekRaporType pType)
        {
            TebligatLib.DestekRaporType paramIslem = new TebligatLib.DestekRaporType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            paramIslem.RaporFormatType.Rapor = new RaporFormatCI().RaporKayitDeneme(pType.RaporFormatType.Rapor, pType.ServisKontrol);
            return paramIslem;
        }

        /// <summary>
        /// Lists the reports linked to one button. The rows are put into dsTebligatBaslikListesi as
        /// KURUMRAPORLARI, not into Data.
        /// </summary>
        public TebligatLib.BvkTebligatIhtarnameBaslikType KurumRaporlariDoldur(TebligatLib.BvkTebligatIhtarnameBaslikType pType)
        {
            TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem = new TebligatLib.BvkTebligatIhtarnameBaslikType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlstr = "";

            sqlstr = "SELECT ACIKLAMA,ID,TUR FROM SERVISRAPOR\r\n" + "                            " +
                     "WHERE BUTTONID =" + SqlVtIslem.SqlKolonEkle(pType.butonId);

            DataTable dt = VtIslem.ExecuteReader(sqlstr);
            dt.TableName = "KURUMRAPORLARI";
            paramIslem.dsTebligatBaslikListesi.Tables.Add(dt);

            return paramIslem;
        }

        /// <summary>
        /// Reads a full report definition by its Id.
        /// </summary>
        public TebligatLib.DestekRaporType KurumRaporOku(TebligatLib.DestekRaporType pType)
        {
            TebligatLib.DestekRaporType paramIslem = new TebligatLib.DestekRaporType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            paramIslem.RaporFormatType.Rapor = new RaporFormatCI().RaporOkuId(pType.RaporFormatType.Rapor.Id);
            return paramIslem;
        }

        /// <summary>
        /// Builds the two lists a bulk cancel screen needs. BASLIK holds the active notices that
        /// have details, with totals and a derived status, and DETAY holds their detail rows, so
        /// the rows can be cancelled afterwards with TopluIptalIslemi.
        /// </summary>
        public TebligatLib.TopluIptalIhbarnameType TopluIptalSorgula(TebligatLib.TopluIptalIhbarnameType pType)
        {
            TebligatLib.TopluIptalIhbarnameType sonuc = new TebligatLib.TopluIptalIhbarnameType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Each filter fragment starts with " AND " so it can be added after the fixed WHERE
            // clause, and a value of zero or less means no filter. For example, IslemYili 0 with
            // BslBelgeNo 10 and BtsBelgeNo 20 adds only the two TEBLIGATNO bounds. The same
            // fragment is reused in both queries below.
            string sqlwhere = "";
            if (pType.IslemYili > 0)
                sqlwhere += " AND B.YILI=" + SqlVtIslem.SqlKolonEkle(pType.IslemYili);
            if (pType.BslBelgeNo > 0)
                sqlwhere += " AND B.TEBLIGATNO>=" + SqlVtIslem.SqlKolonEkle(pType.BslBelgeNo);
            if (pType.BtsBelgeNo > 0)
                sqlwhere += " AND B.TEBLIGATNO<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBelgeNo);
            if (pType.BslSicilKodu > 0)
                sqlwhere += " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu > 0)
                sqlwhere += " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            // The document date filter is an exact match, not a range, and it is added only when
            // KentIsDate accepts the value.
            if (ObjeDonustur.KentIsDate(pType.BelgeTarihi))
                sqlwhere += " AND B.BELGETARIHI=" + SqlVtIslem.SqlKolonEkle(pType.BelgeTarihi);

            // The request uses its own codes here: 1 selects TEBLIGDURUMU 0 and 2 selects
            // TEBLIGDURUMU 2. Any other value, including 0, adds no status filter.
            switch (pType.TebligDurumu)
            {
                case 1: sqlwhere += " AND B.TEBLIGDURUMU=0"; break;
                case 2: sqlwhere += " AND B.TEBLIGDURUMU=2"; break;
            }

            string sqlstr = "";
            // The CASE branches are checked in order, so the payment-order branch is reached only
            // when TEBLIGDURUMU is none of 0, 1 or 2. IPTALDURUM is 1 for notices marked as
            // delivered or sent on as a payment order, and 0 for new or returned ones. The D join
            // makes notices with no detail rows drop out, and cancelled headers are excluded.
            sqlstr = "SELECT ID AS BVKTEBIHBARNAMEBASLIKID,YILI,TEBLIGATNO,SICILKODU, ADI||' '||SOYADI ADISOYADI,TUTAR,GECIKME,TOPLAM,\r\n" +
                    "                        CASE \r\n" +
                    "                        WHEN B.TEBLIGDURUMU=0 THEN 'İlk Kayıt'\r\n" +
                    "                        WHEN B.TEBLIGDURUMU=1 THEN 'Tebliğ Edildi'\r\n" +
                    "                        WHEN B.TEBLIGDURUMU=2 THEN 'İade Edildi'\r\n" +
                    "                        WHEN OD.BVKTEBIHBARNAMEBASLIKID IS NOT NULL THEN 'Ödeme Emri Gönderildi'\r\n" +
                    "                        END TEBLIGDURUM,\r\n" +
                    "                        CASE \r\n" +
                    "                        WHEN B.TEBLIGDURUMU=0 THEN 0\r\n" +
                    "                        WHEN B.TEBLIGDURUMU=1 THEN 1\r\n" +
                    "                        WHEN B.TEBLIGDURUMU=2 THEN 0\r\n" +
                    "                        WHEN OD.BVKTEBIHBARNAMEBASLIKID IS NOT NULL THEN 1\r\n" +
                    "                        END IPTALDURUM \r\n" +
                    "                        FROM BVKTEBIHBARNAMEBASLIK B\r\n" +
                    "                        LEFT JOIN (SELECT BVKTEBIHBARNAMEBASLIKID, SUM(BORCTOPLAM) AS TUTAR,SUM(BORCGECIKME) AS GECIKME, SUM(BORCTOPLAM+BORCGECIKME) TOPLAM\r\n" +
                    "\r\n" +
                    "                                    FROM BVKTEBIHBARNAMEDETAY \r\n\r\n" +
                    "                                    GROUP BY BVKTEBIHBARNAMEBASLIKID) D ON B.ID=D.BVKTEBIHBARNAMEBASLIKID\r\n" +
                    "                        LEFT JOIN (SELECT DISTINCT(BVKTEBIHBARNAMEBASLIKID)\r\n" +
                    "\r\n" +
                    "                                        FROM BVKTEBIHBARNAMEDETAY ID\r\n" +
                    "                                        LEFT JOIN BVKTEBODEMEDETAY OD ON OD.BVKTAHAKKUKDETAYID=ID.BVKTAHAKKUKDETAYID\r\n" +
                    "\r\n" +
                    "                                        WHERE OD.ID IS NOT NULL) OD ON B.ID = OD.BVKTEBIHBARNAMEBASLIKID\r\n" +
                    "\r\n" +
                    "                    WHERE B.ID>0 AND B.TEBLIGATNO>0 AND D.BVKTEBIHBARNAMEBASLIKID IS NOT NULL AND B.IPTALDURUMU=0 " + sqlwhere + "\r\n" +
                    "\r\n" +
                    "                    ORDER BY YILI,TEBLIGATNO";

            // The header rows are read before sqlstr is reused for the detail query.
            DataTable dtB = VtIslem.ExecuteReader(sqlstr);

            // The header is LEFT JOINed with IPTALDURUMU=0 inside the ON clause. Because the WHERE
            // clause then tests B.TEBLIGATNO>0, details of cancelled headers get NULL header
            // columns and are dropped. The result is the same header set as BASLIK, sorted so the
            // rows of each header stay together.
            sqlstr = "SELECT  D.BVKTEBIHBARNAMEBASLIKID,D.ACIKLAMA,D.VADETARIHI,D.BORCTOPLAM AS TUTAR,D.BORCGECIKME AS GECIKME,D.BORCTOPLAM+D.BORCGECIKME AS TOPLAM\r\n" +
                "\r\n" +
                "                        FROM BVKTEBIHBARNAMEDETAY D\r\n" +
                "                        LEFT JOIN BVKTEBIHBARNAMEBASLIK B ON D.BVKTEBIHBARNAMEBASLIKID=B.ID AND B.IPTALDURUMU=0\r\n" +
                "\r\n" +
                "                        WHERE D.ID>0 AND B.TEBLIGATNO>0 " + sqlwhere + "\r\n" +
                "\r\n" +
                "                        ORDER BY D.BVKTEBIHBARNAMEBASLIKID,D.ACIKLAMA,D.VADETARIHI";

            DataTable dtD = VtIslem.ExecuteReader(sqlstr);

            // The names BASLIK and DETAY are how callers find the tables. Both tables share the
            // column BVKTEBIHBARNAMEBASLIKID for linking detail rows to their header.
            dtB.TableName = "BASLIK";
            dtD.TableName = "DETAY";
            sonuc.Data.Tables.Add(dtB);
            sonuc.Data.Tables.Add(dtD);

            return sonuc;
        }

        /// <summary>
        /// Cancels the details and then the header of one notice, given by BaslikId, inside one
        /// transaction.
        /// </summary>
        public TebligatLib.TopluIptalIhbarnameType TopluIptalIslemi(TebligatLib.TopluIptalIhbarnameType pType)
        {
            TebligatLib.TopluIptalIhbarnameType sonuc = new TebligatLib.TopluIptalIhbarnameType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // A single log number is stamped on both the header and the detail, so the two writes
            // of this call can be matched.
            string logislemno = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // Only the Id, log number and cancel note are set on the incoming header object. Each
            // value is assigned first, and the assigned value is then handed to SetDegisenler.
            pType.ihtarnameBaslik.Id = pType.BaslikId;
            pType.ihtarnameBaslik.SetDegisenler(pType.ihtarnameBaslik.LogIslemNo = logislemno);
            pType.ihtarnameBaslik.SetDegisenler(pType.ihtarnameBaslik.IptalAciklama = pType.IptalAciklamasi);

            // The detail object carries only the header Id and the log number, not a detail Id.
            pType.ihtarnameDetay.BvkTebligatIhtarnameBaslikId = pType.BaslikId;
            pType.ihtarnameDetay.SetDegisenler(pType.ihtarnameDetay.LogIslemNo = logislemno);


            // The detail is cancelled before the header. If either call throws, the scope is
            // disposed without Complete, so neither change is kept. The exception is not rethrown,
            // and the caller gets sonuc as filled so far, which may already hold the detail
            // result.
            using (TransactionScope scope = new TransactionScope())
            {
                try
                { sonuc.ihtarnameDetay = new TebligatIslemCI.BvkTebligatIhtarnameDetayCI().Iptal(pType.ihtarnameDetay,pType.ServisKontrol); }
                catch (Exception) { scope.Dispose(); return sonuc; }

                try
                { sonuc.ihtarnameBaslik = new TebligatIslemCI.BvkTebligatIhtarnameBaslikCI().Iptal(pType.ihtarnameBaslik, pType.ServisKontrol); }
                catch (Exception) { scope.Dispose(); return sonuc;  }

                // Complete is reached only after both cancels return without an exception.
                scope.Complete();
            }

            return sonuc;
        }

        /// <summary>
        /// Returns the last notice number for aramaYil in ihtarnameBaslik.TebligatNo and leaves
        /// every other member of the response at its default.
        /// </summary>
        public TebligatLib.BvkTebligatIhtarnameBaslikType OkuSonKodu(TebligatLib.BvkTebligatIhtarnameBaslikType pType)
        {
            TebligatLib.BvkTebligatIhtarnameBaslikType paType = new TebligatLib.BvkTebligatIhtarnameBaslikType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            paType.ihtarnameBaslik.TebligatNo = new TebligatIslemCI.BvkTebligatIhtarnameBaslikCI().OkuSonKod(pType.aramaYil);            

            return paType;
        }

        /// <summary>
        /// Collects in one round trip the three parameter sets a notice screen uses: the tax-notice
        /// parameters, the general parameters, and the user's parameters for aramaBelgeTipi.
        /// </summary>
        public TebligatLib.BvkTebligatIhtarnameBaslikType IhbarnameParametrelerOku(TebligatLib.BvkTebligatIhtarnameBaslikType pType)
        {
            TebligatLib.BvkTebligatIhtarnameBaslikType paType = new TebligatLib.BvkTebligatIhtarnameBaslikType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            paType.VergiIhbarnamesiParametreCL = new TebligatIslemCI.BvkTebligatVergiIhbarnamesiParametreCI().Oku();
            paType.GenelParametre = new TebligatIslemCI.BvkTebligatGenelParametreCI().Oku();
            paType.KullaniciParametreCL = new TebligatlarIslemCI.BvkTebligatKullaniciParametreCI().OkuKey(pType.aramaBelgeTipi,
                                                                                                            pType.aramaKullaniciID);

            return paType;
        }
        /// <summary>
        /// Returns the delivery-method lookup table, ordered by ID, as TEBLIGSEKLI in
        /// dsTebligatBaslikListesi.
        /// </summary>
        public TebligatLib.BvkTebligatIhtarnameBaslikType TebligSekliDoldur(TebligatLib.BvkTebligatIhtarnameBaslikType pType)
        {
            TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem = new TebligatLib.BvkTebligatIhtarnameBaslikType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlstr = "";

            sqlstr = "SELECT ID, ADI \r\n" +
                     "                        FROM BVKTEBLIGSEKLI\r\n" +
                     "                        ORDER BY ID";

            DataTable dt = VtIslem.ExecuteReader(sqlstr);
            dt.TableName = "TEBLIGSEKLI";
            paramIslem.dsTebligatBaslikListesi.Tables.Add(dt);

            return paramIslem;
        }

        /// <summary>
        /// Reads a header by year and TebligatNo. It works the same way as the OKUKEY branch of
        /// Islem.
        /// </summary>
        public TebligatLib.BvkTebligatIhtarnameBaslikType KayitOku(TebligatLib.BvkTebligatIhtarnameBaslikType pType)
        {
            TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem = new TebligatLib.BvkTebligatIhtarnameBaslikType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            paramIslem.ihtarnameBaslik = new TebligatIslemCI.BvkTebligatIhtarnameBaslikCI().OkuKey(pType.ihtarnameBaslik.Yil, pType.ihtarnameBaslik.TebligatNo);
            return paramIslem;
        }

        /// <summary>
        /// Returns the detail lines of one notice, found by aramaID, with each line's section type,
        /// declaration type, base amount and tax attached.
        /// </summary>
        public TebligatLib.BvkTebligatIhtarnameBaslikType KayitDetayOku(TebligatLib.BvkTebligatIhtarnameBaslikType pType)
        {
            TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem = new TebligatLib.BvkTebligatIhtarnameBaslikType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlstr = "";

            // BB maps each tax accrual detail to its section type and gives it a label through
            // DECODE, with codes 1 to 10. Because BB is LEFT JOINed, a detail whose accrual row
            // cannot be matched still appears, with empty BB columns. The WHERE clause on B.ID
            // limits the rows to the requested header, ordered by DETAYSIRA.
            sqlstr = string.Format("SELECT  D.DETAYSIRA, BB.BOLUMTIPIADI, D.ACIKLAMA, D.DOSYANO,\r\n" +
                     "                                        D.YILTAKSIT, D.TAHAKKUKTARIHI, D.VADETARIHI,D.TAHAKKUKNO,BB.MATRAH,BB.VERGI,\r\n" +
                    "                                        D.BORCTUTAR AS TUTAR, D.BORCKDV AS KDV, D.BORCTOPLAM AS TOPLAM, D.BORCGECIKME AS GECIKME,\r\n" +
                    "                                        D.BORCTOPLAM+D.BORCGECIKME AS SONUCTOPLAM, BB.BEYANTIPI, BB.BOLUMTIPI, BB.BEYANTIPIADI, D.BVKTAHAKKUKDETAYID,BB.SBTVERGIKALEMIID\r\n" +
                    "                                        FROM BVKTEBIHBARNAMEDETAY D \r\n\r\n" +
                    "                                        LEFT JOIN BVKTEBIHBARNAMEBASLIK B ON D.BVKTEBIHBARNAMEBASLIKID = B.ID\r\n" +
                    "                                        LEFT JOIN (SELECT FN_BVKBEYANBOLUMTIPI(B.BEYANTIPI) AS BOLUMTIPI,\r\n" +
                    "                                                    DECODE(FN_BVKBEYANBOLUMTIPI(B.BEYANTIPI),1,'Emlak',2,'Su',3,'Çtv',4,'İlan Reklam',\r\n" +
                    "                                                        5,'Genel Tahakkuk',6,'Kira',7,'Yat. Katılım',8,'A. Ç. Ruhsatı',9,'Hal',10,'Emanet') AS BOLUMTIPIADI,\r\n" +
                    "                                                    B.BEYANTIPI,FN_BVKBEYANTIPIADI(B.BEYANTIPI) AS BEYANTIPIADI, TD.ID AS THKDETAYID,SBTVERGIKALEMIID,\r\n" +
                    "                                                     td.NETMATRAH MATRAH,td.VERGI\r\n" +
                    "                                                    FROM BVKTAHAKKUKBASLIK TB\r\n" +
                    "                                                    LEFT JOIN BVKTAHAKKUKDETAY TD ON TB.ID=TD.BVKTAHAKKUKBASLIKID\r\n" +
                    "                                                    LEFT JOIN BVKBEYAN B ON TB.BVKBEYANID = B.ID) BB ON BB.THKDETAYID=D.BVKTAHAKKUKDETAYID\r\n" +
                    "                                        WHERE B.ID = {0} ORDER BY D.DETAYSIRA", SqlVtIslem.SqlKolonEkle(pType.aramaID));

            // The table is named DETAY and is placed in Data, not in dsTebligatBaslikListesi.
            DataTable dt = VtIslem.ExecuteReader(sqlstr);
            dt.TableName = "DETAY";
            paramIslem.Data.Tables.Add(dt);

            return paramIslem;
        }

        /// <summary>
        /// Saves a header. When the saved notice is returned and flagged to receive no more
        /// notices, it marks the registry record. When the incoming header Id is not greater than
        /// zero, it also saves DetayList. All of this runs in one transaction.
        /// </summary>
        public TebligatLib.BvkTebligatIhtarnameBaslikType KayitYaz(TebligatLib.BvkTebligatIhtarnameBaslikType pType)
        {
            TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem = new TebligatLib.BvkTebligatIhtarnameBaslikType();
            // One log number is shared by the header, the registry update and every detail row
            // written in this call.
            string logislemno = ObjeDonustur.KentString(DateTime.Now.Ticks);

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            bool yeniKayitMi = false;
            // yeniKayitMi is true when the incoming Id is greater than zero. It is read before
            // Kayit runs, so it reflects the request and not the saved record.
            yeniKayitMi = pType.ihtarnameBaslik.Id > 0;
            string sonuc = "";

            
            // Any early return below calls scope.Dispose without Complete, so the header save and
            // any writes already made in this call are rolled back together.
            using (TransactionScope scope = new TransactionScope())
            {
                

                pType.ihtarnameBaslik.SetDegisenler(pType.ihtarnameBaslik.LogIslemNo = logislemno);
                paramIslem.ihtarnameBaslik = new TebligatIslemCI.BvkTebligatIhtarnameBaslikCI().Kayit(pType.ihtarnameBaslik, pType.ServisKontrol);
                // Kayit reports failure through KayitEdildimi and SonucAciklama instead of
                // throwing, and that message is passed on to the caller unchanged.
                if (!paramIslem.ihtarnameBaslik.KayitEdildimi)
                {
                    paramIslem.IslemSonuc = false;
                    paramIslem.IslemSonucAciklama = paramIslem.ihtarnameBaslik.SonucAciklama;
                    scope.Dispose();
                    return paramIslem;
                }

                // The saved header is tested, not the request. Only TebligDurumu 2 together with
                // IadeTebligatGonderilmeyecek 1 sets TEBLIGATGONDERILMEZ on the registry row whose
                // KODU equals the header's SicilKodu.
                if (paramIslem.ihtarnameBaslik.TebligDurumu == 2 && paramIslem.ihtarnameBaslik.IadeTebligatGonderilmeyecek == 1)
                {
                    try
                    {
                        // The update also stamps the shared log number, the calling user and the
                        // system date taken from ServisKontrol.
                        sonuc = string.Format("UPDATE BVKSICIL\r\n" +
                                    "SET \r\n" +
                                    "LOGISLEMNO = {0},\r\n" +
                                    "SONKAYITKULLANICIID = {1},\r\n" +
                                    "SONKAYITTARIHI = {2},\r\n" +
                                    "TEBLIGATGONDERILMEZ = 1\r\n" +
                                    "WHERE KODU = " + SqlVtIslem.SqlKolonEkle(paramIslem.ihtarnameBaslik.SicilKodu), 
                                     SqlVtIslem.SqlKolonEkle(logislemno),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                        // Only an OracleException is caught here. It rolls back the header save
                        // and returns the database message in IslemSonucAciklama.
                        VtIslem.ExecuteNonQuery(sonuc);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ee)
                    {
                        paramIslem.IslemSonuc = false;
                        paramIslem.IslemSonucAciklama = ee.Message;
                        scope.Dispose();
                        return paramIslem;
                    }
                }

                // Details are saved only when yeniKayitMi is false, that is, when the incoming
                // header Id was zero or less.
                if (!yeniKayitMi)
                {
                    foreach (TebligatLibCL.BvkTebligatIhtarnameDetayCL item in pType.DetayList)
                    {
                        // Each detail is pointed at the Id of the header just saved, so its link
                        // is correct even when the header received its Id from this save.
                        item.SetDegisenler(item.BvkTebligatIhtarnameBaslikId = paramIslem.ihtarnameBaslik.Id);
                        item.SetDegisenler(item.LogIslemNo = logislemno);
                        paramIslem.ihtarnameDetay = new TebligatIslemCI.BvkTebligatIhtarnameDetayCI().Kayit(item, pType.ServisKontrol);
                        // The first detail that fails stops the loop and rolls back everything,
                        // including details already saved in this call.
                        if (!paramIslem.ihtarnameDetay.KayitEdildimi)
                        {
                            paramIslem.IslemSonuc = false;
                            paramIslem.IslemSonucAciklama = paramIslem.ihtarnameDetay.SonucAciklama;
                            scope.Dispose();
                            return paramIslem;
                        }
                    }
                }

                // IslemSonuc is set to true before Complete. A successful call therefore returns
                // true along with the saved header and the last detail saved.
                paramIslem.IslemSonuc = true;
                scope.Complete();
            }

            return paramIslem;
        }

        /// <summary>
        /// Lists the open debts of one registry code as BORC, each with a flag that says whether it
        /// already appears in any notice detail and its late fee as of the database date. Optional
        /// filters narrow the list.
        /// </summary>
        public TebligatLib.BvkTebligatIhtarnameBaslikType BorcOku(TebligatLib.BvkTebligatIhtarnameBaslikType pType)
        {
            TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem = new TebligatLib.BvkTebligatIhtarnameBaslikType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlstr = "";

            // DURUM is 1 when any notice detail row references the accrual detail, whatever that
            // notice's status. GECIKME is computed by FN_GECIKMEHESAP for the date returned by
            // VtOracleTarih, and SONUCTOPLAM is TOPLAM plus that fee. Rows are limited to the
            // registry code in aramaSicilNo.
            sqlstr = "SELECT CASE WHEN TD.ID>0 THEN 1 ELSE 0 END DURUM, BB.BOLUMTIPIADI,\r\n" +
                    "                        V.VADEYILI || '-' || V.TAKSITNO|| '-' || V.VERGIADI || '-' || V.SICILBEYANSIRA  AS ACIKLAMA,                      \r\n" +
                    "                        TO_CHAR(V.VADEYILI)||'/'||TO_CHAR(V.TAKSITNO) AS TAKSITNO, V.TAHAKKUKTARIHI,V.TAHAKKUKNO,\r\n" +
                    "                        V.VADETARIHI, V.BORCTUTAR AS TUTAR, V.BORCKDV AS KDV, V.BORCTOPLAM AS TOPLAM,\r\n" +
                    "                        FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(VtIslem.VtOracleTarih())) + " ) AS GECIKME, \r\n" +
                    "                        V.BORCTOPLAM + FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(VtIslem.VtOracleTarih())) + " ) AS SONUCTOPLAM, BB.BOLUMTIPI, \r\n" +
                    "                        BB.BEYANTIPI,BB.BEYANTIPIADI,V.BVKTAHAKKUKDETAYID, FN_SICILBEYANDOSYANO(V.BVKSICILID,V.SBTBOLGEID,V.BOLUMTIPI,V.BEYANTIPI) AS DOSYANO\r\n" +
                    "                                    \r\n" +
                    "                        FROM V_BVKBORC V\r\n" +
                    "                        LEFT JOIN BVKSICIL S ON V.BVKSICILID=S.ID\r\n" +
                    "                        LEFT JOIN (SELECT MAX(ID) AS ID,BVKTAHAKKUKDETAYID \r\n" +
                    "                                    FROM BVKTEBIHBARNAMEDETAY GROUP BY BVKTAHAKKUKDETAYID) TD ON TD.BVKTAHAKKUKDETAYID = V.BVKTAHAKKUKDETAYID\r\n" +
                    "                        LEFT JOIN (SELECT FN_BVKBEYANBOLUMTIPI(B.BEYANTIPI) AS BOLUMTIPI,\r\n" +
                    "                                    DECODE(FN_BVKBEYANBOLUMTIPI(B.BEYANTIPI),1,'Emlak',2,'Su',3,'Çtv',4,'İlan Reklam',\r\n" +
                    "                                        5,'Genel Tahakkuk',6,'Kira',7,'Yat. Katılım',8,'A. Ç. Ruhsatı',9,'Hal',10,'Emanet') AS BOLUMTIPIADI,\r\n" +
                    "                                    B.BEYANTIPI,FN_BVKBEYANTIPIADI(B.BEYANTIPI) AS BEYANTIPIADI, TD.ID AS THKDETAYID\r\n" +
                    "                                    FROM BVKTAHAKKUKBASLIK TB\r\n" +
                    "                                    LEFT JOIN BVKTAHAKKUKDETAY TD ON TB.ID=TD.BVKTAHAKKUKBASLIKID\r\n" +
                    "                                    LEFT JOIN BVKBEYAN B ON TB.BVKBEYANID = B.ID) BB ON BB.THKDETAYID=V.BVKTAHAKKUKDETAYID                                     \r\n" +
                    "                        WHERE S.KODU=" + SqlVtIslem.SqlKolonEkle(pType.aramaSicilNo);
            // When TebligatTekrari is 0, a debt is left out if it already sits in an uncancelled
            // notice with status 0 or 1. Debts whose only notices were returned (status 2) or
            // cancelled stay in the list.
            if (pType.TebligatTekrari == 0)
                sqlstr += " AND NOT EXISTS (SELECT * \r\n" +
                                                "FROM BVKTEBIHBARNAMEDETAY O \r\n" +
                                                "LEFT JOIN BVKTEBIHBARNAMEBASLIK B ON B.ID=O.BVKTEBIHBARNAMEBASLIKID \r\n" +
                                                "WHERE O.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID  \r\n" +
                                                "AND B.IPTALDURUMU=0 \r\n" +
                                                "AND B.TEBLIGDURUMU IN (0,1))";
            // Id lists are converted to a string and passed through SayiListesi, so only digits,
            // commas, spaces and hyphens reach the IN clause.
            if (pType.aramaTahakkukDetayIdler.Length > 0)
                sqlstr += " AND V.bvktahakkukdetayid IN ( " + SayiListesi(ObjeDonustur.KentString(pType.aramaTahakkukDetayIdler)) + " )";

            // The section type and declaration type filters work the same way. Each is applied
            // only when its array has elements.
            if (pType.DetayliAramaType.BolumTipleri.Length > 0)
                sqlstr += " AND V.BOLUMTIPI IN ( " + SayiListesi(ObjeDonustur.KentString(pType.DetayliAramaType.BolumTipleri)) + " )";

            if (pType.DetayliAramaType.BeyanTipleri.Length > 0)
                sqlstr += " AND V.BEYANTIPI IN ( "+ SayiListesi(ObjeDonustur.KentString(pType.DetayliAramaType.BeyanTipleri)) + " )";


            // Each range bound is added only when it is above zero, so a zero leaves that side
            // open. For example, BslVadeYili 0 with BtsVadeYili 5 gives only VADEYILI<=5.
            if (pType.DetayliAramaType.BslBeyanSira > 0)
                sqlstr += " AND V.SICILBEYANSIRA>=" + SqlVtIslem.SqlKolonEkle(pType.DetayliAramaType.BslBeyanSira);

            if (pType.DetayliAramaType.BtsBeyanSira > 0)
                sqlstr += " AND V.SICILBEYANSIRA<=" + SqlVtIslem.SqlKolonEkle(pType.DetayliAramaType.BtsBeyanSira);


            if (pType.DetayliAramaType.BslVadeYili > 0)
                sqlstr += " AND V.VADEYILI>=" + SqlVtIslem.SqlKolonEkle(pType.DetayliAramaType.BslVadeYili);

            if (pType.DetayliAramaType.BtsVadeYili > 0)
                sqlstr += " AND V.VADEYILI<=" + SqlVtIslem.SqlKolonEkle(pType.DetayliAramaType.BtsVadeYili);


            if (pType.DetayliAramaType.BslTaksitNo > 0)
                sqlstr += " AND V.TAKSITNO>=" + SqlVtIslem.SqlKolonEkle(pType.DetayliAramaType.BslTaksitNo);

            if (pType.DetayliAramaType.BtsTaksitNo > 0)
                sqlstr += " AND V.TAKSITNO<=" + SqlVtIslem.SqlKolonEkle(pType.DetayliAramaType.BtsTaksitNo);


            // Debts are sorted by due date, and the accrual detail id keeps the order stable for
            // equal dates.
            sqlstr += " ORDER BY V.VADETARIHI,V.BVKTAHAKKUKDETAYID";
            DataTable dt = VtIslem.ExecuteReader(sqlstr);
            dt.TableName = "BORC";
            paramIslem.Data.Tables.Add(dt);

            return paramIslem;
        }

        /// <summary>
        /// Returns the input with every character removed except digits, commas, spaces and
        /// hyphens, and returns an empty string for null or empty input. For example, "12, 7;3"
        /// becomes "12, 73", because the semicolon is dropped and the digits on either side join.
        /// </summary>
        private static string SayiListesi(string deger)
        {
            if (string.IsNullOrEmpty(deger))
                return "";

            StringBuilder sb = new StringBuilder();
            foreach (char c in deger)
            {
                // Characters are checked one at a time against a fixed set. Letters, quotes and
                // parentheses never reach the output, and the order of the kept characters does
                // not change.
                if ((c >= '0' && c <= '9') || c == ',' || c == ' ' || c == '-')
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Cancels a header and, under the same Id condition as KayitYaz, every item in DetayList,
        /// all inside one transaction that uses a single shared log number.
        /// </summary>
        public TebligatLib.BvkTebligatIhtarnameBaslikType KayitIptal(TebligatLib.BvkTebligatIhtarnameBaslikType pType)
        {
            TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem = new TebligatLib.BvkTebligatIhtarnameBaslikType();
            string logislemno = ObjeDonustur.KentString(DateTime.Now.Ticks);

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            bool yeniKayitMi = false;
            // As in KayitYaz, this flag comes from the request's Id before the cancel runs, and it
            // decides whether the detail loop runs.
            yeniKayitMi = pType.ihtarnameBaslik.Id > 0;


            using (TransactionScope scope = new TransactionScope())
            {
                pType.ihtarnameBaslik.SetDegisenler(pType.ihtarnameBaslik.LogIslemNo = logislemno);
                paramIslem.ihtarnameBaslik = new TebligatIslemCI.BvkTebligatIhtarnameBaslikCI().Iptal(pType.ihtarnameBaslik , pType.ServisKontrol);
                // Failure is read from IptalEdildimi, not KayitEdildimi. The scope is disposed, so
                // the header cancel is not kept.
                if (!paramIslem.ihtarnameBaslik.IptalEdildimi)
                {
                    paramIslem.IslemSonuc = false;
                    paramIslem.IslemSonucAciklama = paramIslem.ihtarnameBaslik.SonucAciklama;
                    scope.Dispose();
                    return paramIslem;
                }

                // Each detail is linked to the returned header Id and cancelled in turn. The first
                // failure rolls back the header and every detail already cancelled.
                if (!yeniKayitMi)
                {
                    foreach (TebligatLibCL.BvkTebligatIhtarnameDetayCL item in pType.DetayList)
                    {
                        item.SetDegisenler(item.BvkTebligatIhtarnameBaslikId = paramIslem.ihtarnameBaslik.Id);
                        item.SetDegisenler(item.LogIslemNo = logislemno);
                        paramIslem.ihtarnameDetay = new TebligatIslemCI.BvkTebligatIhtarnameDetayCI().Iptal(item, pType.ServisKontrol);
                        if (!paramIslem.ihtarnameDetay.IptalEdildimi)
                        {
                            paramIslem.IslemSonuc = false;
                            paramIslem.IslemSonucAciklama = paramIslem.ihtarnameDetay.SonucAciklama;
                            scope.Dispose();
                            return paramIslem;
                        }
                    }
                }

                paramIslem.IslemSonuc = true;
                scope.Complete();
            }

            return paramIslem;
        }

        /// <summary>
        /// Lists notice headers as TABLO, with optional filters for year, number range, registry
        /// code range, document date range, delivery status, cancel status, and section or
        /// declaration type of the lines.
        /// </summary>
        public TebligatLib.VergiIhbarnamesiListesiType IhbarnameListesi(TebligatLib.VergiIhbarnamesiListesiType pType)
        {
            TebligatLib.VergiIhbarnamesiListesiType paramIslem = new TebligatLib.VergiIhbarnamesiListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlwhere = "";
            if (pType.BelgeYili > 0)
                sqlwhere += " AND B.YILI=" + SqlVtIslem.SqlKolonEkle(pType.BelgeYili);
            if (pType.BslBelgeNo > 0)
                sqlwhere += " AND B.TEBLIGATNO>=" + SqlVtIslem.SqlKolonEkle(pType.BslBelgeNo);
            if (pType.BtsBelgeNo > 0)
                sqlwhere += " AND B.TEBLIGATNO<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBelgeNo);
            if (pType.BslSicilKodu > 0)
                sqlwhere += " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu > 0)
                sqlwhere += " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            if (ObjeDonustur.KentIsDate(pType.BslBelgeTarihi))
                sqlwhere += " AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslBelgeTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsBelgeTarihi))
                sqlwhere += " AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBelgeTarihi);
            // Both status filters are stored one above the database value, with 0 meaning any
            // status. For example, TebligDurumu 2 selects B.TEBLIGDURUMU=1 and IptalDurumu 1
            // selects B.IPTALDURUMU=0.
            if (pType.TebligDurumu > 0)
                sqlwhere += " AND B.TEBLIGDURUMU=" + SqlVtIslem.SqlKolonEkle(pType.TebligDurumu - 1);
            if (pType.IptalDurumu > 0)
                sqlwhere += " AND B.IPTALDURUMU=" + SqlVtIslem.SqlKolonEkle(pType.IptalDurumu - 1);

            // A header is kept when at least one of its detail lines belongs to an accrual detail
            // with the requested BOLUMTIPI and/or BEYANTIPI. When both are given, a single line
            // must match both.
            if (pType.BolumTipi > 0 || pType.BeyanTipi > 0)
            {
                sqlwhere += " AND EXISTS (SELECT BVKTEBIHBARNAMEBASLIKID \r\n" +
                                                                    "FROM V_BVKTAHAKKUKDETAY TD \r\n" +
                                                                    "LEFT JOIN BVKTEBIHBARNAMEDETAY D ON TD.BVKTAHAKKUKDETAYID = D.BVKTAHAKKUKDETAYID\r\n" +
                                                                    "WHERE D.BVKTEBIHBARNAMEBASLIKID = B.ID";
                if (pType.BolumTipi > 0)
                    sqlwhere += " AND BOLUMTIPI = " + SqlVtIslem.SqlKolonEkle(pType.BolumTipi);
                if (pType.BeyanTipi > 0)
                    sqlwhere += " AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pType.BeyanTipi);

                sqlwhere += ")";
            }

            string sqlstr = "";
            // The status codes are turned into labels in SQL. An IPTALDURUMU value other than 0 or
            // 1, or a TEBLIGDURUMU value outside 0 to 2, comes back as NULL.
            sqlstr = string.Format("SELECT B.YILI,B.TEBLIGATNO,DECODE(B.IPTALDURUMU,0,'Aktif',1,'Pasif') AS IPTALDURUMU,\r\n" +
                                "                            DECODE(B.TEBLIGDURUMU,0,'İlk Kayıt',1,'Tebliğ Edilmiş',2,'İade Edilmiş') AS TEBLIGDURUMU,\r\n" +
                                "                            B.SICILKODU,B.BELGETARIHI,B.DUZENLEYEN,B.GONDERILDIGIADRES\r\n" +
                                "                            \r\n" +
                                "                            FROM BVKTEBIHBARNAMEBASLIK B\r\n" +
                                "                            \r\n" +
                                "                            WHERE B.ID>0 {0}\r\n" +
                                "                            \r\n" +
                                "                            ORDER BY B.YILI,B.TEBLIGATNO", sqlwhere);

            DataTable dt = VtIslem.ExecuteReader(sqlstr);
            dt.TableName = "TABLO";
            paramIslem.Data.Tables.Add(dt);

            return paramIslem;
        }

        /// <summary>
        /// Saves the user parameter record on its own, the same way as the KAYIT branch of
        /// KullaniciParametreIslem.
        /// </summary>
        public TebligatLib.BvkTebligatIhtarnameBaslikType KullaniciParametreKayitYaz(TebligatLib.BvkTebligatIhtarnameBaslikType pType)
        {
            TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem = new TebligatLib.BvkTebligatIhtarnameBaslikType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            paramIslem.KullaniciParametreCL = new TebligatlarIslemCI.BvkTebligatKullaniciParametreCI().Kayit(pType.KullaniciParametreCL, pType.ServisKontrol);
            return paramIslem;
        }

        /// <summary>
        /// Lists the notices that can still receive a delivery or return entry, which are the
        /// uncancelled ones with TEBLIGDURUMU 0, together with the delivery-method lookup for the
        /// entry form.
        /// </summary>
        public TebligatLib.Teblig_IadeGirisiType Teblig_IadeGirisListesi(TebligatLib.Teblig_IadeGirisiType pType)
        {
            TebligatLib.Teblig_IadeGirisiType paramIslem = new TebligatLib.Teblig_IadeGirisiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlwhere = "";
            if (pType.BelgeYili > 0)
                sqlwhere += " AND B.YILI=" + SqlVtIslem.SqlKolonEkle(pType.BelgeYili);
            if (pType.BslBelgeNo > 0)
                sqlwhere += " AND B.TEBLIGATNO>=" + SqlVtIslem.SqlKolonEkle(pType.BslBelgeNo);
            if (pType.BtsBelgeNo > 0)
                sqlwhere += " AND B.TEBLIGATNO<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBelgeNo);
            if (pType.BslSicilKodu > 0)
                sqlwhere += " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu > 0)
                sqlwhere += " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            if (ObjeDonustur.KentIsDate(pType.BslBelgeTarihi))
                sqlwhere += " AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslBelgeTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsBelgeTarihi))
                sqlwhere += " AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBelgeTarihi);
            
            string sqlstr = "";
            // TOPLAM sums BORCTOPLAM only, with no late fee. A header with no detail rows is still
            // listed, because of the LEFT JOIN, and its TOPLAM is NULL.
            sqlstr = string.Format("SELECT B.ID, B.YILI, B.TEBLIGATNO, B.BELGETARIHI, B.SICILKODU, B.ADI||' '||B.SOYADI AS ADISOYADI,D.TOPLAM\r\n" +
                                            "                                            FROM BVKTEBIHBARNAMEBASLIK B \r\n" +
                                            "                                            LEFT JOIN (SELECT SUM(BORCTOPLAM) AS TOPLAM,BVKTEBIHBARNAMEBASLIKID \r\n" +
                                            "                                                        FROM BVKTEBIHBARNAMEDETAY  \r\n" +
                                            "                                                        GROUP BY BVKTEBIHBARNAMEBASLIKID) D ON D.BVKTEBIHBARNAMEBASLIKID=B.ID                                                       \r\n" +
                                            "                                            WHERE B.ID>0  AND B.IPTALDURUMU=0  AND B.TEBLIGDURUMU=0  {0}                     \r\n" +
                                            "                                            ORDER BY B.YILI,B.TEBLIGATNO", sqlwhere);
            DataTable dt = VtIslem.ExecuteReader(sqlstr);
            dt.TableName = "TABLO";

            // The lookup is the same query that TebligSekliDoldur runs, and it is returned beside
            // the list as TEBLIGSEKLI.
            sqlstr = "SELECT ID, ADI \r\n" +
                                        "                        FROM BVKTEBLIGSEKLI\r\n" +
                                        "                        ORDER BY ID";
            DataTable dtTeblig = VtIslem.ExecuteReader(sqlstr);
            dtTeblig.TableName = "TEBLIGSEKLI";

            paramIslem.Data.Tables.Add(dt);
            paramIslem.Data.Tables.Add(dtTeblig);

            return paramIslem;
        }

        /// <summary>
        /// Saves the delivery or return outcome of one header. When the outcome is a return and no
        /// further notices are to be sent, it also sets TEBLIGATGONDERILMEZ on the registry row.
        /// Both writes share one transaction and one log number.
        /// </summary>
        public TebligatLib.Teblig_IadeGirisiType Teblig_IadeGirisIslemi(TebligatLib.Teblig_IadeGirisiType pType)
        {
            TebligatLib.Teblig_IadeGirisiType paramIslem = new TebligatLib.Teblig_IadeGirisiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string logislemno = ObjeDonustur.KentString(DateTime.Now.Ticks);
            string sonuc = "";

            using (TransactionScope scope = new TransactionScope())
            {
                pType.ihbarnameBaslik.SetDegisenler(pType.ihbarnameBaslik.LogIslemNo = logislemno);
                paramIslem.ihbarnameBaslik = new TebligatIslemCI.BvkTebligatIhtarnameBaslikCI().Kayit(pType.ihbarnameBaslik, pType.ServisKontrol);
                if (!paramIslem.ihbarnameBaslik.KayitEdildimi)
                {
                    paramIslem.IslemSonuc = false;
                    paramIslem.IslemSonucAciklama = paramIslem.ihbarnameBaslik.SonucAciklama;
                    scope.Dispose();
                    return paramIslem;
                }

                // This block is the same registry update as in KayitYaz and is driven by the
                // values of the saved header. An OracleException rolls back the header save as
                // well.
                if (paramIslem.ihbarnameBaslik.TebligDurumu == 2 && paramIslem.ihbarnameBaslik.IadeTebligatGonderilmeyecek == 1)
                {
                    try
                    {
                         sonuc = string.Format("UPDATE BVKSICIL\r\n" +
                                    "SET \r\n" +
                                    "LOGISLEMNO = {0},\r\n" +
                                    "SONKAYITKULLANICIID = {1},\r\n" +
                                    "SONKAYITTARIHI = {2},\r\n" +
                                    "TEBLIGATGONDERILMEZ = 1\r\n" +
                                    "WHERE KODU = " + SqlVtIslem.SqlKolonEkle(paramIslem.ihbarnameBaslik.SicilKodu),
                                     SqlVtIslem.SqlKolonEkle(logislemno),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                        VtIslem.ExecuteNonQuery(sonuc);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ee)
                    {
                        paramIslem.IslemSonuc = false;
                        paramIslem.IslemSonucAciklama = ee.Message;
                        scope.Dispose();
                        return paramIslem;
                    }
                }

                paramIslem.IslemSonuc = true;
                scope.Complete();
            }

            return paramIslem;
        }

        /// <summary>
        /// Stores the declaration id of a postage fee on a header. When IlkKayitMi is set, it also
        /// copies that declaration's accrual details into the notice as new detail rows, all in one
        /// transaction.
        /// </summary>
        public TebligatLib.BvkTebligatIhtarnameBaslikType PostaUcretiBeyanId(TebligatLib.BvkTebligatIhtarnameBaslikType pType)
        {
            TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem = new TebligatLib.BvkTebligatIhtarnameBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string logislemno = ObjeDonustur.KentString(DateTime.Now.Ticks);
            string sonuc = "";
            using (TransactionScope scope = new TransactionScope())
            {
                try
                {
                    // The header row is updated directly by Id with the log number, the user, the
                    // system date and BeyanId. Only an OracleException is caught, and it returns
                    // the database message.
                    sonuc = string.Format("UPDATE BVKTEBIHBARNAMEBASLIK\r\n" +
                                        "SET \r\n" +
                                        "LOGISLEMNO = {0},\r\n" +
                                        "SONKAYITKULLANICIID = {1},\r\n" +
                                        "SONKAYITTARIHI = {2},\r\n" +
                                        "POSTAUCRETIBEYANID = {3}\r\n" +
                                        "WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.ihtarnameBaslik.Id),
                                        SqlVtIslem.SqlKolonEkle(logislemno),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih),
                                        SqlVtIslem.SqlKolonEkle(pType.BeyanId));
                    VtIslem.ExecuteNonQuery(sonuc);
                }
                catch (Oracle.DataAccess.Client.OracleException ee)
                {
                    paramIslem.IslemSonuc = false; scope.Dispose();
                    paramIslem.IslemSonucAciklama = ee.Message;
                    return paramIslem;
                }

                // Without IlkKayitMi the method stops after the header update and completes the
                // scope.
                if (pType.IlkKayitMi)
                {
                    // Each row's DETAYSIRA is one more than the largest DETAYSIRA already stored
                    // for the header. The late fee is computed for today's database date,
                    // formatted as dd/mm/yyyy.
                    sonuc = string.Format("SELECT BVKTAHAKKUKDETAYID, (SELECT MAX(DETAYSIRA)+1 FROM BVKTEBIHBARNAMEDETAY WHERE BVKTEBIHBARNAMEBASLIKID={0}) AS DETAYSIRA,\r\n" +
                                                "                            TD.TUTAR,TD.KDV,TD.TOPLAM,FN_GECIKMEHESAP(TD.BVKTAHAKKUKDETAYID,TO_CHAR(SYSDATE,'dd/mm/yyyy')) AS GECIKME,\r\n" +
                                                "                            TD.VERGIADI  AS ACIKLAMA, TD.VADEYILI||'/'||TD.TAKSITNO AS YILTAKSIT,TD.VADETARIHI,TD.TAHAKKUKTARIHI\r\n" +
                                                "FROM V_BVKTAHAKKUKDETAY TD\r\n" +
                                                "WHERE TD.BVKBEYANID = {1}", SqlVtIslem.SqlKolonEkle(pType.ihtarnameBaslik.Id), SqlVtIslem.SqlKolonEkle(pType.BeyanId));
                    DataTable dt = VtIslem.ExecuteReader(sonuc);

                    // When the declaration has no accrual details, the else branch rolls back the
                    // header update as well and reports the message given there.
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            TebligatLibCL.BvkTebligatIhtarnameDetayCL paramIslem1;
                            paramIslem1 = new TebligatLibCL.BvkTebligatIhtarnameDetayCL();
                            paramIslem1.SetDegisenler(paramIslem1.Id = 0);
                            paramIslem1.SetDegisenler(paramIslem1.BvkTebligatIhtarnameBaslikId = pType.ihtarnameBaslik.Id);
                            paramIslem1.SetDegisenler(paramIslem1.BvkTahakkukDetayId = ObjeDonustur.KentLong(dt.Rows[i]["BVKTAHAKKUKDETAYID"]));
                            // The loop index is added to the shared base so the new rows get
                            // consecutive numbers. For example, with an existing maximum of 4, the
                            // query gives 5 for every row, and the rows become 5, 6, 7 and so on.
                            paramIslem1.SetDegisenler(paramIslem1.DetaySira = ObjeDonustur.KentLong(dt.Rows[i]["DETAYSIRA"])+ObjeDonustur.KentLong(i));

                            paramIslem1.SetDegisenler(paramIslem1.BorcTutar = ObjeDonustur.KentDecimal(dt.Rows[i]["TUTAR"]));
                            paramIslem1.SetDegisenler(paramIslem1.BorcKdv = ObjeDonustur.KentDecimal(dt.Rows[i]["KDV"]));
                            paramIslem1.SetDegisenler(paramIslem1.BorcToplam = ObjeDonustur.KentDecimal(dt.Rows[i]["TOPLAM"]));
                            paramIslem1.SetDegisenler(paramIslem1.BorcGecikme = ObjeDonustur.KentDecimal(dt.Rows[i]["GECIKME"]));
                            paramIslem1.SetDegisenler(paramIslem1.Aciklama = ObjeDonustur.KentString(dt.Rows[i]["ACIKLAMA"]));
                            paramIslem1.SetDegisenler(paramIslem1.YilTaksit = ObjeDonustur.KentString(dt.Rows[i]["YILTAKSIT"]));
                            paramIslem1.SetDegisenler(paramIslem1.VadeTarihi = ObjeDonustur.KentDate(dt.Rows[i]["VADETARIHI"]));
                            paramIslem1.SetDegisenler(paramIslem1.TahakkuTarihi = ObjeDonustur.KentDate(dt.Rows[i]["TAHAKKUKTARIHI"]));
                            paramIslem1.SetDegisenler(paramIslem1.LogIslemNo = logislemno);

                            // Each new detail is built with Id 0 and KayitVarmi false before being
                            // passed to Kayit.
                            paramIslem1.SetDegisenler(paramIslem1.KayitVarmi = false);

                            paramIslem.ihtarnameDetay = new TebligatIslemCI.BvkTebligatIhtarnameDetayCI().Kayit(paramIslem1 , pType.ServisKontrol);
                            if (!paramIslem.ihtarnameDetay.KayitEdildimi)
                            {
                                paramIslem.IslemSonuc = false;
                                paramIslem.IslemSonucAciklama = paramIslem.ihtarnameDetay.SonucAciklama;
                                scope.Dispose();
                                return paramIslem;
                            }
                        }
                    }
                    else
                    {
                        // This failure also disposes the scope, so the POSTAUCRETIBEYANID update
                        // made above is rolled back.
                        paramIslem.IslemSonuc = false;
                        paramIslem.IslemSonucAciklama = "Posta ücreti tahakkkuku bulunamadı.";
                        scope.Dispose();
                        return paramIslem;
                    }
                }

                
                scope.Complete();
            }

            return paramIslem;
        }

        /// <summary>
        /// Finds the newest uncancelled notice with status 0 for a registry code and returns its
        /// year and number. When there is none, those fields keep the defaults of a new header.
        /// </summary>
        public TebligatLib.BvkTebligatIhtarnameBaslikType SicilSonTebligat(TebligatLib.BvkTebligatIhtarnameBaslikType pType)
        {
            TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem = new TebligatLib.BvkTebligatIhtarnameBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string str = "";

            // The inner query picks the single highest header ID. Because of that, the outer ORDER
            // BY sorts at most one row, and the newest notice is the one with the largest ID, not
            // the largest year or number.
            str = string.Format("SELECT B.YILI, B.TEBLIGATNO\r\n" +
                                            "FROM BVKTEBIHBARNAMEBASLIK B \r\n" +
                                            "INNER JOIN (SELECT MAX(B.ID) AS ID\r\n" +
                                            "            FROM BVKTEBIHBARNAMEBASLIK B \r\n" +
                                            "            LEFT JOIN BVKSICIL S ON B.BVKSICILID = S.ID  \r\n" +
                                            "            WHERE B.ID>0  AND B.IPTALDURUMU=0  AND B.TEBLIGDURUMU=0 AND S.KODU={0}) D ON D.ID=B.ID  \r\n" +
                                            "ORDER BY B.YILI,B.TEBLIGATNO",SqlVtIslem.SqlKolonEkle(pType.ihtarnameBaslik.SicilKodu));
            DataTable dt = VtIslem.ExecuteReader(str);
            dt.TableName = "TABLO";

            // Only the first row is read, and the table itself is not added to the response.
            if (dt.Rows.Count > 0)
            {
                paramIslem.ihtarnameBaslik.Yil = ObjeDonustur.KentLong(dt.Rows[0]["YILI"]);
                paramIslem.ihtarnameBaslik.TebligatNo = ObjeDonustur.KentLong(dt.Rows[0]["TEBLIGATNO"]);
            }

            return paramIslem;
        }

        /// <summary>
        /// Reads a header by Id and adds its detail lines as DETAY, either as raw lines or summed
        /// per section type, depending on RaporTipi.
        /// </summary>
        public TebligatLib.BvkTebligatIhtarnameBaslikType KayitOkuBaslikId(TebligatLib.BvkTebligatIhtarnameBaslikType pType)
        {
            TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem = new TebligatLib.BvkTebligatIhtarnameBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            paramIslem.ihtarnameBaslik = new TebligatIslemCI.BvkTebligatIhtarnameBaslikCI().OkuId(pType.ihtarnameBaslik.Id);

            string sqlstr = "";
            // RaporTipi 1 gives one row per detail line. In that form TOPLAM is BORCTOPLAM and
            // SONUCTOPLAM adds the late fee.
            if (pType.BorcListesiSorguKriteri.RaporTipi == 1)
            {
                sqlstr = string.Format("SELECT YILTAKSIT,DOSYANO,D.ACIKLAMA,D.VADETARIHI,D.BORCTUTAR,D.BORCKDV,D.BORCTOPLAM,D.BORCTOPLAM + D.BORCGECIKME AS SONUCTOPLAM,\r\n" +
                                        "                                            D.BORCGECIKME AS GECIKME, D.BORCTUTAR AS TUTAR, D.BORCTOPLAM AS TOPLAM\r\n" +
                                        "                                            FROM BVKTEBIHBARNAMEDETAY D\r\n" +
                                        "                                            WHERE BVKTEBIHBARNAMEBASLIKID={0}",SqlVtIslem.SqlKolonEkle(pType.ihtarnameBaslik.Id));
            }
            else
            {
                // Any other RaporTipi gives one row per section type. Here TOPLAM includes the
                // late fee, the same as SONUCTOPLAM, and TUTAR holds the BORCTOPLAM sum, so these
                // columns differ in meaning from the raw form. The INNER JOIN drops lines that
                // have no row in V_BVKTAHAKKUKDETAY.
                sqlstr = string.Format("SELECT DECODE(TD.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan Reklam',5,'Gen Thk',6,'Kira',7,'Yat. Katilim',8,'A.Ç.Ruhsat',9,'Hal',10,'Emanet') AS BOLUMTIPI,\r\n" +
                                        "                                        SUM(BORCTUTAR) AS BORCTUTAR,SUM(BORCKDV) AS BORCKDV,SUM(BORCTOPLAM) AS BORCTOPLAM,\r\n" +
                                        "                                        SUM(BORCGECIKME) AS GECIKME,SUM(BORCTOPLAM+BORCGECIKME) AS SONUCTOPLAM,SUM(BORCTOPLAM+BORCGECIKME) AS TOPLAM,\r\n" +
                                        "                                        SUM(BORCTOPLAM) AS TUTAR\r\n" +
                                        "                                        FROM BVKTEBIHBARNAMEDETAY D\r\n" +
                                        "                                        INNER JOIN V_BVKTAHAKKUKDETAY TD ON D.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID\r\n" +
                                        "                                        WHERE BVKTEBIHBARNAMEBASLIKID={0}\r\n" +
                                        "                                        GROUP BY TD.BOLUMTIPI",SqlVtIslem.SqlKolonEkle(pType.ihtarnameBaslik.Id));
            }

            DataTable dt = VtIslem.ExecuteReader(sqlstr);
            dt.TableName = "DETAY";
            paramIslem.Data.Tables.Add(dt);

            return paramIslem;
        }

        /// <summary>
        /// Finds a notice by its barcode, or by a value written as YILI/TEBLIGATNO, in the table
        /// set chosen by aramaTuru, and returns it as LISTE with its debt total and a type label.
        /// </summary>
        public TebligatLib.BvkTebligatIhtarnameBaslikType BarkodNoIleTebligatBul(TebligatLib.BvkTebligatIhtarnameBaslikType pType)
        {
            TebligatLib.BvkTebligatIhtarnameBaslikType paramIslem = new TebligatLib.BvkTebligatIhtarnameBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string str = "";

            // aramaTuru 1 searches the tax notice tables and labels the rows with type code 1.
            if (pType.aramaTuru == 1)
            {
                str = string.Format("SELECT B.ID,B.YILI,B.BELGETARIHI,B.TEBLIGATNO,B.ADI||' '||B.SOYADI AS ADSOYAD,B.BARKODNO,SUM(BORCTOPLAM) AS TOPLAM,'Vergi İhbarnamesi' as tebturu,1 as tebturukodu FROM BVKTEBIHBARNAMEBASLIK B \r\n" +
                                                "                        LEFT JOIN BVKTEBIHBARNAMEDETAY D ON D.BVKTEBIHBARNAMEBASLIKID=B.ID\r\n" +
                                                "                        WHERE B.TEBLIGATNO>0 AND  (B.BARKODNO={0}  OR B.YILI||'/'||B.TEBLIGATNO={0})\r\n" +
                                                "                        GROUP BY B.ID,B.YILI,B.BELGETARIHI,B.TEBLIGATNO,B.ADI||' '||B.SOYADI,B.BARKODNO", SqlVtIslem.SqlKolonEkle(pType.ihtarnameBaslik.BarkodNo));
            }
            // aramaTuru 3 searches the payment order tables and labels the rows with type code 3.
            if (pType.aramaTuru == 3)
            {
                str = string.Format("\r\n" +
                                                "                        SELECT B.ID,B.YILI,B.BELGETARIHI,B.TEBLIGATNO,B.ADI||' '||B.SOYADI AS ADSOYAD,B.BARKODNO,SUM(BORCTOPLAM) AS TOPLAM,'Ödeme Emri' as tebturu,3 as tebturukodu FROM BVKTEBODEMEBASLIK B \r\n" +
                                                "                        LEFT JOIN BVKTEBODEMEDETAY D ON D.BVKTEBODEMEBASLIKID=B.ID\r\n" +
                                                "                        WHERE B.TEBLIGATNO>0  AND (B.BARKODNO={0}  OR B.YILI||'/'||B.TEBLIGATNO={0})\r\n" +
                                                "                        GROUP BY B.ID,B.YILI,B.BELGETARIHI,B.TEBLIGATNO,B.ADI||' '||B.SOYADI,B.BARKODNO", SqlVtIslem.SqlKolonEkle(pType.ihtarnameBaslik.BarkodNo));
            }
            // aramaTuru 4 searches the seizure tables and labels the rows with type code 4. For
            // any other value, str stays an empty string.
            if (pType.aramaTuru == 4)
            {
                str = string.Format(" SELECT B.ID,B.YILI,B.BELGETARIHI,B.TEBLIGATNO,B.ADI||' '||B.SOYADI AS ADSOYAD,B.BARKODNO,SUM(BORCTOPLAM) AS TOPLAM,'Haciz' as tebturu,4 as tebturukodu FROM BVKTEBHACIZBASLIK B \r\n" +
                                                "                        LEFT JOIN BVKTEBHACIZDETAY D ON D.BVKTEBHACIZBASLIKID=B.ID\r\n" +
                                                "                        WHERE B.TEBLIGATNO>0 AND  (B.BARKODNO={0}  OR B.YILI||'/'||B.TEBLIGATNO={0})\r\n" +
                                                "                        GROUP BY B.ID,B.YILI,B.BELGETARIHI,B.TEBLIGATNO,B.ADI||' '||B.SOYADI,B.BARKODNO", SqlVtIslem.SqlKolonEkle(pType.ihtarnameBaslik.BarkodNo));
            }
            // The table is always named LISTE, and the tebturukodu column tells the caller which
            // of the three table sets each row came from.
            DataTable dt = VtIslem.ExecuteReader(str);
            dt.TableName = "LISTE";
            paramIslem.Data.Tables.Add(dt);

            return paramIslem;
        }

    }
}
