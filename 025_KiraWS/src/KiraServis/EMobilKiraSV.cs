/*
 * Answers a mobile client's request for a declaration's rent account detail. It checks the
 * declaration id, authenticates the institution by license number, code and password, and then
 * loads the detail. Every failure is reported through the HataCLib code and description instead of
 * by throwing.
 */
using Kira.Lib.CInterface;
using Kira.WS.CIslem;
using BireyKurum.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using Numarataj.WS.CIslem;
using Kent.Common;
using Kira.Lib.Lib.EMobil.Type;
using BelmeRo.WS.CIslem;
using BelmeRo.Lib.EMobil.Lib;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;

namespace Kira.WS.KiraServis
{
    public class EMobilKiraSV:IEMobilKiraSV
    {
        public EMobilKiraHesapDetayCType KiraHesapDetay(EMobilKiraHesapDetayGType pType)
        {
            EMobilKiraHesapDetayCType kiraHesapDetayC = new EMobilKiraHesapDetayCType();
            EMobilKurumCL kurumC = new EMobilKurumCL();

            // A non-positive BeyanId is rejected before any institution check or database read.
            if (pType.BeyanId <= 0)
            {
                kiraHesapDetayC.HataCLib.HataKodu = (int)HataDonusGenelCS.Beyan_Tanimli_Degil;
                kiraHesapDetayC.HataCLib.HataAciklama = EMobilKiraCI.HataAciklama(kiraHesapDetayC.HataCLib.HataKodu);
                return kiraHesapDetayC;
            }

            try
            {
                // HataCLib is replaced by the login result. A HataKodu above zero stops here, and
                // any later error code is written onto this same object.
                kiraHesapDetayC.HataCLib = new EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (kiraHesapDetayC.HataCLib.HataKodu > 0)
                    return kiraHesapDetayC;

                kiraHesapDetayC.KiraHesapDetayCLib = new EMobilKiraCI().KiraHesapDetay(pType.BeyanId);
                if (!kiraHesapDetayC.KiraHesapDetayCLib.VarMi)
                {
                    kiraHesapDetayC.HataCLib.HataKodu = (int)HataDonusGenelCS.Beyan_Tanimli_Degil;
                    kiraHesapDetayC.HataCLib.HataAciklama = EMobilKiraCI.HataAciklama(kiraHesapDetayC.HataCLib.HataKodu);
                    return kiraHesapDetayC;
                }
            }
            catch 
            {
                kiraHesapDetayC.HataCLib.HataKodu = (int)HataDonusGenelCS.Hesaplama_Hata_Olustu;
                kiraHesapDetayC.HataCLib.HataAciklama =EMobilKiraCI.HataAciklama(kiraHesapDetayC.HataCLib.HataKodu);
                return kiraHesapDetayC;
            }
            
            return kiraHesapDetayC;
        }
    }
}
