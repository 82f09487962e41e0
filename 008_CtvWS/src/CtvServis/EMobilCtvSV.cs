/*
 * Returns CTV account detail for one declaration to a mobile client. Failures come back as
 * HataCLib codes, not as exceptions. Order: reject a non-positive BeyanId, check the institution's
 * licence credentials, then read the detail.
 */
using System;
using Ctv.WS.CIslem;
using Ctv.Lib.CInterface;
using Ctv.Lib.Lib.EMobil.Type;
using BelmeRo.Lib.EMobil.Lib;
using BelmeRo.WS.CIslem;

namespace Ctv.WS.CtvServis {
    public class EMobilCtvSV : IEMobilCtvSV {
        public EMobilCtvHesapDetayCType CtvHesapDetay(EMobilCtvHesapDetayGType pType) {
            var cType = new EMobilCtvHesapDetayCType();
            var cLib = new EMobilKurumCL();
            // Zero or negative Ids get code 10911 without any credential check.
            if (pType.BeyanId <= 0) {
                cType.HataCLib.HataKodu = 10911;
                cType.HataCLib.HataAciklama = EMobilCtvCI.HataAciklama(cType.HataCLib.HataKodu);
                return cType;
            }
            try {
                // HataCLib is replaced by the result of the credential check; a positive HataKodu
                // is returned unchanged.
                cType.HataCLib = new EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (cType.HataCLib.HataKodu > 0) {
                    return cType;
                }
                cType.CtvHesapDetayCLib = new EMobilCtvCI().CtvHesapDetay(pType.BeyanId);
                // A missing record reports the same 10911 as an invalid Id.
                if (!cType.CtvHesapDetayCLib.VarMi) {
                    cType.HataCLib.HataKodu = 10911;
                    cType.HataCLib.HataAciklama = EMobilCtvCI.HataAciklama(cType.HataCLib.HataKodu);
                    return cType;
                }
            }
            catch (Exception) {
                // Any exception in the block, from the credential check or the detail read, is
                // reported as 10901.
                cType.HataCLib.HataKodu = 10901;
                cType.HataCLib.HataAciklama = EMobilCtvCI.HataAciklama(cType.HataCLib.HataKodu);
                return cType;
            }
            return cType;
        }
    }
}
