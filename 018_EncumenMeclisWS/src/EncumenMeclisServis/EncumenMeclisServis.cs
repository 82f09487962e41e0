/*
 * Exposes the council service endpoints. Each class implements one interface and forwards every
 * call to a matching worker from the CI types, creating a new worker per call, so no state is kept
 * between requests. Each Islem takes a command string and a request object and runs
 * ServisIstekIslemCI.IstekKontrol on the request's ServisKontrol first. It then picks a branch by
 * exact string match and returns null for any command it does not know. Some classes write the
 * result back into the caller's object and return that object, while others build a new reply
 * holding only the result; list methods hand back the worker's DataSet or DataTable unchanged.
 */
using EncumenMeclis.Lib.CInterface;
using EncumenMeclis.Lib.CLib;
using EncumenMeclis.WS.CIslem;
using EncumenMeclis.WS.CRapor;
using BelmeRo.WS;
using System.Data;
using System.Security.Cryptography;
using BelmeRo.WS.CIslem;

namespace EncumenMeclis.WS.EncumenMeclisServis
{
    /// <summary>
    /// Result records. The reply is the caller's own request object with kararBilgi replaced, so
    /// every other field the client sent comes back as it was sent.
    /// </summary>
    public class EncumenMeclisSonucSV : IEncumenMeclisSonucSV
    {
        #region IEncumenMeclisSonucSV Members

        /// <summary>
        /// OKUID and OKUKEY read kararBilgi.Id, so kararBilgi must be set for them. KAYIT saves and
        /// IPTAL cancels, and both hand the whole record plus ServisKontrol to the worker.
        /// </summary>
        public EncumenMeclisSonucType Islem(string komut, EncumenMeclisSonucType paramIslem)
        {
            EncumenMeclisSonucType _islemType = new EncumenMeclisSonucType();
            // Runs before komut is examined, so the check applies to every call, including calls
            // that end in null. If it throws, no worker is ever created.
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Comparisons use ==, so matching is exact and case-sensitive: okuid falls through
            // every branch to the final null.
            if (komut == "OKUID")
            {
                paramIslem.kararBilgi = new EncumenMeclisSonucCI().OkuId(paramIslem.kararBilgi.Id);
                return paramIslem;
            }
            if (komut == "OKUKEY")
            {
                paramIslem.kararBilgi = new EncumenMeclisSonucCI().OkuKey(paramIslem.kararBilgi.Id);
                return paramIslem;
            }
            if (komut == "KAYIT")
            {
                paramIslem.kararBilgi = new EncumenMeclisSonucCI().Kayit(paramIslem.kararBilgi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            if (komut == "IPTAL")
            {
                paramIslem.kararBilgi = new EncumenMeclisSonucCI().Iptal(paramIslem.kararBilgi, paramIslem.ServisKontrol);
                return paramIslem;
            }


            return null;
        }
        /// <summary>
        /// Passes aramaTuru, aramaKodu and aramaAdi straight to gridDoldur. The local reply object
        /// only carries the DataSet back and is then dropped.
        /// </summary>
        public DataSet GridListe(EncumenMeclisSonucType paramIslem)
        {
            EncumenMeclisSonucType _islemType = new EncumenMeclisSonucType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _islemType.gridListe = new EncumenMeclisSonucCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return _islemType.gridListe;
        }
    

        #endregion
    }
    /// <summary>
    /// Agenda service. Unlike the result service, replies here are new EncumenMeclisGundemType
    /// objects, so fields the client sent are not echoed back; only the returned record is filled.
    /// </summary>
    public class EncumenMeclisGundemSV : IEncumenMeclisGundemSV
    {
        #region IEncumenMeclisGundemSV Members

        public EncumenMeclisGundemType Islem(string komut, EncumenMeclisGundemType pType)
        {
            EncumenMeclisGundemType _islemType = new EncumenMeclisGundemType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKUID")
            {
                _islemType.encumenMeclisBilgisi = new EncumenMeclisGundemCI().OkuId(pType.encumenMeclisBilgisi.Id);
                return _islemType;
            }

            if (komut == "OKUKEY")
            {
                // The lookup key is the triple KaraTipi, Yili, Kodu rather than Id, and all three
                // are taken from the request record.
                _islemType.encumenMeclisBilgisi = new EncumenMeclisGundemCI().OkuKey(
                        pType.encumenMeclisBilgisi.KaraTipi,
                        pType.encumenMeclisBilgisi.Yili,
                        pType.encumenMeclisBilgisi.Kodu
                    );
                return _islemType;
            }
            if (komut == "KAYIT")
            {
                _islemType.encumenMeclisBilgisi = new EncumenMeclisGundemCI().Kayit(pType.encumenMeclisBilgisi, pType.ServisKontrol);
                return _islemType;

            }
            if (komut == "IPTAL")
            {
                _islemType.encumenMeclisBilgisi = new EncumenMeclisGundemCI().Iptal(pType.encumenMeclisBilgisi,pType.ServisKontrol);
                return _islemType;
            }
            // The four navigation commands share one branch and pass komut itself to
            // KayitKonumlan, so the worker chooses first, previous, next or last from that string.
            // The current key triple is passed alongside it.
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                _islemType.encumenMeclisBilgisi = new EncumenMeclisGundemCI().KayitKonumlan(
                        komut, pType.encumenMeclisBilgisi.KaraTipi, pType.encumenMeclisBilgisi.Yili, pType.encumenMeclisBilgisi.Kodu
                    );
                return _islemType;
            }
            if (komut == "SONKOD")
            {
                // Only Kodu is filled in on the reply's record; the other fields stay at whatever
                // a new EncumenMeclisGundemType holds. OkuSonKod receives only KaraTipi and Yili,
                // so the value it returns depends on that pair alone.
                _islemType.encumenMeclisBilgisi.Kodu = new EncumenMeclisGundemCI().OkuSonKod(
                        pType.encumenMeclisBilgisi.KaraTipi, pType.encumenMeclisBilgisi.Yili
                    );
                return _islemType;
            }
            return null;
        }

        /// <summary>
        /// Does not call IstekKontrol. Yazdir runs only when pass equals the fixed string compared
        /// below, and only aramaKodu from the request is used. For any other pass, the worker is
        /// never touched and the gridListe of a newly constructed reply is returned.
        /// </summary>
        public DataSet FormYazdir(EncumenMeclisGundemType paramIslem, string pass)
        {
            EncumenMeclisGundemType _islemType = new EncumenMeclisGundemType();
            if (pass == "YAZDIR_PAROLASI")
            {
                _islemType.gridListe = new EncumenMeclisGundemCI().Yazdir(paramIslem.aramaKodu);
            }
            return _islemType.gridListe;
        }

        #endregion
    }
    /// <summary>
    /// Agenda item service. It follows the echo-back style: gundemMaddeBilgi is written into the
    /// caller's object, and that same object is returned.
    /// </summary>
    public class EncumenMeclisGundemMadde : IEncumenMeclisGundemMadde
    {
        #region IEncumenMeclisGundemMadde Members

