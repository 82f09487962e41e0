/*
 * Writes KPS data one entity at a time: ilçe, bucak, köy, mahalle, csbm, bina and bağımsız bölüm,
 * each through its own CI class's KpsKayit. It also serves the parameter read, UAVT lists and the
 * last bağımsız bölüm code. NumIlceTumuType carries one slot per entity. Each writer reads and
 * stamps only its own slot, then fills only the matching slot of a new response, leaving the
 * others as constructed. ServisIstekIslemCI.IstekKontrol runs before every write or read.
 */
using Kent.Common;
using Numarataj.Lib.CInterface;
using Numarataj.WS.CIslem;
using System;
using System.Data;
using System.Web;
using BelmeRo.WS.CIslem;

namespace Numarataj.WS.NumaratajServis
{
    public class NumIlceTumuSV : INumIlceTumuSV
    {
        public NumIlceTumuType IlceKayitYaz(NumIlceTumuType pType)
        {
            // Each writer stamps a tick-based log number on its own slot of the request before
            // forwarding that record. The slot must therefore be non-null; here that slot is
            // IlceBilgi.
            string ks = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.IlceBilgi.LogIslemNo = ks;
            NumIlceTumuType t = new NumIlceTumuType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // There is no command dispatch: the method called selects the entity, and the writers
            // never return null themselves.
            t.IlceBilgi = new NumIlceCI().KpsKayit(pType.IlceBilgi, pType.ServisKontrol);
            return t;

        }

        public NumIlceTumuType BucakKayitYaz(NumIlceTumuType pType)
        {
            string ks = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.BucakBilgi.LogIslemNo = ks;
            NumIlceTumuType t = new NumIlceTumuType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Bucak, köy, mahalle and csbm follow the same stamp, check, write order, differing
            // only in slot and CI class.
            t.BucakBilgi = new NumBucakCI().KpsKayit(pType.BucakBilgi, pType.ServisKontrol);
            return t;

        }

        public NumIlceTumuType KoyKayitYaz(NumIlceTumuType pType)
        {
            string ks = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.KoyBilgi.LogIslemNo = ks;
            NumIlceTumuType t = new NumIlceTumuType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            t.KoyBilgi = new NumKoyCI().KpsKayit(pType.KoyBilgi, pType.ServisKontrol);
            return t;

        }

        public NumIlceTumuType MahalleKayitYaz(NumIlceTumuType pType)
        {
            string ks = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.MahalleBilgi.LogIslemNo = ks;
            NumIlceTumuType t = new NumIlceTumuType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            t.MahalleBilgi = new NumMahalleCI().KpsKayit(pType.MahalleBilgi, pType.ServisKontrol);
            return t;

        }

        public NumIlceTumuType CsmbKayitYaz(NumIlceTumuType pType)
        {
            string ks = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.CsbmBilgi.LogIslemNo = ks;
            NumIlceTumuType t = new NumIlceTumuType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            t.CsbmBilgi = new NumCsbmCI().KpsKayit(pType.CsbmBilgi, pType.ServisKontrol);
            return t;

        }

        public NumIlceTumuType BinaKayitYaz(NumIlceTumuType pType)
        {
            string ks = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.BinaBilgi.LogIslemNo = ks;
            NumIlceTumuType t = new NumIlceTumuType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // This is the only method here that uses NumBinaCI; the result lands in the BinaBilgi
            // slot.
            t.BinaBilgi = new NumBinaCI().KpsKayit(pType.BinaBilgi, pType.ServisKontrol);
            return t;

        }

        public NumIlceTumuType BagimsizKayitYaz(NumIlceTumuType pType)
        {
            string ks = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.BagimsizBolumBilgi.LogIslemNo = ks;
            NumIlceTumuType t = new NumIlceTumuType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Writes through NumBagimsizBolumCI.KpsKayit. KpsKayitBagimsizBolumYoksa below uses a
            // different method of the same class.
            t.BagimsizBolumBilgi = new NumBagimsizBolumCI().KpsKayit(pType.BagimsizBolumBilgi, pType.ServisKontrol);
            return t;

        }

        public NumIlceTumuType GenelParametreOkuId(NumIlceTumuType pType)
        {
            NumIlceTumuType t = new NumIlceTumuType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // This is a pure read by the request's genelParametre.Id, so nothing is stamped.
            t.genelParametre = new NumGenelParametreCI().OkuId(pType.genelParametre.Id);

            return t;
        }

        // İL

        public NumIlceTumuType UavtIlListe(NumIlceTumuType paramIslem)
        {
            NumIlceTumuType t = new NumIlceTumuType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            System.Data.DataTable t1 = new NumIlCI().UavtAktarimIlDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi);
            t.Data.Tables.Add(t1);

            return t;
        }

        // İLÇE

        public NumIlceTumuType UavtIlceListe(NumIlceTumuType paramIslem)
        {
            NumIlceTumuType t = new NumIlceTumuType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The UAVT il, ilçe and bucak lists repeat the ones in the per-level services,
            // returned here in NumIlceTumuType.
            System.Data.DataTable t1 = new NumIlceCI().UavtAktarimIlceDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlId);
            t.Data.Tables.Add(t1);

            return t;
        }

        // BUCAK

        public NumIlceTumuType UavtBucakListe(NumIlceTumuType paramIslem)
        {
            NumIlceTumuType t = new NumIlceTumuType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            System.Data.DataTable t1 = new NumBucakCI().UavtAktarimBucakDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlceId, paramIslem.aramaIlceIdler);
            t.Data.Tables.Add(t1);

            return t;
        }

        // BAĞIMSIZ BÖLÜM

        public NumIlceTumuType UavtBagimsizBolumListe(NumIlceTumuType paramIslem)
        {
            NumIlceTumuType t = new NumIlceTumuType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Bağımsız bölüm rows are filtered by a single aramaBinaId and a list of mahalle ids.
            DataTable t1 = new NumBagimsizBolumCI().UavtAktarimBBDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaBinaId, paramIslem.aramaMahalleIdler);
            t.Data.Tables.Add(t1);

            return t;

        }

        public NumIlceTumuType OkuSonKod(NumIlceTumuType pType)
        {
            NumIlceTumuType t = new NumIlceTumuType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The last code is written into the response's BagimsizBolumBilgi, which must exist
            // after construction. Apart from ServisKontrol, nothing from the request is used.
            t.BagimsizBolumBilgi.KpsKodu = new NumBagimsizBolumCI().OkuSonKod();
            return t;


        }

        public NumIlceTumuType KpsKayitBagimsizBolumYoksa(NumIlceTumuType pType)
        {
            string ks = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.BagimsizBolumBilgi.LogIslemNo = ks;
            NumIlceTumuType t = new NumIlceTumuType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Same stamp and check order as BagimsizKayitYaz, but the record goes to the CI method
            // KpsKayitBagimsizBolumYoksa instead of KpsKayit.
            t.BagimsizBolumBilgi = new NumBagimsizBolumCI().KpsKayitBagimsizBolumYoksa(pType.BagimsizBolumBilgi, pType.ServisKontrol);
            return t;

        }

    }

}
