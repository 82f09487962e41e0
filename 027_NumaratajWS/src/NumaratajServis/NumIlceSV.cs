/*
 * Serves ilçe records over INumIlceSV. Islem dispatches commands to NumIlceCI; the list methods
 * return ilçe tables and a combined il/ilçe/ülke table. SabitIlceListe ties the ilçe list to an il
 * taken from the general parameter record rather than from the caller. Each method runs
 * ServisIstekIslemCI.IstekKontrol before its data call and returns a new NumIlceType.
 */
using Kent.Common;
using Numarataj.Lib.CInterface;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;
using System;
using System.Data;
using System.Web;

using BelmeRo.WS.CIslem;

namespace Numarataj.WS.NumaratajServis
{
    public class NumIlceSV : INumIlceSV
    {
        public NumIlceType Islem(string komut, NumIlceType pType)
        {
            string ks = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.İlceBilgi.LogIslemNo = ks;
            NumIlceType t = new NumIlceType();

            // The check runs after the log number is stamped but before any command is dispatched.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                t.İlceBilgi = new NumIlceCI().OkuId(pType.İlceBilgi.Id);
                return t;
            }
            else if (komut == "OKUKEY")
            {
                t.İlceBilgi = new NumIlceCI().OkuKey(pType.İlceBilgi.KpsKodu);
                return t;
            }
            else if (komut == "OKUKPSKEY")
            {
                // OKUKPSKEY reads its keys from the request's top-level aramaKpsKodu and aramaAdi,
                // not from İlceBilgi. İlceBilgi must still be non-null, because it was stamped
                // above.
                t.İlceBilgi = new NumIlceCI().il_il_ulke_OkuKey(pType.aramaKpsKodu, pType.aramaAdi);
                return t;
            }
            else if (komut == "KAYIT")
            {
                t.İlceBilgi = new NumIlceCI().Kayit(pType.İlceBilgi, pType.ServisKontrol);
                return t;
            }
            else if (komut == "KPSKAYIT")
            {
                t.İlceBilgi = new NumIlceCI().KpsKayit(pType.İlceBilgi, pType.ServisKontrol);
                return t;
            }
            else if (komut == "IPTAL")
            {
                t.İlceBilgi = new NumIlceCI().Iptal(pType.İlceBilgi, pType.ServisKontrol);
                // Same cancel handling as the il service: non-empty text sets IslemSonuc true and
                // is copied up.
                if (t.İlceBilgi.SonucAciklama.Length > 0)
                {
                    t.IslemSonuc = true;
                    t.IslemSonucAciklama = t.İlceBilgi.SonucAciklama;
                }
                return t;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                t.İlceBilgi = new NumIlceCI().KayitKonumlan(komut, pType.İlceBilgi.KpsKodu);
                return t;
            }

            // Unknown commands return null.
            return null;
        }

        public NumIlceType UavtIlceListe(NumIlceType paramIslem)
        {
            NumIlceType t = new NumIlceType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            DataTable t1 = new NumIlceCI().UavtAktarimIlceDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlId);
            t.Data.Tables.Add(t1);

            return t;
        }

        public NumIlceType IlceListe(NumIlceType paramIslem)
        {
            NumIlceType t = new NumIlceType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The ordinary ilçe list also forwards aramaTur, which the UAVT list above does not
            // take.
            System.Data.DataTable t1 = new NumIlceCI().IlceDoldur(paramIslem.aramaTur, paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlId);
            t.Data.Tables.Add(t1);

            return t;

        }

        public NumIlceType SabitIlceListe(NumIlceType paramIslem)
        {
            NumIlceType t = new NumIlceType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The general parameter record with Id 1 is read, and its NumIlId replaces the
            // caller's aramaIlId. For example, whatever il id the caller sends is ignored, while
            // aramaTur, aramaKpsKodu and aramaAdi still come from the request.
            NumGenelParametreCL par = new NumGenelParametreCI().OkuId(1);

            System.Data.DataTable t1 = new NumIlceCI().IlceDoldur(paramIslem.aramaTur, paramIslem.aramaKpsKodu, paramIslem.aramaAdi, par.NumIlId);
            t.Data.Tables.Add(t1);

            return t;

        }

        public NumIlceType Il_Ilce_Ulke_Doldur(NumIlceType paramIslem)
        {
            NumIlceType t = new NumIlceType();
            System.Data.DataTable t1;

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The combined il/ilçe/ülke list filters only by KpsKodu and name.
            t1 = new NumIlceCI().ilIlceUlkeDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi);
            t.Data.Tables.Add(t1);

            return t;
        }

        // UAVT aktarım

        public NumIlceType UavtIlListe(NumIlceType paramIslem)
        {
            NumIlceType t = new NumIlceType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // This returns the same table as NumIlSV.UavtIlListe, built by NumIlCI, wrapped in a
            // NumIlceType.
            System.Data.DataTable t1 = new NumIlCI().UavtAktarimIlDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi);
            t.Data.Tables.Add(t1);

            return t;
        }

    }
}
