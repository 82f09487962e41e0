/*
 * Serves Csbm records and the il, ilçe, bucak, köy and mahalle lookup lists over INumCsbmSV. Islem
 * dispatches on a command string to NumCsbmCI for reads, saves, cancels and record navigation. The
 * list methods each wrap one DataTable from the matching CI class into the Data of a new response.
 * Every method builds a fresh response instead of echoing the request, and passes the request's
 * ServisKontrol to ServisIstekIslemCI.IstekKontrol before any data access. A new CI instance is
 * created per call, so no instance state is shared between requests.
 */
using Kent.Common;
using Numarataj.Lib.CInterface;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;
using System;
using System.Web;

using BelmeRo.WS.CIslem;

namespace Numarataj.WS.NumaratajServis
{
    public class NumCsbmSV : INumCsbmSV
    {
        public NumCsbmType Islem(string komut, NumCsbmType pType)
        {
            // The log number comes from the current tick count and is written onto the request's
            // CsbmBilgi, not the response. KAYIT, KPSKAYIT and IPTAL forward that record, so they
            // carry the stamp; the read commands forward only Id or KpsKodu, so it never reaches
            // them. pType and pType.CsbmBilgi must be non-null, because they are dereferenced
            // before the command is even checked.
            string ks = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.CsbmBilgi.LogIslemNo = ks;
            NumCsbmType t = new NumCsbmType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Commands are matched by exact, case-sensitive string equality, so "okuid" falls
            // through to the null return at the end.
            if (komut == "OKUID")
            {
                t.CsbmBilgi = new NumCsbmCI().OkuId(pType.CsbmBilgi.Id);
                return t;
            }
            else if (komut == "OKUKEY")
            {
                t.CsbmBilgi = new NumCsbmCI().OkuKey(pType.CsbmBilgi.KpsKodu);
                return t;
            }
            else if (komut == "KAYIT")
            {
                t.CsbmBilgi = new NumCsbmCI().Kayit(pType.CsbmBilgi, pType.ServisKontrol);
                return t;
            }
            else if (komut == "SONKOD")
            {
                // SONKOD writes into the CsbmBilgi of the newly constructed response, so that
                // object must already exist after construction. Only KpsKodu is set, and every
                // other field keeps its constructed value.
                t.CsbmBilgi.KpsKodu = new NumCsbmCI().OkuSonKod();
                return t;
            }
            else if (komut == "KPSKAYIT")
            {
                t.CsbmBilgi = new NumCsbmCI().KpsKayit(pType.CsbmBilgi, pType.ServisKontrol);
                return t;
            }
            else if (komut == "IPTAL")
            {
                t.CsbmBilgi = new NumCsbmCI().Iptal(pType.CsbmBilgi, pType.ServisKontrol);
                // When the cancel step returns a non-empty SonucAciklama, the text is copied to
                // the response's top level and IslemSonuc is set true. An empty text leaves both
                // at their constructed values. SonucAciklama must not be null, since its Length is
                // read.
                if (t.CsbmBilgi.SonucAciklama.Length > 0)
                {
                    t.IslemSonuc = true;
                    t.IslemSonucAciklama = t.CsbmBilgi.SonucAciklama;
                }
                return t;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // All four navigation commands share one branch. The command string goes to
                // KayitKonumlan unchanged, together with the request's KpsKodu.
                t.CsbmBilgi = new NumCsbmCI().KayitKonumlan(komut, pType.CsbmBilgi.KpsKodu);
                return t;
            }

            // Any command not listed returns null rather than an empty response, so callers must
            // handle null.
            return null;

        }

        public NumCsbmType UavtCsbmListe(NumCsbmType paramIslem)
        {
            NumCsbmType t = new NumCsbmType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // This differs from CsbmListe only in also passing parTur. Both return exactly one
            // table in the response Data.
            System.Data.DataTable t1 = new NumCsbmCI().UavtAktarimCsmbDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaMahalleId, paramIslem.aramaMahalleIdler, paramIslem.parTur);
            t.Data.Tables.Add(t1);

            return t;
        }

        public NumCsbmType CsbmListe(NumCsbmType paramIslem)
        {
            NumCsbmType t = new NumCsbmType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            System.Data.DataTable t1 = new NumCsbmCI().CsmbDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaMahalleId, paramIslem.aramaMahalleIdler);
            t.Data.Tables.Add(t1);

            return t;
        }

        public RaporNumType CsbmAramaListe(RaporNumType paramIslem)
        {
            RaporNumType t = new RaporNumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Unlike the other lists, the whole RaporNumType request goes to CsmbListe, and the
            // result comes back in a RaporNumType.
            System.Data.DataTable t1 = new NumCsbmCI().CsmbListe(paramIslem);
            t.Data.Tables.Add(t1);
            return t;
        }

        // Genel parametre

        public NumCsbmType GenelParametreOkuId(NumCsbmType pType)
        {
            NumCsbmType t = new NumCsbmType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Reads a general parameter record by the Id the request supplies. Nothing is written,
            // so no log number is stamped.
            t.genelParametre = new NumGenelParametreCI().OkuId(pType.genelParametre.Id);

            return t;
        }

        // İl

        public NumCsbmType UavtIlListe(NumCsbmType paramIslem)
        {
            NumCsbmType t = new NumCsbmType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            System.Data.DataTable t1 = new NumIlCI().UavtAktarimIlDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi);
            t.Data.Tables.Add(t1);

            return t;
        }

        // İlçe

        public NumCsbmType UavtIlceListe(NumCsbmType paramIslem)
        {
            NumCsbmType t = new NumCsbmType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            System.Data.DataTable t1 = new NumIlceCI().UavtAktarimIlceDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlId);
            t.Data.Tables.Add(t1);

            return t;
        }

        // Bucak

        public NumCsbmType UavtBucakListe(NumCsbmType paramIslem)
        {
            NumCsbmType t = new NumCsbmType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            System.Data.DataTable t1 = new NumBucakCI().UavtAktarimBucakDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlceId, paramIslem.aramaIlceIdler);
            t.Data.Tables.Add(t1);

            return t;
        }

        public NumCsbmType UavtKoyListe(NumCsbmType paramIslem)
        {
            NumCsbmType t = new NumCsbmType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            System.Data.DataTable t1 = new NumKoyCI().UavtAktarimKoyDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaBucakId, paramIslem.aramaBucakIdler);
            t.Data.Tables.Add(t1);

            return t;
        }

        // Mahalle

        public NumCsbmType UavtMahalleListe(NumCsbmType paramIslem)
        {
            NumCsbmType t = new NumCsbmType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The mahalle list filters by the köy id, the köy id list and a mahalle id list, and
            // also forwards parTur.
            System.Data.DataTable t1 = new NumMahalleCI().UavtAktarimMahalleDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaKoyId, paramIslem.aramaKoyIdler, paramIslem.aramaMahalleIdler, paramIslem.parTur);
            t.Data.Tables.Add(t1);

            return t;
        }

    }
}
