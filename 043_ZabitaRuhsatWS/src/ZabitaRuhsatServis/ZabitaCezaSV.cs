/*
 * Serves penalty records. Islem dispatches a command string to ZabitaCezaCI for reads by id or by
 * the Tur/Yili/Kodu key, save, cancel, navigation and last-code lookup. The other methods return
 * registry records, activity types, penalty articles, earlier penalties of a registry entry and
 * penalty detail lines. Every method except CezaParametreGetir passes ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol before calling a new CI object from this library or from
 * SabitTanitimlar or BireyKurum. Results come back in a new ZabitaCezaType, a DataSet or a
 * DataTable.
 */
namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    using BelmeRo.WS.CIslem;
    using System.Data;
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using ZabitaRuhsat.Lib.CInterface;
    using ZabitaRuhsat.Lib.CLib;
    using ZabitaRuhsat.WS.CIslem;


    public class ZabitaCezaSV : IZabitaCezaSV
    {
        public ZabitaRuhsat.Lib.CInterface.ZabitaCezaType Islem(string komut, ZabitaRuhsat.Lib.CInterface.ZabitaCezaType pType)
        {
            ZabitaRuhsat.Lib.CInterface.ZabitaCezaType typeRetrun = new ZabitaRuhsat.Lib.CInterface.ZabitaCezaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKUID")
            {
                typeRetrun.ZabitaCezaBilgisi = new ZabitaRuhsat.WS.CIslem.ZabitaCezaCI().OkuId(pType.ZabitaCezaBilgisi.Id);
                return typeRetrun;
            }
            if (komut == "OKUKEY")
            {
                typeRetrun.ZabitaCezaBilgisi = new ZabitaRuhsat.WS.CIslem.ZabitaCezaCI().OkuKey(pType.ZabitaCezaBilgisi.Tur, pType.ZabitaCezaBilgisi.Yili, pType.ZabitaCezaBilgisi.Kodu);
                return typeRetrun;
            }
            if (komut == "KAYIT")
            {
                typeRetrun.ZabitaCezaBilgisi = new ZabitaRuhsat.WS.CIslem.ZabitaCezaCI().Kayit(pType.ZabitaCezaBilgisi, pType.ServisKontrol);
                return typeRetrun;
            }
            // Cancel returns the record as ZabitaCezaCI gives it, without copying SonucAciklama
            // into the IslemSonuc fields.
            if (komut == "IPTAL")
            {
                typeRetrun.ZabitaCezaBilgisi = new ZabitaRuhsat.WS.CIslem.ZabitaCezaCI().Iptal(pType.ZabitaCezaBilgisi, pType.ServisKontrol);
                return typeRetrun;
            }
            // The four navigation commands go as text to KayitKonumlan, together with the current
            // Tur, Yili and Kodu.
            if (
                (komut == "KAYITILK")
                || (komut == "KAYITONCEKI")
                || (komut == "KAYITSONRAKI")
                || (komut == "KAYITSON")
                )
            {
                typeRetrun.ZabitaCezaBilgisi = new ZabitaRuhsat.WS.CIslem.ZabitaCezaCI().KayitKonumlan(komut, pType.ZabitaCezaBilgisi.Tur, pType.ZabitaCezaBilgisi.Yili, pType.ZabitaCezaBilgisi.Kodu);
                return typeRetrun;
            }
            if (komut == "SONKOD")
            {
                // Only Kodu is filled, from the last code for the given Tur and Yili.
                typeRetrun.ZabitaCezaBilgisi.Kodu = new ZabitaRuhsat.WS.CIslem.ZabitaCezaCI().OkuSonKod(pType.ZabitaCezaBilgisi.Tur, pType.ZabitaCezaBilgisi.Yili);
                return typeRetrun;
            }
            return null;
        }

        /// <summary>
        /// Reads the BireyKurum registry by code. pType supplies only ServisKontrol.
        /// </summary>
        public BireyKurum.Lib.CInterface.BvkSicilType SicilKeyOku (long kodu, BireyKurum.Lib.CInterface.BvkSicilType pType)
        {

            BireyKurum.Lib.CInterface.BvkSicilType typeRetrun = new BireyKurum.Lib.CInterface.BvkSicilType ();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            typeRetrun.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey (kodu);

            return typeRetrun;
        }

        public System.Data.DataSet FaliyetTurListe(ZabitaRuhsat.Lib.CInterface.ZabitaCezaType paramIslem)
        {
            System.Data.DataSet typeRetrun = new  System.Data.DataSet();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // FaliyetTuruDoldur returns a table that is wrapped in a new DataSet. Tables.Add
            // throws if that table already belongs to another DataSet.
            typeRetrun.Tables.Add(new  SabitTanitimlar.WS.CIslem.SbtFaaliyetTuruCI().FaliyetTuruDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi));
            return typeRetrun;
        }

        public System.Data.DataTable CezaMaddeListe(ZabitaRuhsat.Lib.CInterface.ZabitaCezaType paramIslem)
        {
            System.Data.DataTable dtRetrun = new System.Data.DataTable("");
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The freshly created empty table is replaced by the one CezaMaddeListe returns, and
            // that table goes back unchanged.
            dtRetrun = new SabitTanitimlar.WS.CIslem.SbtCezaMaddesiCI().CezaMaddeListe(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return dtRetrun;
        }

        public System.Data.DataSet SicileAitOncekiCezaListesi(ZabitaRuhsat.Lib.CInterface.ZabitaCezaType paramIslem)
        {
            ZabitaRuhsat.Lib.CInterface.ZabitaCezaType type = new ZabitaRuhsat.Lib.CInterface.ZabitaCezaType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            type.dsListe = new ZabitaRuhsat.WS.CIslem.ZabitaCezaCI().OncekiCezaListesi(paramIslem.paramSicilId);

            return type.dsListe;
        }

        public System.Data.DataSet CezaDetayDoldur(ZabitaRuhsat.Lib.CInterface.ZabitaCezaType pType)
        {
            ZabitaRuhsat.Lib.CInterface.ZabitaCezaType type1 = new ZabitaRuhsat.Lib.CInterface.ZabitaCezaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Detail lines are looked up by aramaKodu here, while ZabitaCezaDetaySV uses
            // paramZabitaCezaId for the same DetayListesi call.
            return new ZabitaRuhsat.WS.CIslem.ZabitaCezaDetayCI().DetayListesi (pType.aramaKodu);
        }

        /// <summary>
        /// Reads the parameters record with Id 1, the same record the licence services read.
        /// </summary>
        public RhSabitlerCL CezaParametreGetir()
        {
            return new RhSabitlerCI().OkuId(1);
        }
    }
}
