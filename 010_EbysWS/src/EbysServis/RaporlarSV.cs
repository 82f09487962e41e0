/*
 * Gathers report and lookup queries behind one service. Every method first hands the request's
 * check data, either ServisKontrol or a criteria object's Istek, to
 * ServisIstekIslemCI.IstekKontrol. Most methods pass their criteria object straight to a static
 * RaporlarCI method and return its DataSet. The rest call instance methods of the Ebys CI classes
 * and wrap the single result in a new Type object. The file's alias makes EbysBirimYetkiType refer
 * to the Ebys.Lib.CInterface type.
 */
using Ebys.Lib.CInterface;
using Ebys.Lib.CLib;
using Ebys.WS.CIslem;
using Ebys.WS.CRapor;
using System.Data;
using BelmeRo.WS.CIslem;
using EbysBirimYetkiType = Ebys.Lib.CInterface.EbysBirimYetkiType;

namespace Ebys.WS.EbysServis
{
    /// <summary>
    /// RaporlarSV
    /// </summary>
    public class RaporlarSV : IRaporlarSV
    {
        /// <summary>
        /// İşlem
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public EbysBirimYetkiType YetkiOku(EbysBirimYetkiType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // A fresh object is returned, so none of the caller's other fields, ServisKontrol
            // included, come back with the result.
            EbysBirimYetkiType rIslem = new EbysBirimYetkiType();
            // The record id is taken from aramaKodu here, not from EbysBirimYetkiBilgisi.Id as in
            // EbysBirimYetki.Islem.
            rIslem.EbysBirimYetkiBilgisi = new EbysBirimYetkiCI().OkuId(paramIslem.aramaKodu);
            return rIslem;
        }

        public DataSet BelgeTurRaporIcinDoldur(EbysBelgeTurType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            EbysBelgeTurType rIslem = new EbysBelgeTurType();
            // Search type, code and name reach RaporIcinBelgeTurDoldur unchanged.
            rIslem.gridListe = new EbysBelgeTurCI().RaporIcinBelgeTurDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return rIslem.gridListe;
        }

        public DataSet KullaniciListe(Lib.CInterface.EbysBelgeDilType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            EbysBelgeTurType rIslem = new EbysBelgeTurType();
            // The user list takes an EbysBelgeDilType request but is filled by
            // EbysEvrakCI.KullaniciDoldur, and the DataSet is returned as is.
            DataSet ds = new EbysEvrakCI().KullaniciDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return ds;
        }

        /// <summary>
        /// OkuId
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public EbysVekaletType VekaletOkuID(EbysVekaletType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            EbysVekaletType rIslem = new EbysVekaletType();
            // Only the incoming record's Id is used, and the returned wrapper holds just the
            // record read.
            rIslem.EbysVekaletBilgisi = new EbysVekaletCI().OkuId(paramIslem.EbysVekaletBilgisi.Id);
            return rIslem;
        }

        public EbysBirimType BirimOkuID(EbysBirimType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            EbysBirimType rIslem = new EbysBirimType();
            // Follows the same pattern as VekaletOkuID: the Id is read from EbysBirimBilgisi and
            // the result is wrapped in a new object.
            rIslem.EbysBirimBilgisi = new EbysBirimCI().OkuId(paramIslem.EbysBirimBilgisi.Id);

            return rIslem;
        }

        /// <summary>
        /// EvrakBilgisi
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet EvrakBilgi(EbysSorguKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            // This method and each report method down to EimzaArsiv run no logic of their own; the
            // criteria pass unchanged to the static RaporlarCI method each one names.
            return RaporlarCI.EvrakDetayBilgisi(kriter);
        }

        /// <summary>
        /// EvrakMenu
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet MenuDoldur(EbysSorguKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return RaporlarCI.MenuListesi(kriter);
        }

        /// <summary>
        /// EvrakMenuBilgi
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet MenuBigiDoldur(EbysSorguKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return RaporlarCI.MenuBilgiGetir(kriter);
        }

        /// <summary>
        /// HavaleListe
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet HavaleListesi(EbysSorguKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            // HavaleListesi and ZimmetHavaleListesi take the same EbysSorguKriteri shape, so one
            // criteria object can serve either.
            return RaporlarCI.HavaleListesi(kriter);
        }

        /// <summary>
        /// ZimmetHavaleListe
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet ZimmetHavaleListesi(EbysSorguKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return RaporlarCI.ZimmetHavaleListesi(kriter);
        }

        /// <summary>
        /// Raporlar
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet RaporAl(EbysSorguKriteri kriter, int paramRaporGetirmeTur)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            // paramRaporGetirmeTur goes to RaporlarCI.Raporlar unchanged, and the values it
            // accepts are decided there.
            return RaporlarCI.Raporlar(kriter, paramRaporGetirmeTur);
        }