        public EncumenMeclisGundemMaddeType Islem(string komut, EncumenMeclisGundemMaddeType paramIslem)
        {
            EncumenMeclisGundemMaddeType _islemType = new EncumenMeclisGundemMaddeType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.gundemMaddeBilgi = new EncumenMeclisGundemMaddeCI().OkuId(paramIslem.gundemMaddeBilgi.Id);
                return paramIslem;
            }
            if (komut == "OKUKEY")
            {
                paramIslem.gundemMaddeBilgi = new EncumenMeclisGundemMaddeCI().OkuKey(paramIslem.gundemMaddeBilgi.Id);
                return paramIslem;
            }
            if (komut == "KAYIT")
            {
                paramIslem.gundemMaddeBilgi = new EncumenMeclisGundemMaddeCI().Kayit(paramIslem.gundemMaddeBilgi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            if (komut == "IPTAL")
            {
                paramIslem.gundemMaddeBilgi = new EncumenMeclisGundemMaddeCI().Iptal(paramIslem.gundemMaddeBilgi, paramIslem.ServisKontrol);
                return paramIslem;
            }

            return null;
        }
        /// <summary>
        /// Same listing path as the other GridListe methods, backed by EncumenMeclisGundemMaddeCI.
        /// </summary>
        public DataSet GridListe(EncumenMeclisGundemMaddeType paramIslem)
        {
            EncumenMeclisGundemMaddeType _islemType = new EncumenMeclisGundemMaddeType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _islemType.gridListe = new EncumenMeclisGundemMaddeCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return _islemType.gridListe;
        }

        #endregion
    }

