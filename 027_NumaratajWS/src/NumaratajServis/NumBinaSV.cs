/*
 * Exposes building records and related lookups as service operations, each a thin layer over a CI
 * object created fresh for the call. Every operation that takes a request first passes its
 * ServisKontrol to ServisIstekIslemCI.IstekKontrol. It then builds a new result and fills only the
 * field or table that operation concerns. Islem and IslemParsel stamp a tick-based LogIslemNo onto
 * the incoming record and then dispatch on an exact command string, so the save and cancel calls
 * receive the stamped record. List operations return one filled DataTable in the result's Data,
 * while the Sbt methods and BinaParselDoldur return data directly with no request check.
 * BagimsizKayitYaz runs its save inside its own transaction, bounded by ts1.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.ServiceModel;
using Kent.Common;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using Numarataj.Lib.CInterface;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;
using System.Transactions;


namespace Numarataj.WS.NumaratajServis
{
    public class NumBinaSV: INumBinaSV
    {
        /// <summary>
        /// Dispatches one command on a building record. The result is always a fresh NumBinaType,
        /// never pType, so only the fields the chosen branch sets reach the caller.
        /// </summary>
        public NumBinaType Islem(string komut, NumBinaType pType)
        {
            // The log number is derived from DateTime.Now.Ticks and written onto pType.BinaBilgi,
            // not onto the result, so the record handed to Kayit, KpsKayit and Iptal carries it.
            // pType and BinaBilgi must be non-null because they are dereferenced before the
            // request check.
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.BinaBilgi.LogIslemNo = logIslemNo;

            NumBinaType result = new NumBinaType();

            // The check runs before any command is matched, so an unknown command also reaches it,
            // and the log number is already stamped by then.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Commands are compared with ==, which is ordinal and case-sensitive, so "okuid" or "
            // OKUID" falls through to the null return.
            if (komut == "OKUID")
            {
                // Read commands pass only a single key (Id here, KpsKodu or BinaNo below), so the
                // stamped log number plays no part in them.
                result.BinaBilgi = new NumBinaCI().OkuId(pType.BinaBilgi.Id);
                return result;
            }
            else if (komut == "OKUKEY")
            {
                result.BinaBilgi = new NumBinaCI().OkuKey(pType.BinaBilgi.KpsKodu);
                return result;
            }
            else if (komut == "OKUBINANO")
            {
                result.BinaBilgi = new NumBinaCI().OkuBinaNo(pType.BinaBilgi.BinaNo);
                return result;
            }
            else if (komut == "KAYIT")
            {
                // Save and cancel commands pass the whole stamped record together with
                // ServisKontrol, and the returned record replaces result.BinaBilgi.
                result.BinaBilgi = new NumBinaCI().Kayit(pType.BinaBilgi, pType.ServisKontrol);
                return result;
            }
            else if (komut == "KPSKAYIT")
            {
                result.BinaBilgi = new NumBinaCI().KpsKayit(pType.BinaBilgi, pType.ServisKontrol);
                return result;
            }
            else if (komut == "SONKOD")
            {
                // Only KpsKodu on the result's BinaBilgi is set, from OkuSonKod; the rest of that
                // record stays as the new result holds it.
                result.BinaBilgi.KpsKodu = new NumBinaCI().OkuSonKod();
                return result;
            }
            else if (komut == "IPTAL")
            {
                result.BinaBilgi = new NumBinaCI().Iptal(pType.BinaBilgi, pType.ServisKontrol);

                // SonucAciklama must be non-null because its Length is read. Any non-empty text
                // returned by Iptal sets IslemSonuc to true and is copied into IslemSonucAciklama;
                // an empty one leaves both as the new result has them.
                if (result.BinaBilgi.SonucAciklama.Length > 0)
                {
                    result.IslemSonuc = true;
                    result.IslemSonucAciklama = result.BinaBilgi.SonucAciklama;

                }

                return result;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The command name itself is forwarded with the current KpsKodu, so KayitKonumlan
                // receives which of the four moves was asked for.
                result.BinaBilgi = new NumBinaCI().KayitKonumlan(komut, pType.BinaBilgi.KpsKodu);
                return result;
            }
            else
            {
                // An unmatched command yields null rather than an empty result, so callers must
                // test for null.
                return null;
            }
        }

        /// <summary>
        /// Follows the same scheme as Islem for a building's parcel records, but matches only
        /// OKUID, KAYIT and IPTAL. Any other command, including OKUKEY or SONKOD, returns null.
        /// </summary>
        public NumBinaParselType IslemParsel(string komut, NumBinaParselType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            // Stamped onto pType.BinaParselBilgi, which therefore must be non-null before the
            // request check runs.
            pType.BinaParselBilgi.LogIslemNo = logIslemNo;

            NumBinaParselType result = new NumBinaParselType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                result.BinaParselBilgi = new NumBinaParselCI().OkuId(pType.BinaParselBilgi.Id);
                return result;
            }
            else if (komut == "KAYIT")
            {
                result.BinaParselBilgi = new NumBinaParselCI().Kayit(pType.BinaParselBilgi, pType.ServisKontrol);
                return result;
            }
            else if (komut == "IPTAL")
            {
                result.BinaParselBilgi = new NumBinaParselCI().Iptal(pType.BinaParselBilgi, pType.ServisKontrol);

                // Same rule as in Islem: a non-empty SonucAciklama from Iptal sets IslemSonuc and
                // copies the text into IslemSonucAciklama.
                if (result.BinaParselBilgi.SonucAciklama.Length > 0)
                {
                    result.IslemSonuc = true;
                    result.IslemSonucAciklama = result.BinaParselBilgi.SonucAciklama;

                }

                return result;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The list operations share one shape: check the request, fill one DataTable from the
        /// arama fields, add it to the result's Data and return the result.
        /// </summary>
        public NumBinaType UavtBinaListe(NumBinaType paramIslem)
        {
            NumBinaType result = new NumBinaType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Forwards the KPS code, name, CSBM id and Mahalle id list, then a fixed 0 in the
            // fifth position instead of a request field, and parTur last.
            DataTable dt = new NumBinaCI().UavtAktarimBinaDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaCsbmId, paramIslem.aramaMahalleIdler, 0, paramIslem.parTur);

            result.Data.Tables.Add(dt);

            return result;
        }

        public NumBinaType UavtBinaBagimsizBolumOlmayanlariListe(NumBinaType paramIslem)
        {
            NumBinaType result = new NumBinaType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Uses the same search fields as UavtBinaListe, minus the fixed 0 and parTur, and
            // routes them to BinaBagimsizBolumuOlmayanlariDoldur.
            DataTable dt = new NumBinaCI().BinaBagimsizBolumuOlmayanlariDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaCsbmId, paramIslem.aramaMahalleIdler);

            result.Data.Tables.Add(dt);

            return result;
        }


        public NumBinaType BinaDoldur(NumBinaType paramIslem)
        {
            NumBinaType result = new NumBinaType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Unlike the Uavt listings, this filters by a CSBM id list (aramaCsbmIdler) rather
            // than by Mahalle ids.
            DataTable dt = new NumBinaCI().BinaDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaCsbmId, paramIslem.aramaCsbmIdler);

            result.Data.Tables.Add(dt);

            return result;
        }

        public RaporNumType BinaListe(RaporNumType paramIslem)
        {
            RaporNumType result = new RaporNumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The whole RaporNumType request goes to BinaListesi, so which of its fields filter
            // the list is decided there.
            DataTable dt = new NumBinaCI().BinaListesi(paramIslem);
            result.Data.Tables.Add(dt);

            return result;

        }

        /// <summary>
        /// The four Sbt fill methods take no request, so no IstekKontrol runs. Each passes the
        /// fixed arguments 0, 0 and "" and returns the table directly rather than wrapping it.
        /// </summary>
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
            return new SbtKullanimTuruCI().SbtKullanimTurDoldur(0, 0, "");
        }
        public DataTable SbtAraziTipDoldur()
        {
            return new SbtAraziTipiCI().AraziTipiDoldur(0, 0, "");
        }






        /// <summary>
        /// Returns the parcel DataSet for the given building id directly, with no request check and
        /// no wrapper type.
        /// </summary>
        public DataSet BinaParselDoldur(long paramBinaID)
        {
            return new NumBinaParselCI().ParselDoldur(paramBinaID);
        }


        public NumBinaType GenelParametreOkuId(NumBinaType pType)
        {
            NumBinaType result = new NumBinaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Reads the general parameter by the Id the caller put in pType.genelParametre and
            // returns it in a fresh result.
            result.genelParametre = new NumGenelParametreCI().OkuId(pType.genelParametre.Id);

            return result;
        }

        public NumBinaType UavtIlListe(NumBinaType paramIslem)
        {
            NumBinaType result = new NumBinaType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            DataTable dt = new NumIlCI().UavtAktarimIlDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi);

            result.Data.Tables.Add(dt);

            return result;
        }

        public NumBinaType UavtIlceListe(NumBinaType paramIslem)
        {

            NumBinaType result = new NumBinaType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Narrows only by aramaIlId. The Bucak, Koy and Mahalle listings below each take both
            // a single parent id and a parent id list.
            DataTable dt = new NumIlceCI().UavtAktarimIlceDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlId);

            result.Data.Tables.Add(dt);

            return result;
        }

        public NumBinaType UavtBucakListe(NumBinaType paramIslem)
        {

            NumBinaType result = new NumBinaType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            DataTable dt = new NumBucakCI().UavtAktarimBucakDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlceId, paramIslem.aramaIlceIdler);
            result.Data.Tables.Add(dt);

            return result;
        }

        public NumBinaType UavtKoyListe(NumBinaType paramIslem)
        {

            NumBinaType result = new NumBinaType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            DataTable dt = new NumKoyCI().UavtAktarimKoyDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaBucakId, paramIslem.aramaBucakIdler);
            result.Data.Tables.Add(dt);

            return result;
        }

        public NumBinaType UavtMahalleListe(NumBinaType paramIslem)
        {

            NumBinaType result = new NumBinaType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Besides the Koy id and id list, this also forwards aramaMahalleIdler and parTur.
            DataTable dt = new NumMahalleCI().UavtAktarimMahalleDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaKoyId, paramIslem.aramaKoyIdler, paramIslem.aramaMahalleIdler, paramIslem.parTur);
            result.Data.Tables.Add(dt);

            return result;
        }

        public NumBinaType UavtCsbmListe(NumBinaType paramIslem)
        {

            NumBinaType result = new NumBinaType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The method called is spelled UavtAktarimCsmbDoldur. It receives the single Mahalle
            // id, the Mahalle id list and parTur.
            DataTable dt = new NumCsbmCI().UavtAktarimCsmbDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaMahalleId, paramIslem.aramaMahalleIdler, paramIslem.parTur);
            result.Data.Tables.Add(dt);

            return result;
        }


        /// <summary>
        /// Ten-minute timeout for the transaction in BagimsizKayitYaz; the transaction is aborted
        /// if the work inside the scope runs longer.
        /// </summary>
        private TimeSpan ts1 = new TimeSpan(0, 10, 0);

        public NumBinaType BagimsizKayitYaz(NumBinaType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.BagimsizBolumBilgi.LogIslemNo = logIslemNo;

            NumBinaType result = new NumBinaType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // RequiresNew starts a transaction separate from any ambient one, so this save commits
            // or rolls back on its own whatever the caller's transaction does.
            using (TransactionScope ts = new TransactionScope(TransactionScopeOption.RequiresNew, ts1))
            {

                result.BagimsizBolumBilgi = new NumBagimsizBolumCI().KpsKayit(pType.BagimsizBolumBilgi, pType.ServisKontrol);

                // Reached only when KpsKayit returns normally. If it throws, Complete is skipped
                // and disposing the scope rolls the work back.
                ts.Complete();
            }


            return result;

        }

        public NumBagimsizBolumType BinayaBagliBBDoldur(NumBagimsizBolumType paramIslem)
        {
            NumBagimsizBolumType result = new NumBagimsizBolumType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Searches by aramaKodu, aramaBBId and aramaBinaId from an independent-section
            // request, and the result is a NumBagimsizBolumType rather than a NumBinaType.
            DataTable dt = new NumBagimsizBolumCI().BinayaBagliBBDoldur(paramIslem.aramaKodu, paramIslem.aramaBBId, paramIslem.aramaBinaId);

            result.Data.Tables.Add(dt);

            return result;
        }

        public NumBinaType UavtBagimsizBolumListe(NumBinaType paramIslem)
        {
            NumBinaType result = new NumBinaType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            DataTable dt = new NumBagimsizBolumCI().UavtAktarimBBDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaBinaId, paramIslem.aramaMahalleIdler);

            result.Data.Tables.Add(dt);

            return result;
        }


        public NumBinaType OkuSonKod(NumBinaType pType)
        {
            NumBinaType result = new NumBinaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Puts NumBagimsizBolumCI.OkuSonKod into result.BagimsizBolumBilgi.KpsKodu; the
            // building-level equivalent is Islem's SONKOD command.
            result.BagimsizBolumBilgi.KpsKodu = new NumBagimsizBolumCI().OkuSonKod();

            return result;
        }

        /// <summary>
        /// Follows the same stamp, check and save sequence as BagimsizKayitYaz, but calls
        /// KpsKayitBagimsizBolumYoksa and opens no TransactionScope of its own.
        /// </summary>
        public NumBinaType KpsKayitBagimsizBolumYoksa(NumBinaType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.BagimsizBolumBilgi.LogIslemNo = logIslemNo;

            NumBinaType result = new NumBinaType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            result.BagimsizBolumBilgi = new NumBagimsizBolumCI().KpsKayitBagimsizBolumYoksa(pType.BagimsizBolumBilgi, pType.ServisKontrol);

            return result;
        }



    }
}
