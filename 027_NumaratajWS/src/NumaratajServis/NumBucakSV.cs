/*
 * Serves Bucak records through a shared pattern. Each operation checks the request's
 * ServisKontrol, calls a freshly created CI object and returns a new NumBucakType holding only
 * what that call produced. Islem stamps a tick-based LogIslemNo on the incoming BucakBilgi and
 * dispatches on an exact, case-sensitive command string, returning null for anything unmatched.
 * The list operations each place a single DataTable in the result's Data.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.ServiceModel;
using Kent.Common;
using BelmeRo.WS.CIslem;
using Numarataj.Lib.CInterface;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;


namespace Numarataj.WS.NumaratajServis
{
    public class NumBucakSV : INumBucakSV
    {
        public NumBucakType Islem(string komut, NumBucakType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            // Written onto pType.BucakBilgi before the request check, so that record must be
            // non-null; the save and cancel calls then receive it with the stamp.
            pType.BucakBilgi.LogIslemNo = logIslemNo;

            NumBucakType result = new NumBucakType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // There is no SONKOD command here, unlike the building dispatcher, so that command
            // returns null.
            if (komut == "OKUID")
            {
                result.BucakBilgi = new NumBucakCI().OkuId(pType.BucakBilgi.Id);
                return result;
            }
            else if (komut == "OKUKEY")
            {
                result.BucakBilgi = new NumBucakCI().OkuKey(pType.BucakBilgi.KpsKodu);
                return result;
            }
            else if (komut == "KAYIT")
            {
                result.BucakBilgi = new NumBucakCI().Kayit(pType.BucakBilgi, pType.ServisKontrol);
                return result;
            }
            else if (komut == "KPSKAYIT")
            {
                result.BucakBilgi = new NumBucakCI().KpsKayit(pType.BucakBilgi, pType.ServisKontrol);
                return result;
            }
            else if (komut == "IPTAL")
            {
                result.BucakBilgi = new NumBucakCI().Iptal(pType.BucakBilgi, pType.ServisKontrol);

                // SonucAciklama must be non-null because its Length is read. A non-empty message
                // from Iptal sets IslemSonuc to true and is copied; an empty one leaves the new
                // result's defaults.
                if (result.BucakBilgi.SonucAciklama.Length > 0)
                {
                    result.IslemSonuc = true;
                    result.IslemSonucAciklama = result.BucakBilgi.SonucAciklama;

                }

                return result;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The command name is forwarded together with KpsKodu, so KayitKonumlan receives
                // which of the four moves was requested.
                result.BucakBilgi = new NumBucakCI().KayitKonumlan(komut, pType.BucakBilgi.KpsKodu);
                return result;
            }
            else
            {
                return null;
            }
        }

        public NumBucakType UavtBucakListe(NumBucakType paramIslem)
        {
            NumBucakType result = new NumBucakType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // UavtBucakListe and BucakListe take identical search fields; they differ only in
            // calling UavtAktarimBucakDoldur versus BucakDoldur.
            DataTable dt = new NumBucakCI().UavtAktarimBucakDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlceId, paramIslem.aramaIlceIdler);
            result.Data.Tables.Add(dt);

            return result;
        }

        public NumBucakType BucakListe(NumBucakType paramIslem)
        {
            NumBucakType result = new NumBucakType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            DataTable dt = new NumBucakCI().BucakDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlceId, paramIslem.aramaIlceIdler);

            result.Data.Tables.Add(dt);

            return result;
        }

        public NumBucakType GenelParametreOkuId(NumBucakType pType)
        {
            NumBucakType result = new NumBucakType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Reads the general parameter by pType.genelParametre.Id, the same call the building
            // service makes.
            result.genelParametre = new NumGenelParametreCI().OkuId(pType.genelParametre.Id);

            return result;
        }

        public NumBucakType UavtIlListe(NumBucakType paramIslem)
        {
            NumBucakType result = new NumBucakType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            DataTable dt = new NumIlCI().UavtAktarimIlDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi);

            result.Data.Tables.Add(dt);

            return result;
        }

        public NumBucakType UavtIlceListe(NumBucakType paramIslem)
        {

            NumBucakType result = new NumBucakType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            DataTable dt = new NumIlceCI().UavtAktarimIlceDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlId);

            result.Data.Tables.Add(dt);

            return result;
        }



    }
}