    /// <summary>
    /// Personnel template service. Besides its own read, save, cancel, last-code and navigation
    /// commands, it offers EncumenPersonel, which lists through a different worker.
    /// </summary>
    public class EncumenPersonelSablon : IEncumenPersonelSablon
    {
        #region IEncumenPersonelSablon Members

        public EncumenPersonelSablonType Islem(string komut, EncumenPersonelSablonType paramIslem)
        {
            EncumenPersonelSablonType _islemType = new EncumenPersonelSablonType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.PersonelSablonBean = new EncumenPersonelSablonCI().OkuId(paramIslem.PersonelSablonBean.Id);
                return paramIslem;
            }
            if (komut == "OKUKEY")
            {
                // The key pairs PersonelSablonBean.Kodu with aramaTuru from the request, so a read
                // by key needs both to be set.
                paramIslem.PersonelSablonBean = new EncumenPersonelSablonCI().OkuKey(paramIslem.PersonelSablonBean.Kodu, paramIslem.aramaTuru);
                return paramIslem;
            }
            if (komut == "KAYIT")
            {
                paramIslem.PersonelSablonBean = new EncumenPersonelSablonCI().Kayit(paramIslem.PersonelSablonBean, paramIslem.ServisKontrol);
                return paramIslem;
            }
            if (komut == "IPTAL")
            {
                paramIslem.PersonelSablonBean = new EncumenPersonelSablonCI().Iptal(paramIslem.PersonelSablonBean, paramIslem.ServisKontrol);
                return paramIslem;
            }
            if (komut == "SONKOD")
            {
                // Passes the literal SONKOD as the first argument and replaces the whole
                // PersonelSablonBean with the worker's result. The council services, by contrast,
                // set only Kodu on the reply.
                paramIslem.PersonelSablonBean = new EncumenPersonelSablonCI().OkuSonKod("SONKOD", paramIslem.aramaTuru);
                return paramIslem;
            }
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // Navigation here uses Kodu alone; aramaTuru is not passed, unlike in OKUKEY and
                // SONKOD.
                paramIslem.PersonelSablonBean = new EncumenPersonelSablonCI().KayitKonumlan(komut, paramIslem.PersonelSablonBean.Kodu);
                return paramIslem;
            }

            return null;
        }
        public DataSet GridListe(EncumenPersonelSablonType paramIslem)
        {
            EncumenPersonelSablonType _islemType = new EncumenPersonelSablonType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _islemType.gridListe = new EncumenPersonelSablonCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return _islemType.gridListe;
        }
        /// <summary>
        /// Although it sits in the template service, this lists through
        /// EncumenPersonelCI.gridDoldur with the same three search fields.
        /// </summary>
        public DataSet EncumenPersonel(EncumenPersonelType paramIslem)
        {
            EncumenPersonelType _islemType = new EncumenPersonelType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _islemType.gridListe = new EncumenPersonelCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return _islemType.gridListe;
        }

        #endregion
    }
    /// <summary>
    /// Personnel records, in echo-back style. There are no SONKOD or navigation branches, so those
    /// command names return null here.
    /// </summary>
    public class EncumenPersonel : IEncumenPersonel
    {
        #region IEncumenPersonel Members

        public EncumenPersonelType Islem(string komut, EncumenPersonelType paramIslem)
        {
            EncumenPersonelType _islemType = new EncumenPersonelType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.PersonelBean = new EncumenPersonelCI().OkuId(paramIslem.PersonelBean.Id);
                return paramIslem;
            }
            if (komut == "OKUKEY")
            {
                paramIslem.PersonelBean = new EncumenPersonelCI().OkuKey(paramIslem.PersonelBean.Id);
                return paramIslem;
            }
            if (komut == "KAYIT")
            {
                paramIslem.PersonelBean = new EncumenPersonelCI().Kayit(paramIslem.PersonelBean, paramIslem.ServisKontrol);
                return paramIslem;
            }
            if (komut == "IPTAL")
            {
                paramIslem.PersonelBean = new EncumenPersonelCI().Iptal(paramIslem.PersonelBean, paramIslem.ServisKontrol);
                return paramIslem;
            }

            return null;
        }
        public DataSet GridListe(EncumenPersonelType paramIslem)
        {
            EncumenPersonelType _islemType = new EncumenPersonelType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _islemType.gridListe = new EncumenPersonelCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return _islemType.gridListe;
        }

