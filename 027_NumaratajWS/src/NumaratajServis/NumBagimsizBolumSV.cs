/*
 * Turns service requests about independent units, buildings, neighbourhoods, streets (CSBM) and
 * reference lists into calls on the matching *CI business classes, and wraps each answer in a
 * NumBagimsizBolumType or RaporNumType. Every method that takes a request object passes its
 * ServisKontrol to ServisIstekIslemCI.IstekKontrol before reading or writing data; the
 * parameterless Sbt lookups take no request and skip that check. The Islem-style dispatchers stamp
 * a log number from the current tick count onto the entity first. They then pick a branch by
 * exact, case-sensitive match on komut and return null for any command they do not handle. List
 * methods hand back their one DataTable inside the result's Data set, and cancel or edit paths
 * report messages through IslemSonuc and IslemSonucAciklama.
 */
using System;
using System.Data;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Numarataj.Lib.CLib;
using Numarataj.Lib.CInterface;
using Numarataj.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using Kent.Common;

namespace Numarataj.WS.NumaratajServis
{
    /// <summary>
    /// Has no fields and builds a new CI object inside each call, so an instance keeps no state
    /// between requests and one instance can serve any number of calls.
    /// </summary>
    public class NumBagimsizBolumSV : INumBagimsizBolumSV
    {
        /// <summary>
        /// Serves independent-unit commands: reads by Id, KpsKodu or AdresNo, checks whether an
        /// address number exists, saves, reads the last code, cancels, and moves through the
        /// records. Each branch fills a fresh result object and returns it at once.
        /// </summary>
        public NumBagimsizBolumType Islem(string komut, NumBagimsizBolumType pType)
        {
            // The tick count is turned into text with ObjeDonustur.KentString and stored on the
            // incoming record, so write paths such as Kayit and Iptal receive it inside
            // BagimsizBolumBilgi. This stamp is set before IstekKontrol runs.
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.BagimsizBolumBilgi.LogIslemNo = LogIslemNo;

            // The reply is always this new object, never the incoming pType, so only the fields a
            // branch sets reach the caller.
            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKUID")
            {
                islemSonuc.BagimsizBolumBilgi = new NumBagimsizBolumCI().OkuId(pType.BagimsizBolumBilgi.Id);
                return islemSonuc;
            }
            else if (komut == "OKUKEY")
            {
                islemSonuc.BagimsizBolumBilgi = new NumBagimsizBolumCI().OkuKey(pType.BagimsizBolumBilgi.KpsKodu);
                return islemSonuc;
            }
            else if (komut == "OKUADRESNO")
            {
                islemSonuc.BagimsizBolumBilgi = new NumBagimsizBolumCI().AdresNoOku(pType.BagimsizBolumBilgi.AdresNo);
                return islemSonuc;
            }
            else if (komut == "OKUADRESNOVARMI")
            {
                // The existence check returns no record; its answer is written into the Id of the
                // result's BagimsizBolumBilgi, and the caller must read it from there.
                islemSonuc.BagimsizBolumBilgi.Id = new NumBagimsizBolumCI().AdresNoVarmi(pType.BagimsizBolumBilgi.AdresNo);
                return islemSonuc;
            }
            else if (komut == "KAYIT")
            {
                // Saving passes the stamped record together with ServisKontrol, so the business
                // class gets both the data and the caller's session details.
                islemSonuc.BagimsizBolumBilgi = new NumBagimsizBolumCI().Kayit(pType.BagimsizBolumBilgi, pType.ServisKontrol);
                return islemSonuc;
            }
            else if (komut == "SONKOD")
            {
                // Only KpsKodu is set on the result's BagimsizBolumBilgi; the other fields stay as
                // the new result object has them.
                islemSonuc.BagimsizBolumBilgi.KpsKodu = new NumBagimsizBolumCI().OkuSonKod();
                return islemSonuc;
            }
            else if (komut == "KPSKAYIT")
            {
                // KPSKAYIT and the branch below take the same two arguments and differ only in
                // which NumBagimsizBolumCI method handles them.
                islemSonuc.BagimsizBolumBilgi = new NumBagimsizBolumCI().KpsKayit(pType.BagimsizBolumBilgi, pType.ServisKontrol);
                return islemSonuc;
            }
            else if (komut == "KPSKAYITBAGIMSIZBOLUMYOKSA")
            {
                islemSonuc.BagimsizBolumBilgi = new NumBagimsizBolumCI().KpsKayitBagimsizBolumYoksa(pType.BagimsizBolumBilgi, pType.ServisKontrol);
                return islemSonuc;
            }
            else if (komut == "IPTAL")
            {
                islemSonuc.BagimsizBolumBilgi = new NumBagimsizBolumCI().Iptal(pType.BagimsizBolumBilgi, pType.ServisKontrol);
                // A non-empty SonucAciklama from Iptal is passed up by setting IslemSonuc to true
                // and copying the text. For example, a message "X" gives IslemSonuc true and
                // IslemSonucAciklama "X", while an empty message leaves both at the result's
                // defaults.
                if (islemSonuc.BagimsizBolumBilgi.SonucAciklama.Length > 0)
                {
                    islemSonuc.IslemSonuc = true;
                    islemSonuc.IslemSonucAciklama = islemSonuc.BagimsizBolumBilgi.SonucAciklama;
                }
                return islemSonuc;
            }
            else if (komut == "BINAIPTAL")
            {
                // This independent-unit dispatcher also cancels a building. It reads
                // pType.BinaBilgi, not the unit, so the log number is also stamped onto the
                // building here.
                pType.BinaBilgi.LogIslemNo = LogIslemNo;
                islemSonuc.BinaBilgi = new NumBinaCI().Iptal(pType.BinaBilgi, pType.ServisKontrol);
                if (islemSonuc.BinaBilgi.SonucAciklama.Length > 0)
                {
                    islemSonuc.IslemSonuc = true;
                    islemSonuc.IslemSonucAciklama = islemSonuc.BinaBilgi.SonucAciklama;
                }
                return islemSonuc;
            }

            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The four positioning commands share one branch and pass komut through unchanged,
                // so KayitKonumlan tells them apart itself, starting from the given KpsKodu.
                islemSonuc.BagimsizBolumBilgi = new NumBagimsizBolumCI().KayitKonumlan(komut, pType.BagimsizBolumBilgi.KpsKodu);
                return islemSonuc;
            }
            else return null;
        }
        /// <summary>
        /// Returns UAVT independent-unit rows filtered by code, name, building id and a list of
        /// neighbourhood ids, all taken from the request's arama fields.
        /// </summary>
        public NumBagimsizBolumType UavtBagimsizBolumListe(NumBagimsizBolumType paramIslem)
        {
            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataTable tablo = new NumBagimsizBolumCI().UavtAktarimBBDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaBinaId, paramIslem.aramaMahalleIdler);
            // The table is placed in the result's DataSet, so callers look in Data.Tables for it
            // and not in BagimsizBolumBilgi.
            islemSonuc.Data.Tables.Add(tablo);
            return islemSonuc;
        }
        public NumBagimsizBolumType BagimsizBolumDoldur(NumBagimsizBolumType paramIslem)
        {
            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // This empty table is only a starting value; both branches below replace it.
            DataTable tablo = new DataTable();

            // Emlakvarmi picks the BBEmlakDoldur query over BBDoldur. Both receive the same five
            // filters, including BeyanTipi.
            if (paramIslem.Emlakvarmi)
                tablo = new NumBagimsizBolumCI().BBEmlakDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaBinaId, paramIslem.aramaMahalleIdler, paramIslem.BeyanTipi);
            else
                tablo = new NumBagimsizBolumCI().BBDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaBinaId, paramIslem.aramaMahalleIdler, paramIslem.BeyanTipi);
            islemSonuc.Data.Tables.Add(tablo);
            return islemSonuc;
        }
        /// <summary>
        /// Works on RaporNumType instead of NumBagimsizBolumType and passes the whole request to
        /// BagimsizBolumListesi, which reads whatever report filters it needs.
        /// </summary>
        public RaporNumType BagimsizBolumListe(RaporNumType paramIslem)
        {
            RaporNumType islemSonuc = new RaporNumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            DataTable tablo = new NumBagimsizBolumCI().BagimsizBolumListesi(paramIslem);
            islemSonuc.Data.Tables.Add(tablo);
            return islemSonuc;
        }
        public NumBagimsizBolumType BinayaBagliBBDoldur(NumBagimsizBolumType paramIslem)
        {
            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Filters on aramaKodu, aramaBBId and aramaBinaId, a different set of fields from the
            // other unit lists, which use aramaKpsKodu and aramaAdi.
            DataTable tablo = new NumBagimsizBolumCI().BinayaBagliBBDoldur(paramIslem.aramaKodu,paramIslem.aramaBBId,paramIslem.aramaBinaId);
            islemSonuc.Data.Tables.Add(tablo);
            return islemSonuc;
        }
        public bool OkuIdVarMi(NumBagimsizBolumType paramIslem)
        {
            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The answer goes back as a plain bool and is not wrapped in a result object, unlike
            // the other request methods.
            bool urbanSitesiTipi = new NumBagimsizBolumCI().OkuIdVarMi(paramIslem.BagimsizBolumBilgi.Id);
            return urbanSitesiTipi;
        }
        public NumBagimsizBolumType GenelParametreOkuId(NumBagimsizBolumType pType)
        {
            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Reads a general parameter by Id and returns it in genelParametre, so one
            // NumBagimsizBolumType also carries non-address settings.
            islemSonuc.genelParametre = new NumGenelParametreCI().OkuId(pType.genelParametre.Id);
            return islemSonuc;
        }
        public NumBagimsizBolumType UavtIlListe(NumBagimsizBolumType paramIslem)
        {
            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // UAVT province list filtered only by code and name, the top level of the Il, Ilce,
            // Bucak, Koy, Mahalle, Csbm, Bina and unit chain below.
            DataTable tablo = new NumIlCI().UavtAktarimIlDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi);
            islemSonuc.Data.Tables.Add(tablo);
            return islemSonuc;
        }
        public NumBagimsizBolumType TakbisMahalle(NumBagimsizBolumType paramIslem)
        {
            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Runs its own SQL instead of using a CI class, and returns id, code and name sorted
            // by name.
            string sqlStr = "SELECT ID,KODU,ADI FROM TAKBISMAHALLE ORDER BY ADI";
            DataTable tablo = VtIslem.ExecuteReader(sqlStr);
            // Naming the table lets callers fetch it from Data.Tables by the name TAKBISMAHALLE.
            tablo.TableName = "TAKBISMAHALLE";
            islemSonuc.Data.Tables.Add(tablo);
            return islemSonuc;
        }
        public NumBagimsizBolumType UavtIlceListe(NumBagimsizBolumType paramIslem)
        {
            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Each level below filters by its parent: a single parent id, and from Bucak on also a
            // list of parent ids.
            DataTable tablo = new NumIlceCI().UavtAktarimIlceDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlId);
            islemSonuc.Data.Tables.Add(tablo);
            return islemSonuc;
        }
        public NumBagimsizBolumType UavtBucakListe(NumBagimsizBolumType paramIslem)
        {
            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataTable tablo = new NumBucakCI().UavtAktarimBucakDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlceId, paramIslem.aramaIlceIdler);
            islemSonuc.Data.Tables.Add(tablo);
            return islemSonuc;
        }
        public NumBagimsizBolumType UavtKoyListe(NumBagimsizBolumType paramIslem)
        {
            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataTable tablo = new NumKoyCI().UavtAktarimKoyDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaBucakId, paramIslem.aramaBucakIdler);
            islemSonuc.Data.Tables.Add(tablo);
            return islemSonuc;
        }

        public NumBagimsizBolumType UavtMahalleListe(NumBagimsizBolumType paramIslem)
        {
            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Besides its parent filters, the neighbourhood list also gets aramaMahalleIdler and
            // parTur, which it passes on to UavtAktarimMahalleDoldur.
            DataTable tablo = new NumMahalleCI().UavtAktarimMahalleDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaKoyId, paramIslem.aramaKoyIdler,paramIslem.aramaMahalleIdler,paramIslem.parTur);
            islemSonuc.Data.Tables.Add(tablo);
            return islemSonuc;
        }
        public NumBagimsizBolumType UavtCsbmListe(NumBagimsizBolumType paramIslem)
        {
            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The street list filters by one neighbourhood id or a list of them, plus parTur.
            DataTable tablo = new NumCsbmCI().UavtAktarimCsmbDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaMahalleId, paramIslem.aramaMahalleIdler, paramIslem.parTur);
            islemSonuc.Data.Tables.Add(tablo);
            return islemSonuc;
        }
        /// <summary>
        /// Takes no request, so no IstekKontrol check runs before the lookup table is filled.
        /// </summary>
        public DataTable SbtAraziTipDoldur()
        {
            DataTable tablo = new SbtAraziTipiCI().AraziTipiDoldur(0, 0, "");
            return tablo;
        }
        public NumBagimsizBolumType UavtBinaListe(NumBagimsizBolumType paramIslem)
        {
            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The building list adds BeyanTipi and parTur to the street and neighbourhood filters.
            DataTable tablo = new NumBinaCI().UavtAktarimBinaDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi,paramIslem.aramaCsbmId,paramIslem.aramaMahalleIdler,paramIslem.BeyanTipi,paramIslem.parTur);
            islemSonuc.Data.Tables.Add(tablo);
            return islemSonuc;
        }

        public NumBagimsizBolumType BucakOkuId(NumBagimsizBolumType pType)
        {
            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Bucak, Koy and Mahalle single-record reads follow one pattern: read by the incoming
            // Id and return the record in the matching Bilgi field.
            islemSonuc.BucakBilgi = new NumBucakCI().OkuId(pType.BucakBilgi.Id);
            return islemSonuc;
        }
        public NumBagimsizBolumType KoyOkuId(NumBagimsizBolumType pType)
        {
            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            islemSonuc.KoyBilgi = new NumKoyCI().OkuId(pType.KoyBilgi.Id);
            return islemSonuc;
        }
        public NumBagimsizBolumType MahalleOkuId(NumBagimsizBolumType pType)
        {
            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            islemSonuc.MahalleBilgi = new NumMahalleCI().OkuId(pType.MahalleBilgi.Id);
            return islemSonuc;
        }
        public DataTable SbtInsaatSinifiDoldur()
        {
            return new SbtInsaatSinifiCI().SbtInsaatSinifiDoldur(0, 0, "");
        }
        public DataTable SbtInsaatTuruDoldur()
        {
            return new SbtInsaatTuruCI().SbtInsaatTuruDoldur(0, 0, "");
        }
        public DataTable SbtKullanimTurDoldur()
        {
            return new SabitTanitimlar.WS.CIslem.SbtKullanimTuruCI().SbtKullanimTurDoldur(0, 0, "");
        }
        /// <summary>
        /// Handles neighbourhood records with the same pattern as Islem, but has only the read,
        /// save, last-code, KPS-save and cancel commands. Positioning commands fall through to null
        /// here.
        /// </summary>
        public NumBagimsizBolumType MahalleIslem(string komut, NumBagimsizBolumType pType)
        {
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // The log number goes onto MahalleBilgi, the record this dispatcher hands to Kayit,
            // KpsKayit and Iptal.
            pType.MahalleBilgi.LogIslemNo = LogIslemNo;

            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKUID")
            {
                islemSonuc.MahalleBilgi = new NumMahalleCI().OkuId(pType.MahalleBilgi.Id);
                return islemSonuc;
            }
            else if (komut == "OKUKEY")
            {
                islemSonuc.MahalleBilgi = new NumMahalleCI().OkuKey(pType.MahalleBilgi.KpsKodu);
                return islemSonuc;
            }
            else if (komut == "KAYIT")
            {
                islemSonuc.MahalleBilgi = new NumMahalleCI().Kayit(pType.MahalleBilgi, pType.ServisKontrol);
                return islemSonuc;
            }
            else if (komut == "SONKOD")
            {
                // As in the unit dispatcher, SONKOD sets only KpsKodu on the result's
                // MahalleBilgi.
                islemSonuc.MahalleBilgi.KpsKodu = new NumMahalleCI().OkuSonKod();
                return islemSonuc;
            }
            else if (komut == "KPSKAYIT")
            {
                islemSonuc.MahalleBilgi = new NumMahalleCI().KpsKayit(pType.MahalleBilgi, pType.ServisKontrol);
                return islemSonuc;
            }
            else if (komut == "IPTAL")
            {
                islemSonuc.MahalleBilgi = new NumMahalleCI().Iptal(pType.MahalleBilgi, pType.ServisKontrol);
                // Cancel messages come back through IslemSonuc and IslemSonucAciklama, the same as
                // the unit IPTAL branch.
                if (islemSonuc.MahalleBilgi.SonucAciklama.Length > 0)
                {
                    islemSonuc.IslemSonuc = true;
                    islemSonuc.IslemSonucAciklama = islemSonuc.MahalleBilgi.SonucAciklama;
                }
                return islemSonuc;
            }

            else return null;
        }
        /// <summary>
        /// Handles street records. Unlike MahalleIslem, it also supports the four positioning
        /// commands through NumCsbmCI.KayitKonumlan.
        /// </summary>
        public NumBagimsizBolumType CsbmIslem(string komut, NumBagimsizBolumType pType)
        {
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.CsbmBilgi.LogIslemNo = LogIslemNo;

            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKUID")
            {
                islemSonuc.CsbmBilgi = new NumCsbmCI().OkuId(pType.CsbmBilgi.Id);
                return islemSonuc;
            }
            else if (komut == "OKUKEY")
            {
                islemSonuc.CsbmBilgi = new NumCsbmCI().OkuKey(pType.CsbmBilgi.KpsKodu);
                return islemSonuc;
            }
            else if (komut == "KAYIT")
            {
                islemSonuc.CsbmBilgi = new NumCsbmCI().Kayit(pType.CsbmBilgi, pType.ServisKontrol);
                return islemSonuc;
            }
            else if (komut == "SONKOD")
            {
                islemSonuc.CsbmBilgi.KpsKodu = new NumCsbmCI().OkuSonKod();
                return islemSonuc;
            }
            else if (komut == "KPSKAYIT")
            {
                islemSonuc.CsbmBilgi = new NumCsbmCI().KpsKayit(pType.CsbmBilgi, pType.ServisKontrol);
                return islemSonuc;
            }
            else if (komut == "IPTAL")
            {
                islemSonuc.CsbmBilgi = new NumCsbmCI().Iptal(pType.CsbmBilgi, pType.ServisKontrol);
                if (islemSonuc.CsbmBilgi.SonucAciklama.Length > 0)
                {
                    islemSonuc.IslemSonuc = true;
                    islemSonuc.IslemSonucAciklama = islemSonuc.CsbmBilgi.SonucAciklama;
                }
                return islemSonuc;
            }

            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The command text goes through unchanged, anchored on the street's KpsKodu.
                islemSonuc.CsbmBilgi = new NumCsbmCI().KayitKonumlan(komut, pType.CsbmBilgi.KpsKodu);
                return islemSonuc;
            }
            else return null;
        }
        /// <summary>
        /// Handles building records. It adds a read by BinaNo but has no KPSKAYIT branch, so that
        /// command returns null here.
        /// </summary>
        public NumBagimsizBolumType BinaIslem(string komut, NumBagimsizBolumType pType)
        {
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.BinaBilgi.LogIslemNo = LogIslemNo;

            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKUID")
            {
                islemSonuc.BinaBilgi = new NumBinaCI().OkuId(pType.BinaBilgi.Id);
                return islemSonuc;
            }
            else if (komut == "OKUKEY")
            {
                islemSonuc.BinaBilgi = new NumBinaCI().OkuKey(pType.BinaBilgi.KpsKodu);
                return islemSonuc;
            }
            else if (komut == "OKUBINANO")
            {
                // Reads by building number instead of Id or KpsKodu.
                islemSonuc.BinaBilgi = new NumBinaCI().OkuBinaNo(pType.BinaBilgi.BinaNo);
                return islemSonuc;
            }
            else if (komut == "KAYIT")
            {
                islemSonuc.BinaBilgi = new NumBinaCI().Kayit(pType.BinaBilgi, pType.ServisKontrol);
                return islemSonuc;
            }
            else if (komut == "SONKOD")
            {
                islemSonuc.BinaBilgi.KpsKodu = new NumBinaCI().OkuSonKod();
                return islemSonuc;
            }
            else if (komut == "IPTAL")
            {
                // Cancels a building the same way as the BINAIPTAL branch of Islem, so both entry
                // points give the same result.
                islemSonuc.BinaBilgi = new NumBinaCI().Iptal(pType.BinaBilgi, pType.ServisKontrol);
                if (islemSonuc.BinaBilgi.SonucAciklama.Length > 0)
                {
                    islemSonuc.IslemSonuc = true;
                    islemSonuc.IslemSonucAciklama = islemSonuc.BinaBilgi.SonucAciklama;
                }
                return islemSonuc;
            }

            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                islemSonuc.BinaBilgi = new NumBinaCI().KayitKonumlan(komut, pType.BinaBilgi.KpsKodu);
                return islemSonuc;
            }
            else return null;
        }
        /// <summary>
        /// Lists buildings that have no independent units, using the same code, name, street and
        /// neighbourhood filters as the building list.
        /// </summary>
        public NumBagimsizBolumType UavtBinaBagimsizBolumOlmayanlariListe(NumBagimsizBolumType paramIslem)
        {
            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataTable tablo = new NumBinaCI().BinaBagimsizBolumuOlmayanlariDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaCsbmId, paramIslem.aramaMahalleIdler);
            islemSonuc.Data.Tables.Add(tablo);
            return islemSonuc;
        }
        /// <summary>
        /// Has no separate update: the whole BinaBilgi is saved again through NumBinaCI.Kayit, so
        /// any CsbmId the caller set is stored along with every other building field sent.
        /// </summary>
        public NumBagimsizBolumType CsbmIdDuzelt(NumBagimsizBolumType pType)
        {
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.BinaBilgi.LogIslemNo = LogIslemNo;

            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            islemSonuc.BinaBilgi = new NumBinaCI().Kayit(pType.BinaBilgi, pType.ServisKontrol);
            return islemSonuc;
        }
        public NumBagimsizBolumType ListeTable(NumBagimsizBolumType pType)
        {
            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Looks up the parcel list using the building's Ada and Parsel values from the
            // request.
            DataTable tablo = new EmlakCsbmAdaParselCI().ListeTable(2, 0, pType.BinaBilgi.Ada, pType.BinaBilgi.Parsel);
            islemSonuc.Data.Tables.Add(tablo);
            return islemSonuc;
        }
        /// <summary>
        /// Moves independent units from the old address number _EskiAdresno to _YebiAdresno. It
        /// first refuses if the new number is already in NUMBAGIMSIZBOLUM, then updates the rows in
        /// place.
        /// </summary>
        public NumBagimsizBolumType AdresNoDuzelt(NumBagimsizBolumType pType)
        {
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // The same local LogIslemNo is written into the LOGISLEMNO column by the UPDATE below.
            pType.BinaBilgi.LogIslemNo = LogIslemNo;

            NumBagimsizBolumType islemSonuc = new NumBagimsizBolumType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Checks for the target number before changing anything.
            string strSQL = "SELECT ADRESNO FROM NUMBAGIMSIZBOLUM "
                           + " WHERE ADRESNO = " + SqlVtIslem.SqlKolonEkle(pType._YebiAdresno);

            DataTable tablo = VtIslem.ExecuteReader(strSQL);

            // For example, with old 1001 and new 2002: if any row already has 2002, nothing is
            // updated and the reply carries IslemSonuc true and the message that the address
            // number has been used.
            if (tablo.Rows.Count > 0)
            {
                islemSonuc.IslemSonuc = true;
                islemSonuc.IslemSonucAciklama = "Bu Adres No Kullanılmış ";
                return islemSonuc;
            }

            try
            {

                // The WHERE value is added by string concatenation before formatting, so
                // placeholders {0} to {3} fill only the four SET columns.
                strSQL =
                            string.Format(@"UPDATE NUMBAGIMSIZBOLUM
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2},
                                        ADRESNO = {3}
                                        WHERE ADRESNO = " + SqlVtIslem.SqlKolonEkle(pType._EskiAdresno)

                                        , SqlVtIslem.SqlKolonEkle(LogIslemNo)
                                        , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                                        , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                        , SqlVtIslem.SqlKolonEkle(pType._YebiAdresno)

                                        );

                // Every row whose ADRESNO equals the old number gets the new number, the log
                // number, the user id and the system date.
                VtIslem.ExecuteNonQuery(strSQL);
            }
            catch (Oracle.DataAccess.Client.OracleException Ex)
            {
                // An Oracle error is not rethrown; its message goes back the same way as the
                // duplicate case, with IslemSonuc set to true.
                islemSonuc.IslemSonuc = true;
                islemSonuc.IslemSonucAciklama = Ex.Message;
                return islemSonuc;
            }

            // On success IslemSonuc and IslemSonucAciklama stay at the new result's defaults, so
            // callers tell success apart by the missing message.
            return islemSonuc;
            
        }

    }
}
