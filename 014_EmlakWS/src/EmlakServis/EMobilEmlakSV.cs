/*
 * Answers a mobile request for the account detail list of one declaration. It checks the id first,
 * then the institution's licence number, code and password, and reports each failure through
 * HataCLib instead of throwing.
 */
using BelmeRo.Lib.EMobil.Lib;
using BelmeRo.WS.CIslem;
using BireyKurum.WS.CIslem;
using Emlak.Lib.CInterface;
using Emlak.Lib.EMobil.Type;
using Emlak.WS.CIslem;
using System;

namespace Emlak.WS.EmlakServis
{
    public class EMobilEmlakSV : IEMobilEmlakSV
    {
        public EMobilEmlakHesapDetayListCType EmlakHesapDetayList(EMobilEmlakHesapDetayListGType pType)
        {
            var islemSonuc = new EMobilEmlakHesapDetayListCType();
            var kurumCL = new EMobilKurumCL();
            // A BeyanId of zero or below returns 10711 before any institution check is made.
            if (pType.BeyanId <= 0)
            {
                islemSonuc.HataCLib.HataKodu = 10711;
                islemSonuc.HataCLib.HataAciklama = EMobilEmlakCI.HataAciklama(islemSonuc.HataCLib.HataKodu);
                return islemSonuc;
            }
            // KurumSorgu's result replaces HataCLib, and a HataKodu above zero ends the request
            // there.
            try { islemSonuc.HataCLib = new EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (islemSonuc.HataCLib.HataKodu > 0) return islemSonuc;
                islemSonuc.EmlakHesapDetayListCLib = new EMobilEmlakCI().EmlakHesapDetayList(pType.BeyanId);
                // An empty list also returns 10711.
                if (islemSonuc.EmlakHesapDetayListCLib.Count == 0)
                {
                    islemSonuc.HataCLib.HataKodu = 10711;
                    islemSonuc.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(islemSonuc.HataCLib.HataKodu);
                    return islemSonuc;
                }
            }
            catch (Exception)
            {
                // Any exception from the institution check or the lookup becomes 10701.
                islemSonuc.HataCLib.HataKodu = 10701;
                islemSonuc.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(islemSonuc.HataCLib.HataKodu);
                return islemSonuc;
            }
            return islemSonuc;
        }
    }
}
