/*
 * Exposes the marriage-service operations as thin adapters that forward each request to a matching
 * CI class and hand its result back. Most classes have an Islem method that branches on a komut
 * string, swaps the request's bean for what the CI returns and returns the same request object.
 * Their list methods return the DataSet (or DataTable) a CI fill method builds. IstekKontrol is
 * called with the request's ServisKontrol before most dispatches. SmsGonderimSV is the only class
 * that works row by row: it texts both partners of each record and then marks the record in the
 * EVLENDIRME table.
 */
using System;
using System.Web;
using System.Web.Services;
using Evlendirme.WS.CIslem;
using Evlendirme.Lib.CInterface;
using BelmeRo.WS.CIslem;
using Evlendirme.WS.CLib;
using System.Data;

namespace Evlendirme.WS.EvlendirmeServis
{
    /// <summary>
    /// Wedding-venue adapter; every call builds a fresh EvlenmeNikahYeriCI, so no state is kept
    /// between requests.
    /// </summary>
    public class EvlenmeNikahYeri : IEvlenmeNikahYeri
    {
        /// <summary>
        /// Commands are compared with ==, so matching is exact and case-sensitive. For a read, only
        /// the bean's Id or Kodu has to be set on input; the CI result replaces the whole bean.
        /// </summary>
        public EvlendirmeNikahYeriType Islem(string komut, EvlendirmeNikahYeriType paramIslem)
        {
            // Runs before the komut check, so it also runs for unknown commands that end up
            // returning null.
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                // The caller gets back its own request object with NikahYeriBean replaced, not a
                // new response instance.
                paramIslem.NikahYeriBean = new EvlenmeNikahYeriCI().OkuId(paramIslem.NikahYeriBean.Id);
                return paramIslem;
            }

            if (komut == "OKUKEY")
            {
                paramIslem.NikahYeriBean = new EvlenmeNikahYeriCI().OkuKey(paramIslem.NikahYeriBean.Kodu);
                return paramIslem;
            }

            if (komut == "KAYIT")
            {
                // The ServisKontrol data goes to the CI along with the bean, so the save sees the
                // same request context that was checked above.
                paramIslem.NikahYeriBean = new EvlenmeNikahYeriCI().Kayit(paramIslem.NikahYeriBean, paramIslem.ServisKontrol);
                return paramIslem;
            }

            if (komut == "IPTAL")
            {
                paramIslem.NikahYeriBean = new EvlenmeNikahYeriCI().Iptal(paramIslem.NikahYeriBean, paramIslem.ServisKontrol);
                return paramIslem;
            }

            if (komut == "SONKOD")
            {
                // No field of the incoming bean is read here; the literal "SONKOD" is the only
                // argument, so a null NikahYeriBean on input is acceptable for this command only.
                paramIslem.NikahYeriBean = new EvlenmeNikahYeriCI().OkuSonKod("SONKOD");
                return paramIslem;
            }

            // All four navigation commands share one branch; komut goes to KayitKonumlan unchanged
            // together with the current Kodu, so which direction to move is decided there.
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                paramIslem.NikahYeriBean = new EvlenmeNikahYeriCI().KayitKonumlan(komut, paramIslem.NikahYeriBean.Kodu);
                return paramIslem;
            }

