/*
 * Exposes TeminatIs records through a service contract. Each method first checks the request's
 * ServisKontrol with ServisIstekIslemCI.IstekKontrol. It then gives a key or the whole record to a
 * new TahsilatKasaTeminatIsTanitimiCI and wraps the result in a fresh
 * TahsilatKasaTeminatIsTanitimiType. The class keeps no state, so its methods can be called in any
 * order. Only the writing calls change the incoming object, by stamping a log number on its
 * TeminatIs.
 */
using BelmeRo.WS.CIslem;
using Kent.Common;
using System;
using System.Data;
using System.ServiceModel;
using Tahsilat.Lib.CInterface;
using Tahsilat.WS.CIslem;

namespace Tahsilat.WS.TahsilatServis
{
    public class TahsilatKasaTeminatIsTanitimiSV : ITahsilatKasaTeminatIsTanitimiSV
    {
    

        public TahsilatKasaTeminatIsTanitimiType OkuId(TahsilatKasaTeminatIsTanitimiType pType)
        {
            TahsilatKasaTeminatIsTanitimiType d_isl = new TahsilatKasaTeminatIsTanitimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Only Id is read from the incoming TeminatIs, so its other fields have no effect on
            // the lookup.
            d_isl.TeminatIs = new TahsilatKasaTeminatIsTanitimiCI().OkuId(pType.TeminatIs.Id);
            return d_isl;
        }

        public TahsilatKasaTeminatIsTanitimiType OkuKey(TahsilatKasaTeminatIsTanitimiType pType)
        {
            TahsilatKasaTeminatIsTanitimiType d_isl = new TahsilatKasaTeminatIsTanitimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Same as OkuId, except the record is found by Kodu instead of Id.
            d_isl.TeminatIs = new TahsilatKasaTeminatIsTanitimiCI().OkuKey(pType.TeminatIs.Kodu);
            return d_isl;
        }
        public TahsilatKasaTeminatIsTanitimiType Kayit(TahsilatKasaTeminatIsTanitimiType pType)
        {
            TahsilatKasaTeminatIsTanitimiType d_isl = new TahsilatKasaTeminatIsTanitimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The log number is built from DateTime.Now.Ticks at the moment of the call.
            String d_islemno = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // The assignment inside the argument stores the number in LogIslemNo and also passes
            // the same string to SetDegisenler. This must happen before Kayit so the record
            // carries it.
            pType.TeminatIs.SetDegisenler(pType.TeminatIs.LogIslemNo = d_islemno);
            // Unlike the read calls, which send only a key, this sends the full record together
            // with ServisKontrol.
            d_isl.TeminatIs = new TahsilatKasaTeminatIsTanitimiCI().Kayit(pType.TeminatIs, pType.ServisKontrol);
            return d_isl;
        }
        public TahsilatKasaTeminatIsTanitimiType Iptal(TahsilatKasaTeminatIsTanitimiType pType)
        {
            TahsilatKasaTeminatIsTanitimiType d_isl = new TahsilatKasaTeminatIsTanitimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            String d_islemno = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.TeminatIs.SetDegisenler(pType.TeminatIs.LogIslemNo = d_islemno);
            d_isl.TeminatIs = new TahsilatKasaTeminatIsTanitimiCI().Iptal(pType.TeminatIs, pType.ServisKontrol);
            // A non-empty SonucAciklama from Iptal sets IslemSonuc to true and copies the same
            // text into IslemSonucAciklama. An empty one leaves both as the new object holds them.
            if (d_isl.TeminatIs.SonucAciklama.Length > 0)
            {
                d_isl.IslemSonuc = true;
                d_isl.IslemSonucAciklama = d_isl.TeminatIs.SonucAciklama;
            }
            return d_isl;
        }

        public TahsilatKasaTeminatIsTanitimiType KayitKonumlan(String pKomut, TahsilatKasaTeminatIsTanitimiType pType)
        {
            TahsilatKasaTeminatIsTanitimiType d_isl = new TahsilatKasaTeminatIsTanitimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // pKomut is passed on unchecked. TahsilatVezneSV sends values such as KAYITILK,
            // KAYITONCEKI, KAYITSONRAKI and KAYITSON to the same kind of call.
            d_isl.TeminatIs = new TahsilatKasaTeminatIsTanitimiCI().KayitKonumlan(pKomut, pType.TeminatIs.Kodu);
            return d_isl;
        }


        public TahsilatKasaTeminatIsTanitimiType IsTable(TahsilatKasaTeminatIsTanitimiType pType)
        {
            TahsilatKasaTeminatIsTanitimiType d_isl = new TahsilatKasaTeminatIsTanitimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // aramaTuru, aramaKodu and aramaAdi go straight to ListeTable. The rows come back as a
            // table in the response's Data set rather than as a typed list.
            DataTable data = new TahsilatKasaTeminatIsTanitimiCI().ListeTable(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            d_isl.Data.Tables.Add(data);
            return d_isl;
        }



    }
}
