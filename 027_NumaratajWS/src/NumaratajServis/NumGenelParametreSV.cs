/*
 * Reads and saves the general parameter record through NumGenelParametreCI, and serves il, ilçe,
 * bucak and köy lists. Each list comes back as one table in a fresh NumGenelParametreType. Every
 * method first passes the request's ServisKontrol to ServisIstekIslemCI.IstekKontrol.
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
    public class NumGenelParametreSV : INumGenelParametreSV
    {
        public NumGenelParametreType Islem(string komut, NumGenelParametreType pType)
        {
            // The tick-based log number is stamped on pType.genelParametre, which must therefore
            // be non-null even for OKUID. Only KAYIT forwards that record, so only saves carry the
            // stamp.
            string ks = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.genelParametre.LogIslemNo = ks;
            NumGenelParametreType t = new NumGenelParametreType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                t.genelParametre = new NumGenelParametreCI().OkuId(pType.genelParametre.Id);
                return t;
            }
            else if (komut == "KAYIT")
            {
                t.genelParametre = new NumGenelParametreCI().Kayit(pType.genelParametre, pType.ServisKontrol);
                return t;
            }

            // Only OKUID and KAYIT are recognised here; this service has no cancel or navigation.
            // Anything else yields null.
            return null;

        }

        //  IL

        public NumGenelParametreType IlListe(NumGenelParametreType paramIslem)
        {
            NumGenelParametreType t = new NumGenelParametreType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            System.Data.DataTable t1 = new NumIlCI().IlDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi);
            t.Data.Tables.Add(t1);

            return t;
        }

        //  İLÇE

        public NumGenelParametreType IlceListe(NumGenelParametreType paramIslem)
        {
            NumGenelParametreType t = new NumGenelParametreType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The ilçe list additionally forwards aramaTur, which the il list does not take.
            System.Data.DataTable t1 = new NumIlceCI().IlceDoldur(paramIslem.aramaTur, paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlId);
            t.Data.Tables.Add(t1);

            return t;
        }

        // BUCAK

        public NumGenelParametreType BucakListe(NumGenelParametreType paramIslem)
        {
            NumGenelParametreType t = new NumGenelParametreType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Bucak and köy lists both filter by a single parent id and by a list of parent ids.
            System.Data.DataTable t1 = new NumBucakCI().BucakDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlceId, paramIslem.aramaIlceIdler);
            t.Data.Tables.Add(t1);

            return t;
        }

        // KOY

        public NumGenelParametreType KoyListe(NumGenelParametreType paramIslem)
        {
            NumGenelParametreType t = new NumGenelParametreType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            System.Data.DataTable t1 = new NumKoyCI().KoyDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaBucakId, paramIslem.aramaBucakIdler);
            t.Data.Tables.Add(t1);

            return t;

        }

    }
}