            // Any komut not matched above returns null rather than the request, so callers must
            // null-check the response.
            return null;
        }

        /// <summary>
        /// Builds a throwaway EvlendirmeNikahYeriType only to hold the grid; the three search
        /// fields of the request are passed straight through as the filter.
        /// </summary>
        public DataSet GridListe(EvlendirmeNikahYeriType paramIslem)
        {
            EvlendirmeNikahYeriType paramSonuc = new EvlendirmeNikahYeriType();

            paramSonuc.gridListe = new EvlenmeNikahYeriCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return paramSonuc.gridListe;
        }
    }

    /// <summary>
    /// Appointment-hour adapter; its Islem supports only OKUID, KAYIT and IPTAL, so the key,
    /// last-code and navigation commands fall through to null.
    /// </summary>
    public class EvlendirmeRandevuSaat : IEvlendirmeRandevuSaat
    {
        public EvlendirmeRandevuSaatType Islem(string komut, EvlendirmeRandevuSaatType paramIslem)
        {
            EvlendirmeRandevuSaatType paramSonuc = new EvlendirmeRandevuSaatType();
            // The request check comes before the command dispatch, as in the other Islem methods.
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EvlendirmeRandevuSaatBean = new EvlendirmeRandevuSaatCI().OkuId(paramIslem.EvlendirmeRandevuSaatBean.Id);
                return paramIslem;
            }
            if (komut == "KAYIT")
            {
                paramIslem.EvlendirmeRandevuSaatBean = new EvlendirmeRandevuSaatCI().Kayit(paramIslem.EvlendirmeRandevuSaatBean, paramIslem.ServisKontrol);
                return paramIslem;
            }

            if (komut == "IPTAL")
            {
                paramIslem.EvlendirmeRandevuSaatBean = new EvlendirmeRandevuSaatCI().Iptal(paramIslem.EvlendirmeRandevuSaatBean, paramIslem.ServisKontrol);
                return paramIslem;
            }

            return null;
        }

        /// <summary>
        /// Gives the same venue list as EvlenmeNikahYeri.GridListe, through the same gridDoldur
        /// call, so an hour screen can load venues from this endpoint.
        /// </summary>
        public DataSet NikahYeriListe(EvlendirmeNikahYeriType paramIslem)
        {
            EvlendirmeNikahYeriType paramSonuc = new EvlendirmeNikahYeriType();

            paramSonuc.gridListe = new EvlenmeNikahYeriCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return paramSonuc.gridListe;
        }

        /// <summary>
        /// The argument's fields are not read; SaatAyarDoldur takes no filter, so every call
        /// returns the same full settings list.
        /// </summary>
        public DataSet SaatAyarListe(EvlendirmeRandevuSaatAyarType paramIslem)
        {
             EvlendirmeRandevuSaatType paramSonuc = new EvlendirmeRandevuSaatType();

            paramSonuc.gridListe = new EvlendirmeRandevuSaatAyarCI().SaatAyarDoldur();
            return paramSonuc.gridListe;
        }

        /// <summary>
        /// Narrows the hour list by four search fields at once: year, month, venue and date, passed
        /// in that order to SaatDoldur.
        /// </summary>
        public DataSet SaatListe(EvlendirmeRandevuSaatType paramIslem)
        {
            EvlendirmeRandevuSaatType paramSonuc = new EvlendirmeRandevuSaatType();

            paramSonuc.gridListe = new EvlendirmeRandevuSaatCI().SaatDoldur(paramIslem.aramaYil, paramIslem.aramaAy, paramIslem.aramaNikahYeri, paramIslem.aramaTarih);
            return paramSonuc.gridListe;
        }
    }

   
    /// <summary>
    /// Year/month build adapter; Islem handles OKUID, KAYIT and IPTAL, and the list call is
    /// filtered by year and venue.
    /// </summary>
    public class EvlendirmeRandevuYilAyOlustur : IEvlendirmeRandevuYilAyOlustur
    {
        public EvlendirmeRandevuYilAyOlusturType Islem(string komut, EvlendirmeRandevuYilAyOlusturType paramIslem)
        {
            EvlendirmeRandevuYilAyOlusturType paramSonuc = new EvlendirmeRandevuYilAyOlusturType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EvlendirmeRandevuYilAyOlusturBean = new EvlendirmeRandevuYilAyOlusturCI().OkuId(paramIslem.EvlendirmeRandevuYilAyOlusturBean.Id);
                return paramIslem;
            }
            if (komut == "KAYIT")
            {
                paramIslem.EvlendirmeRandevuYilAyOlusturBean = new EvlendirmeRandevuYilAyOlusturCI().Kayit(paramIslem.EvlendirmeRandevuYilAyOlusturBean, paramIslem.ServisKontrol);
                return paramIslem;
            }

            if (komut == "IPTAL")
            {
                paramIslem.EvlendirmeRandevuYilAyOlusturBean = new EvlendirmeRandevuYilAyOlusturCI().Iptal(paramIslem.EvlendirmeRandevuYilAyOlusturBean, paramIslem.ServisKontrol);
                return paramIslem;
            }

            return null;
        }

        /// <summary>
        /// Returns a DataTable, not a DataSet like the other list methods, and runs the request
        /// check before reading the filters.
        /// </summary>
        public DataTable YilAyListe(EvlendirmeRandevuYilAyOlusturType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Filters on aramaYil and aramaNikahYerID only; other search fields on the request are
            // not used.
            return new EvlendirmeRandevuYilAyOlusturCI().YilAyDoldur(paramIslem.aramaYil,paramIslem.aramaNikahYerID);

        }
    }

    /// <summary>
    /// Hour-settings adapter with the same three-command Islem pattern.
    /// </summary>
    public class EvlendirmeRandevuSaatAyar : IEvlendirmeRandevuSaatAyar
    {
        public EvlendirmeRandevuSaatAyarType Islem(string komut, EvlendirmeRandevuSaatAyarType paramIslem)
        {
            EvlendirmeRandevuSaatAyarType paramSonuc = new EvlendirmeRandevuSaatAyarType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EvlendirmeRandevuSaatAyarBean = new EvlendirmeRandevuSaatAyarCI().OkuId(paramIslem.EvlendirmeRandevuSaatAyarBean.Id);
                return paramIslem;
            }
            if (komut == "KAYIT")
            {
                paramIslem.EvlendirmeRandevuSaatAyarBean = new EvlendirmeRandevuSaatAyarCI().Kayit(paramIslem.EvlendirmeRandevuSaatAyarBean, paramIslem.ServisKontrol);
                return paramIslem;
            }

            if (komut == "IPTAL")
            {
                paramIslem.EvlendirmeRandevuSaatAyarBean = new EvlendirmeRandevuSaatAyarCI().Iptal(paramIslem.EvlendirmeRandevuSaatAyarBean, paramIslem.ServisKontrol);
                return paramIslem;
            }

            return null;
        }

        /// <summary>
        /// Same unfiltered SaatAyarDoldur call as EvlendirmeRandevuSaat.SaatAyarListe, so both
        /// endpoints return identical data.
        /// </summary>
        public DataSet SaatAyarListe(EvlendirmeRandevuSaatAyarType paramIslem)
        {
            EvlendirmeRandevuSaatAyarType paramSonuc = new EvlendirmeRandevuSaatAyarType();

            paramSonuc.gridListe = new EvlendirmeRandevuSaatAyarCI().SaatAyarDoldur();
            return paramSonuc.gridListe;
        }
    }

    /// <summary>
    /// Holiday adapter; unlike the other three-command classes it also accepts OKUKEY, keyed by a
    /// date rather than a code.
    /// </summary>
    public class EvlendirmeRandevuTatilGunleri : IEvlendirmeRandevuTatilGunleri
    {
        public EvlendirmeRandevuTatilGunleriType Islem(string komut, EvlendirmeRandevuTatilGunleriType paramIslem)
        {
            EvlendirmeRandevuTatilGunleriType paramSonuc = new EvlendirmeRandevuTatilGunleriType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EvlendirmeRandevuTatilGunleriBean = new EvlendirmeRandevuTatilGunleriCI().OkuId(paramIslem.EvlendirmeRandevuTatilGunleriBean.Id);
                return paramIslem;
            }

            if (komut == "OKUKEY")
            {
                // Tarih is nullable and is unwrapped with .Value, so an OKUKEY request without a
                // date throws InvalidOperationException before the CI is reached.
                paramIslem.EvlendirmeRandevuTatilGunleriBean = new EvlendirmeRandevuTatilGunleriCI().OkuKey(paramIslem.EvlendirmeRandevuTatilGunleriBean.Tarih.Value);
                return paramIslem;
            }

            if (komut == "KAYIT")
            {
                paramIslem.EvlendirmeRandevuTatilGunleriBean = new EvlendirmeRandevuTatilGunleriCI().Kayit(paramIslem.EvlendirmeRandevuTatilGunleriBean, paramIslem.ServisKontrol);
                return paramIslem;
            }

            if (komut == "IPTAL")
            {
                paramIslem.EvlendirmeRandevuTatilGunleriBean = new EvlendirmeRandevuTatilGunleriCI().Iptal(paramIslem.EvlendirmeRandevuTatilGunleriBean, paramIslem.ServisKontrol);
                return paramIslem;
            }
            return null;
        }

        /// <summary>
        /// Filters by the generic aramaTuru, aramaKodu and aramaAdi fields, like the venue grid.
        /// </summary>
        public DataSet GridListe(EvlendirmeRandevuTatilGunleriType paramIslem)
        {
            EvlendirmeRandevuTatilGunleriType paramSonuc = new EvlendirmeRandevuTatilGunleriType();

            paramSonuc.gridListe = new EvlendirmeRandevuTatilGunleriCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return paramSonuc.gridListe;
        }
    }

    /// <summary>
    /// Staff adapter with the full command set: Id and Kodu reads, save, cancel, last code and the
    /// four navigation moves.
    /// </summary>
    public class EvlendirmePersonel : IEvlendirmePersonel
    {
        /// <summary>
        /// Branches the same way as EvlenmeNikahYeri.Islem; only the bean type and the CI class
        /// differ.
        /// </summary>
        public EvlendirmePersonelType Islem(string komut, EvlendirmePersonelType paramIslem)
        {
            EvlendirmePersonelType paramSonuc = new EvlendirmePersonelType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.PersonelBean = new EvlendirmePersonelCI().OkuId(paramIslem.PersonelBean.Id);
                return paramIslem;
            }

            if (komut == "OKUKEY")
            {
                paramIslem.PersonelBean = new EvlendirmePersonelCI().OkuKey(paramIslem.PersonelBean.Kodu);
                return paramIslem;
            }

            if (komut == "KAYIT")
            {
                paramIslem.PersonelBean = new EvlendirmePersonelCI().Kayit(paramIslem.PersonelBean, paramIslem.ServisKontrol);
                return paramIslem;
            }

            if (komut == "IPTAL")
            {
                paramIslem.PersonelBean = new EvlendirmePersonelCI().Iptal(paramIslem.PersonelBean, paramIslem.ServisKontrol);
                return paramIslem;
            }

            if (komut == "SONKOD")
            {
                paramIslem.PersonelBean = new EvlendirmePersonelCI().OkuSonKod("SONKOD");
                return paramIslem;
            }

            // For example, KAYITSONRAKI with Kodu set to the record now on screen asks the CI for
            // the record after it; the result replaces PersonelBean.
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                paramIslem.PersonelBean = new EvlendirmePersonelCI().KayitKonumlan(komut, paramIslem.PersonelBean.Kodu);
                return paramIslem;
            }
            return null;
        }

        /// <summary>
        /// Runs the request check before filling the grid.
        /// </summary>
        public DataSet GridListe(EvlendirmePersonelType paramIslem)
        {
            EvlendirmePersonelType paramSonuc = new EvlendirmePersonelType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            paramSonuc.gridListe = new EvlendirmePersonelCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return paramSonuc.gridListe;
        }
    }

    /// <summary>
    /// Report adapter; returns raw DataSets instead of a typed response and gives the whole request
    /// to the CI as report parameters.
    /// </summary>
    public class EvlendirmeRapor : IEvlendirmeRapor
    {
        public DataSet Islem(string komut, EvlendirmeRaporType paramIslem)
        {
            // The empty DataSet is only a placeholder: each matched branch replaces it, and an
            // unknown komut returns null, not this empty set.
            DataSet dsRapor = new DataSet();
            if (komut == "BEYANNAME")
            {
                // BEYANNAME, YILANALIZ and RANDEVU each go to a different EvlendirmeRaporCI
                // method, all with the same paramIslem.
                dsRapor = new EvlendirmeRaporCI().EvlenmeLis(paramIslem);
                return dsRapor;
            }
            if (komut == "YILANALIZ")
            {
                dsRapor = new EvlendirmeRaporCI().EvlenmeYilAnaliz(paramIslem);
                return dsRapor;
            }
            if (komut == "RANDEVU")
            {
                dsRapor = new EvlendirmeRaporCI().RandevuLis(paramIslem);
                return dsRapor;
            }
            return null;
        }
    }

    /// <summary>
    /// Anniversary SMS adapter: SmsTable returns the rows to message, and SmsGonder sends the texts
    /// and flags the records.
    /// </summary>
    public class SmsGonderimSV : ISmsGonderimSV
    {
        /// <summary>
        /// Gets the candidate rows for one processing date and returns them inside the Data set of
        /// a new response.
        /// </summary>
        public SmsGonderimType SmsTable(SmsGonderimType pType)
        {
            SmsGonderimType SonucType = new SmsGonderimType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable returnTable = new DataTable();
            // pIslemTarihi is unwrapped with .Value, so a request without a date throws
            // InvalidOperationException here.
            returnTable = new SmsGonderimCI().SmsTable(pType.pIslemTarihi.Value);

            // The CI's table is added to the response's Data collection, where it can be found by
            // its table name.
            SonucType.Data.Tables.Add(returnTable);

            return SonucType;
        }

        /// <summary>
        /// Expects a table named MESAJTABLE with ERKEKAD, ERKEKCEPTEL, KADINAD, KADINCEPTEL and ID
        /// columns, the same shape SmsTable is meant to supply.
        /// </summary>
        public SmsGonderimType SmsGonder(SmsGonderimType pType)
        {
            SmsGonderimType SonucType = new SmsGonderimType();
            // The same request object goes to every SmsGonder call in the loop.
            BelmeRo.Lib.CIstek.ServisIstek paramIstek = pType.ServisKontrol;
            // Starts as an empty result; if the table has no rows it is never replaced, and its
            // IslemSonuc is what gets returned.
            BelmeRo.Lib.CLib.SmsIslemiSonucCL paramSonuc = new BelmeRo.Lib.CLib.SmsIslemiSonucCL();

            string sErkekAd = "";
            string sErkekTelNo = "";
            string sKadinAd = "";
            string sKadinTelNo = "";
            long lID = 0;
            string smsBody = "";
            string guncellemeSql = "";
            string benzersizNo = "";

            // The lookup is by name; DataTableCollection returns null when no table has that name.
            DataTable Dt = pType.Data.Tables["MESAJTABLE"];
            if (Dt.Rows.Count > 0)
            {
                // Each row costs two sends and one update: for example, three rows make six
                // SmsGonder calls and three UPDATE statements, run in row order.
                foreach (DataRow Tmprow in Dt.Rows)
                {
                    // Cells go through the conversion helpers rather than a cast, so a DBNull
                    // value needs no special check here.
                    sErkekAd = Kent.Common.ObjeDonustur.KentString(Tmprow["ERKEKAD"]);
                    sErkekTelNo = Kent.Common.ObjeDonustur.KentString(Tmprow["ERKEKCEPTEL"]);
                    sKadinAd = Kent.Common.ObjeDonustur.KentString(Tmprow["KADINAD"]);
                    sKadinTelNo = Kent.Common.ObjeDonustur.KentString(Tmprow["KADINCEPTEL"]);
                    lID = Kent.Common.ObjeDonustur.KentLong(Tmprow["ID"]);

                    // The tag is taken from the current tick count and taken again before each
                    // message, so the two texts of a row are tagged one after the other.
                    benzersizNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
                    // Only the first-name field is put into the fixed anniversary text; the same
                    // template is used for both partners.
                    smsBody = "Sayın :" + sErkekAd + " Evlilik yıl dönümünüz Kutlu olsun. Örnekkent Yönetimi";
                    // paramSonuc is overwritten by each send, so after the loop it holds the
                    // result of the last message only.
                    paramSonuc = new BelmeRo.WS.CIslem.SmsIslemleriCI().SmsGonder(smsBody, sErkekTelNo, 1, benzersizNo, 2, paramIstek);


                    benzersizNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
                    smsBody = "Sayın :" + sKadinAd + " Evlilik yıl dönümünüz Kutlu olsun. Örnekkent Yönetimi";
                    paramSonuc = new BelmeRo.WS.CIslem.SmsIslemleriCI().SmsGonder(smsBody, sKadinTelNo, 1, benzersizNo, 2, paramIstek);

                    // The flag is set only after both sends for the row have returned; if either
                    // send throws, the loop stops and this row stays unflagged.
                    guncellemeSql = " UPDATE  EVLENDIRME SET MESAJGONDERILDI = 1 WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(lID);
                    // Each UPDATE runs on its own, one per row, so rows handled before a failure
                    // stay marked.
                    BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(guncellemeSql);
                }
            }

            // Only the status is copied; the response's Data is not filled.
            SonucType.IslemSonuc = paramSonuc.IslemSonuc;
            return SonucType;

        }
    }

    /// <summary>
    /// Appointment adapter; unlike the other classes its key, last-code and navigation commands are
    /// scoped to a year taken from aramaYil.
    /// </summary>
    public class Randevu : IRandevu
    {
        /// <summary>
        /// OKUID, KAYIT and IPTAL work like the other adapters; OKUKEY, SONKOD and the navigation
        /// moves need aramaYil set as well as the bean.
        /// </summary>
        public RandevuType Islem(string komut, RandevuType paramIslem)
        {
            RandevuType paramSonuc = new RandevuType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.randevuBean = new RandevuCI().OkuId(paramIslem.randevuBean.Id);
                return paramIslem;
            }

            if (komut == "OKUKEY")
            {
                // The lookup key is the pair of aramaYil and Kodu, so the same Kodu can name
                // different appointments in different years.
                paramIslem.randevuBean = new RandevuCI().OkuKey(paramIslem.aramaYil, paramIslem.randevuBean.Kodu);
                return paramIslem;
            }

            if (komut == "KAYIT")
            {
                paramIslem.randevuBean = new RandevuCI().Kayit(paramIslem.randevuBean, paramIslem.ServisKontrol);
                return paramIslem;
            }

            if (komut == "IPTAL")
            {
                paramIslem.randevuBean = new RandevuCI().Iptal(paramIslem.randevuBean, paramIslem.ServisKontrol);
                return paramIslem;
            }

            if (komut == "SONKOD")
            {
                // Along with the "SONKOD" literal the CI gets the year, so the last code it
                // returns comes from within that year.
                paramIslem.randevuBean = new RandevuCI().OkuSonKod("SONKOD", paramIslem.aramaYil);
                return paramIslem;
            }

            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // Passes komut, year and current Kodu, so moving between records stays within the
                // given year.
                paramIslem.randevuBean = new RandevuCI().KayitKonumlan(komut, paramIslem.aramaYil,paramIslem.randevuBean.Kodu);
                return paramIslem;
            }

            return null;
        }

        /// <summary>
        /// Returns a full RandevuType with only Liste filled, not a bare DataSet like the other
        /// list methods.
        /// </summary>
        public RandevuType Liste(RandevuType paramIslem)
        {
            RandevuType paramSonuc = new RandevuType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            paramSonuc.Liste = new RandevuCI().Liste(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return paramSonuc;
        }

        public DataSet GridListe(RandevuType paramIslem)
        {
            RandevuType paramSonuc = new RandevuType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Both range dates are unwrapped with .Value, so each must be set; the third filter is
            // aramaEvlenmeDurumu.
            paramSonuc.gridListe = new RandevuCI().gridDoldur(paramIslem.aramaRandevuTarih1.Value, paramIslem.aramaRandevuTarih2.Value, paramIslem.aramaEvlenmeDurumu);
            return paramSonuc.gridListe;
        }

        /// <summary>
        /// Passes the whole RandevuRaporType to RandevuLis, as EvlendirmeRapor does with its report
        /// type.
        /// </summary>
        public DataSet RandevuListe(RandevuRaporType paramIslem)
        {
            RandevuRaporType paramSonuc = new RandevuRaporType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            paramSonuc.gridListe = new RandevuCI().RandevuLis(paramIslem);
            return paramSonuc.gridListe;
        }

        /// <summary>
        /// Returns the formlar DataSet that formDoldur fills from the three generic search fields.
        /// </summary>
        public DataSet Formlar(RandevuType paramIslem)
        {
            RandevuType paramSonuc = new RandevuType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            paramSonuc.formlar = new RandevuCI().formDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return paramSonuc.formlar;
        }
    }

    /// <summary>
    /// Lookup adapter for the registry record, place-of-birth and nationality reads and for the
    /// reference lists used by the other screens.
    /// </summary>
    public class Listeler : IListeler
    {
        /// <summary>
        /// Accepts two commands: OKUSICILID reads by the bean's Id and OKUSICILTC by its
        /// TckimlikNo; anything else returns null.
        /// </summary>
        public SicilType Islem(string komut, SicilType paramIslem)
        {
            SicilType paramSonuc = new SicilType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUSICILID")
            {
                paramIslem.sicilBean = new ListeCI().OkuSicilId(paramIslem.sicilBean.Id);
                return paramIslem;
            }

            if (komut == "OKUSICILTC")
            {
                paramIslem.sicilBean = new ListeCI().OkuSicilTc(paramIslem.sicilBean.TckimlikNo);
                return paramIslem;
            }

            return null;
        }

        /// <summary>
        /// The two commands read one SbtDogumYeri record, either by aramaKodu or by aramaAdi; an
        /// unmatched komut returns null.
        /// </summary>
        public SbtDogumYeriType IslemDogumYeri(string komut, SbtDogumYeriType paramIslem)
        {
            if (komut == "ILILCEULKEKEY")
            {
                paramIslem.sbtDogumYeriBean = new ListeCI().OkuDogumYeriKey(paramIslem.aramaKodu);
                return paramIslem;
            }

            if (komut == "ILILCEULKEADIKEY")
            {
                paramIslem.sbtDogumYeriBean = new ListeCI().OkuDogumYeriAdiKey(paramIslem.aramaAdi);
                return paramIslem;
            }

    
            return null;
        }

        /// <summary>
        /// Only SBTUYRUKOKU is handled; the record is read by aramaKodu.
        /// </summary>
        public UyrukType IslemUyruk(string komut, UyrukType paramIslem)
        {
           

            if (komut == "SBTUYRUKOKU")
            {
                paramIslem.sbtUyrukBean = new ListeCI().OkuSbtUyrukKey(paramIslem.aramaKodu);
                return paramIslem;
            }
            return null;
        }

        /// <summary>
        /// Each list method below builds a throwaway ListelerType, fills one of its fields from
        /// ListeCI with the three generic search fields and returns that field.
        /// </summary>
        public DataSet ILIlceUlkeListe(ListelerType paramIslem)
        {
            ListelerType paramSonuc = new ListelerType();

            paramSonuc.ilIlceUlkeDoldur = new ListeCI().ilIlceUlkeDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return paramSonuc.ilIlceUlkeDoldur;
        }

        public DataSet ILListe(ListelerType paramIslem)
        {
            ListelerType paramSonuc = new ListelerType();

            paramSonuc.ilListesi = new ListeCI().ilDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return paramSonuc.ilListesi;
        }

        public DataSet IlceListe(ListelerType paramIslem)
        {
            ListelerType paramSonuc = new ListelerType();

            paramSonuc.ilceListesi = new ListeCI().ilCeDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return paramSonuc.ilceListesi;
        }


        /// <summary>
        /// UyrukListe uses uyrukDoldur while UyrukGridListe below uses uyrukList, so the two can
        /// return differently shaped nationality data.
        /// </summary>
        public DataSet UyrukListe(ListelerType paramIslem)
        {
            ListelerType paramSonuc = new ListelerType();
            paramSonuc.uyrukListesi = new ListeCI().uyrukDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return paramSonuc.uyrukListesi;
        }

        public DataSet UyrukGridListe(ListelerType paramIslem)
        {
            ListelerType paramSonuc = new ListelerType();
            paramSonuc.uyrukGridDoldur = new ListeCI().uyrukList(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return paramSonuc.uyrukGridDoldur;
        }


        public DataSet DuzenleyenOnaylayanListe(ListelerType paramIslem)
        {
            ListelerType paramSonuc = new ListelerType();

            paramSonuc.duzenleyenOnaylayanDoldur = new ListeCI().OnaylayanDuzenleyen(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return paramSonuc.duzenleyenOnaylayanDoldur;
        }

        public DataSet SaglikOcagiListe(ListelerType paramIslem)
        {
            ListelerType paramSonuc = new ListelerType();
            paramSonuc.saglikOcagiDoldur = new ListeCI().saglikOcagiDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return paramSonuc.saglikOcagiDoldur;
        }

        public DataSet SbtBirimListe(ListelerType paramIslem)
        {
            ListelerType paramSonuc = new ListelerType();
            paramSonuc.sbtBirimDoldur = new ListeCI().sbtBirimDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return paramSonuc.sbtBirimDoldur;
        }

        /// <summary>
        /// Same result as the venue grid in EvlenmeNikahYeri, but built through ListeCI; the
        /// ListelerType made first is not used.
        /// </summary>
        public DataSet NikahYeriListesi(ListelerType paramIslem)
        {
             ListelerType paramSonuc = new ListelerType();
             return new ListeCI().NikahYeriListesi(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
         }

    }
}
