/*
 * Handles il records over INumIlSV. Islem routes a command string to NumIlCI for a read by Id or
 * KpsKodu, a save, a KPS save, a cancel or navigation. Two list methods return either the
 * UAVT-transfer table or the ordinary il table. Each call runs ServisIstekIslemCI.IstekKontrol
 * first and fills only a newly built NumIlType.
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
    public class NumIlSV : INumIlSV
    {
        public NumIlType Islem(string komut, NumIlType pType)
        {
            // The stamp goes on the request's İlBilgi, so that member must be non-null for every
            // command. Only KAYIT, KPSKAYIT and IPTAL pass that record on.
            string ks = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.İlBilgi.LogIslemNo = ks;
            NumIlType t = new NumIlType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                t.İlBilgi = new NumIlCI().OkuId(pType.İlBilgi.Id);
                return t;
            }
            else if (komut == "OKUKEY")
            {
                t.İlBilgi = new NumIlCI().OkuKey(pType.İlBilgi.KpsKodu);
                return t;
            }
            else if (komut == "KAYIT")
            {
                t.İlBilgi = new NumIlCI().Kayit(pType.İlBilgi, pType.ServisKontrol);
                return t;
            }
            else if (komut == "KPSKAYIT")
            {
                t.İlBilgi = new NumIlCI().KpsKayit(pType.İlBilgi, pType.ServisKontrol);
                return t;
            }
            else if (komut == "IPTAL")
            {
                t.İlBilgi = new NumIlCI().Iptal(pType.İlBilgi, pType.ServisKontrol);
                // A non-empty cancel message sets IslemSonuc true and copies the text up. An empty
                // one leaves both fields as constructed.
                if (t.İlBilgi.SonucAciklama.Length > 0)
                {
                    t.IslemSonuc = true;
                    t.IslemSonucAciklama = t.İlBilgi.SonucAciklama;
                }
                return t;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                t.İlBilgi = new NumIlCI().KayitKonumlan(komut, pType.İlBilgi.KpsKodu);
                return t;
            }

            // Unrecognised commands return null; there is no SONKOD command here.
            return null;
        }

        public NumIlType UavtIlListe(NumIlType paramIslem)
        {
            NumIlType t = new NumIlType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // UavtIlListe and IlListe take the same two filters and differ only in which NumIlCI
            // method fills the table.
            System.Data.DataTable t1 = new NumIlCI().UavtAktarimIlDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi);
            t.Data.Tables.Add(t1);

            return t;
        }

        public NumIlType IlListe(NumIlType paramIslem)
        {
            NumIlType t = new NumIlType();

            // keyfi istek kontrolü
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            System.Data.DataTable t1 = new NumIlCI().IlDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi);
            t.Data.Tables.Add(t1);

            return t;
        }

    }

}