        /// <summary>
        /// Takes an EncumenPersonelTanimType and lists through EncumenPersonelTanimCI. Callers of
        /// this interface can therefore fetch definition rows without calling the definition
        /// service.
        /// </summary>
        public DataSet PersonelListe(EncumenPersonelTanimType paramIslem)
        {
            EncumenPersonelTanimType _islemType = new EncumenPersonelTanimType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _islemType.gridListe = new EncumenPersonelTanimCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return _islemType.gridListe;
        }
        #endregion
    }
    /// <summary>
    /// Main council record service with the same command set and key triple as the agenda service,
    /// but backed by EncumenMeclisCI. It also hosts lookups for units and personnel and a direct
    /// personnel save.
    /// </summary>
    public class EncumenMeclisSV : IEncumenMeclisSV
    {
        #region IEncumenMeclisSV Members

        public EncumenMeclisType Islem(string komut, EncumenMeclisType pType)
        {
            EncumenMeclisType _islemType = new EncumenMeclisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKUID")
            {
                _islemType.encumenMeclisBilgisi = new EncumenMeclisCI().OkuId(pType.encumenMeclisBilgisi.Id);
                return _islemType;
            }
            if (komut == "OKUKEY")
            {
                _islemType.encumenMeclisBilgisi = new EncumenMeclisCI().OkuKey(
                        pType.encumenMeclisBilgisi.KaraTipi,
                        pType.encumenMeclisBilgisi.Yili,
                        pType.encumenMeclisBilgisi.Kodu
                    );
                return _islemType;
            }
            if (komut == "KAYIT")
            {
                _islemType.encumenMeclisBilgisi = new EncumenMeclisCI().Kayit(pType.encumenMeclisBilgisi, pType.ServisKontrol);
                return _islemType;
            }
            if (komut == "IPTAL")
            {
                _islemType.encumenMeclisBilgisi = new EncumenMeclisCI().Iptal(pType.encumenMeclisBilgisi, pType.ServisKontrol);
                return _islemType;
            }
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                _islemType.encumenMeclisBilgisi = new EncumenMeclisCI().KayitKonumlan(
                        komut, pType.encumenMeclisBilgisi.KaraTipi, pType.encumenMeclisBilgisi.Yili, pType.encumenMeclisBilgisi.Kodu
                    );
                return _islemType;
            }
            if (komut == "SONKOD")
            {
                _islemType.encumenMeclisBilgisi.Kodu = new EncumenMeclisCI().OkuSonKod(
                        pType.encumenMeclisBilgisi.KaraTipi, pType.encumenMeclisBilgisi.Yili
                    );
                return _islemType;
            }
            return null;
        }
        /// <summary>
        /// Gated the same way as the agenda print. There is no IstekKontrol, and
        /// EncumenMeclisCI.Yazdir runs only when pass matches; otherwise the new reply's gridListe
        /// is returned.
        /// </summary>
        public DataSet FormYazdir(EncumenMeclisType paramIslem, string pass)
        {
            EncumenMeclisType _islemType = new EncumenMeclisType();
            if (pass == "YAZDIR_PAROLASI")
            {
                _islemType.gridListe = new EncumenMeclisCI().Yazdir(paramIslem.aramaKodu);
            }
            return _islemType.gridListe;
        }
        /// <summary>
        /// Only ServisKontrol is read from the request. BirimDoldur takes no filter, so every call
        /// that passes the check gets the same listing.
        /// </summary>
        public DataSet BirimDoldur(EncumenMeclisType paramIslem)
        {
            DataSet _dsIslem = new DataSet();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            return new EncumenMeclisCI().BirimDoldur();
        }
        /// <summary>
        /// Fixes aramaTuru to 0 and aramaAdi to empty, so only aramaKodu narrows the list. For
        /// example, aramaKodu 5 becomes gridDoldur(0, 5, empty).
        /// </summary>
        public DataSet PersonelDoldur(EncumenPersonelType paramIslem)
        {
            DataSet _dsIslem = new DataSet();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            return new EncumenPersonelCI().gridDoldur(0, paramIslem.aramaKodu, "");
        }
        /// <summary>
        /// Every field except ServisKontrol is ignored, and gridDoldur always receives 0, 0 and an
        /// empty name. The parameter is the record type EncumenPersonelTanimCL itself, so
        /// ServisKontrol is read straight from it.
        /// </summary>
        public DataSet PersonelTanimDoldur(EncumenPersonelTanimCL paramIslem)
        {
            DataSet _dsIslem = new DataSet();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            return new EncumenPersonelTanimCI().gridDoldur(0, 0, "");
        }

        /// <summary>
        /// Saves through EncumenPersonelCI, as EncumenPersonel's KAYIT does, but returns a new
        /// reply holding only the saved PersonelBean instead of echoing the request.
        /// </summary>
        public EncumenPersonelType EncumenPersonelKayit(EncumenPersonelType paramIslem)
        {
            EncumenPersonelType _islemType = new EncumenPersonelType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _islemType.PersonelBean = new EncumenPersonelCI().Kayit(paramIslem.PersonelBean, paramIslem.ServisKontrol);
            return _islemType;
        }
        #endregion

    }

    /// <summary>
    /// Personnel definitions. OKUKEY and navigation key on Kodu alone; SONKOD passes its literal
    /// command name and replaces the whole PersonelBean.
    /// </summary>
    public class EncumenPersonelTanim : IEncumenPersonelTanim
    {
        #region IEncumenPersonelTanim Members

        public EncumenPersonelTanimType Islem(string komut, EncumenPersonelTanimType paramIslem)
        {
            EncumenPersonelTanimType _islemType = new EncumenPersonelTanimType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.PersonelBean = new EncumenPersonelTanimCI().OkuId(paramIslem.PersonelBean.Id);
                return paramIslem;
            }
            if (komut == "OKUKEY")
            {
                paramIslem.PersonelBean = new EncumenPersonelTanimCI().OkuKey(paramIslem.PersonelBean.Kodu);
                return paramIslem;
            }
            if (komut == "KAYIT")
            {
                paramIslem.PersonelBean = new EncumenPersonelTanimCI().Kayit(paramIslem.PersonelBean, paramIslem.ServisKontrol);
                return paramIslem;
            }
            if (komut == "IPTAL")
            {
                paramIslem.PersonelBean = new EncumenPersonelTanimCI().Iptal(paramIslem.PersonelBean, paramIslem.ServisKontrol);
                return paramIslem;
            }
            if (komut == "SONKOD")
            {
                paramIslem.PersonelBean = new EncumenPersonelTanimCI().OkuSonKod("SONKOD");
                return paramIslem;
            }
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                paramIslem.PersonelBean = new EncumenPersonelTanimCI().KayitKonumlan(komut, paramIslem.PersonelBean.Kodu);
                return paramIslem;
            }

            return null;
        }
        public DataSet GridListe(EncumenPersonelTanimType paramIslem)
        {
            EncumenPersonelTanimType _islemType = new EncumenPersonelTanimType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Uses the same worker as EncumenPersonel.PersonelListe, so both endpoints return rows
            // from the same gridDoldur for the same search fields.
            _islemType.gridListe = new EncumenPersonelTanimCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return _islemType.gridListe;
        }

        #endregion
    }
    /// <summary>
    /// Report endpoints call static methods on EncumenMeclisRaporlarCI, so no worker object is
    /// created. The whole criteria object is forwarded unchanged.
    /// </summary>
    public class EncumenMeclisRaporlarSV : IEncumenMeclisRaporlarSV
    {
        #region IEncumenMeclisRaporlarSV Members

        public DataTable EncumenMeclisListesi(EcumenMeclisSorguKriteri kriter)
        {
            // The check reads kriter.Istek here, because the criteria type carries its request
            // data under that name rather than ServisKontrol.
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return EncumenMeclisRaporlarCI.EncumenMeclisListesi(kriter);
        }

        public DataTable EncumenMeclisGundemListesi(EcumenMeclisSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return EncumenMeclisRaporlarCI.EncumenMeclisGundemListesi(kriter);
        }

        #endregion
    }
    public class SrvVeriTabani : ISrvVeriTabani 
    {
        /// <summary>
        /// Runs the check, then returns the string produced by a new VtOlustur from the CVt
        /// namespace. Nothing else in the request is used.
        /// </summary>
        public string VtOlustur(VtOlusturType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            return new EncumenMeclis.WS.CVt.VtOlustur().GetVtOlustur();
        }
    }
}