        /// <summary>
        /// KlasorTasnifRapor
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet KlasorTasfiye(EbysSorguKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            // The service name differs from the CI method it calls, KlasorTasnifRapor, so search
            // by both when tracing this report.
            return RaporlarCI.KlasorTasnifRapor(kriter);
        }

        /// <summary>
        /// PersonelDefter
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet PersonelDefterRapor(EbysSorguKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            // Service and CI names differ here too: PersonelDefterRapor calls
            // PersoneleHavaleIleGelenDefterRapor.
            return RaporlarCI.PersoneleHavaleIleGelenDefterRapor(kriter);
        }
        /// <summary>
        /// Kullanıcı Raporu
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet PersonelRapor(EbysPersonelKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            // The personnel reports from here to PersonelBelgeErisimYetkiRapor take an
            // EbysPersonelKriteri rather than an EbysSorguKriteri, and are checked the same way
            // through its Istek.
            return RaporlarCI.PersonelRapor(kriter);

        }

        /// <summary>
        /// PersonelBirimYetki
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet PersonelBirimYetkiRapor(EbysPersonelKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return RaporlarCI.PersonelBirimYetkiRapor(kriter);

        }

        /// <summary>
        /// PersonelGrupYetki
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet PersonelGrupYetkiRapor(EbysPersonelKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return RaporlarCI.PersonelGrupYetkiRapor(kriter);

        }
        /// <summary>
        /// PersonelRolYetkiRapor
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet PersonelRolYetkiRapor(EbysPersonelKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return RaporlarCI.PersonelRolYetkiRapor(kriter);

        }

        /// <summary>
        /// PersonelBelgeErisimYetki
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet PersonelBelgeErisimYetkiRapor(EbysPersonelKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return RaporlarCI.PersonelBelgeErisimYetkiRapor(kriter);

        }
        /// <summary>
        /// Dosya Tasnif Plan
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet DosyaTasnifPlanıRapor(EbysDosyaTasnifPlaniKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            // The file-plan report uses its own criteria type, EbysDosyaTasnifPlaniKriteri.
            return RaporlarCI.DosyaTasnifPlanıRapor(kriter);

        }
        /// <summary>
        /// KullaniciGiris
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet SistemeGirisLogRapor(LogSorguKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            // The three log reports share LogSorguKriteri, so one criteria object can be passed to
            // the entry, system and detail log queries.
            return RaporlarCI.SistemeGirisLogRapor(kriter);

        }
        /// <summary>
        /// SistemLog
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet SistemLogRapor(LogSorguKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return RaporlarCI.SistemLogRapor(kriter);

        }
        /// <summary>
        /// SistemLogDetay
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet SistemLogDetayRapor(LogSorguKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return RaporlarCI.SistemLogDetayRapor(kriter);

        }
        /// <summary>
        /// GenelAnalizRapor
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet GenelAnalizRapor(EbysSorguKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            // The two analysis reports take EbysSorguKriteri, like the document reports above.
            return RaporlarCI.GenelAnalizRapor(kriter);

        }
        /// <summary>
        /// GenelAnalizListeRapor
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet GenelAnalizListeRapor(EbysSorguKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return RaporlarCI.GenelAnalizListeRapor(kriter);

        }
        /// <summary>
        /// EimzaRapor
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet EimzaArsiv(EbysSorguKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            // EimzaArsiv returns RaporlarCI.EimzaArsivRapor under a shorter service name.
            return RaporlarCI.EimzaArsivRapor(kriter);

        }
        /// <summary>
        /// VekaletKayit 
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public EbysVekaletType VekaletKayit(EbysVekaletType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            EbysVekaletType rIslem = new EbysVekaletType();
            // Saving passes ServisKontrol to Kayit and returns only the saved record in a new
            // wrapper. Unlike the Islem methods of the other services, no SonucAciklama is copied
            // into result flags.
            rIslem.EbysVekaletBilgisi = new EbysVekaletCI().Kayit(paramIslem.EbysVekaletBilgisi, paramIslem.ServisKontrol);

            return rIslem;
        }

        /// <summary>
        /// ArsivImzaKontrol
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public int ArsivImzaKontrolYaz(ArsivDosyalarType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            ArsivDosyalarType rIslem = new ArsivDosyalarType();
            // The integer from ImzaArsivKontrolYaz is returned unchanged, and only aramaBelgeId
            // from the request is used.
            int ret = new ArsivDosyalarCI().ImzaArsivKontrolYaz(paramIslem.aramaBelgeId);
            return ret;
        }
    }
}
