/*
 * Returns lookup lists as DataSets: five explanation-text lists for Havale, Zimmet and Kontrol
 * closing or return, plus PersonelListesi. Each method checks ServisKontrol, then calls the
 * EbysListelerCI method of the same name. Each result comes back in a throwaway ListelerType.
 */
using Ebys.Lib.CInterface;
using BelmeRo.WS.CIslem;
using Ebys.WS.CIslem;
using System.Data;

namespace Ebys.WS.EbysServis
{
    public class EbysListeler : IEbysListeler
    {
        public DataSet HavaleKapamaAciklamaListesi(ListelerType paramIslem, long paramKullaniciID)
        {
            ListelerType per = new ListelerType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The list is filtered by the KullaniciID inside paramIslem, so callers must set it
            // there.
            per.gridListe = new EbysListelerCI().HavaleKapamaAciklamaListesi(paramIslem.KullaniciID);
            return per.gridListe;
        }

        public DataSet ZimmetKapamaAciklamaListesi(ListelerType paramIslem, long paramKullaniciID)
        {
            ListelerType per = new ListelerType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Same pattern: the ServisKontrol check first, then the KullaniciID inside paramIslem.
            per.gridListe = new EbysListelerCI().ZimmetKapamaAciklamaListesi(paramIslem.KullaniciID);
            return per.gridListe;
        }

        public DataSet HavaleIadeAciklamaListesi(ListelerType paramIslem, long paramKullaniciID)
        {
            ListelerType per = new ListelerType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            per.gridListe = new EbysListelerCI().HavaleIadeAciklamaListesi(paramIslem.KullaniciID);
            return per.gridListe;
        }

        public DataSet ZimmetIadeAciklamaListesi(ListelerType paramIslem, long paramKullaniciID)
        {
            ListelerType per = new ListelerType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            per.gridListe = new EbysListelerCI().ZimmetIadeAciklamaListesi(paramIslem.KullaniciID);
            return per.gridListe;
        }

        public DataSet KontrolIadeAciklamaListesi(ListelerType paramIslem, long paramKullaniciID)
        {
            ListelerType per = new ListelerType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            per.gridListe = new EbysListelerCI().KontrolIadeAciklamaListesi(paramIslem.KullaniciID);
            return per.gridListe;
        }

        /// <summary>
        /// Takes no filter; the request is used only for the ServisKontrol check.
        /// </summary>
        public DataSet PersonelListesi(ListelerType paramIslem)
        {
            ListelerType per = new ListelerType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            per.gridListe = new EbysListelerCI().PersonelListesi();
            return per.gridListe;
        }

    }
}
