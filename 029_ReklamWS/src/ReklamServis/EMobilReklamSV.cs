/*
 * Answers four query requests: the Beyan list of a Sicil code, the detail of one Beyan, and the
 * Tahakkuk and Tahsilat lists of a BeyanId/BeyanAltSira pair. Each method follows the same chain.
 * It first rejects non-positive keys with a fixed code and then checks the calling institution
 * through EMobilDestekCI.KurumSorgu. It then fetches through EMobilReklamCI and turns an empty or
 * missing result into its own code. Errors go back inside the response's HataCLib rather than as
 * exceptions, and any exception inside the try block becomes code 11001.
 */
using Reklam.Lib.CInterface;
using Reklam.Lib.EMobil.Type;
using Reklam.WS.CIslem;
using BelmeRo.WS.CIslem;
using System;
using BelmeRo.Lib.EMobil.Lib;
using Reklam.Lib.CLib;
using Numarataj.WS.CIslem;
using Numarataj.Lib.CLib;

namespace Reklam.WS.ReklamServis
{
    /// <summary>
    /// The class has no fields, so nothing carries over between calls. Callers must read
    /// HataCLib.HataKodu, where a positive value means the request stopped at one of the checks.
    /// </summary>
    public class EMobilReklamSV: IEMobilReklamSV
    {
        /// <summary>
        /// The order of steps matters. The SicilKodu check runs before any outside call, the
        /// institution is checked before the Sicil lookup, and the Sicil must exist before its
        /// Beyan list is read. Example: SicilKodu 0 returns 11011 at once, an unknown Sicil returns
        /// 15011, and an existing Sicil with no Beyan records returns 11012.
        /// </summary>
        public EMobilReklamBeyanListCType BeyanList(EMobilReklamBeyanListGType pType)
        {
            EMobilReklamBeyanListCType nRetValCType = new EMobilReklamBeyanListCType();
            EMobilKurumCL nKurumSorguCL = new EMobilKurumCL();

            // Zero and negative codes are rejected before the try block, so they never reach
            // KurumSorgu.
            if (pType.SicilKodu <= 0)
            {
                nRetValCType.HataCLib.HataKodu = 11011;
                nRetValCType.HataCLib.HataAciklama = EMobilReklamCI.HataAciklama(nRetValCType.HataCLib.HataKodu);
                return nRetValCType;
            }

            try
            {
                // The KurumSorgu result replaces the whole HataCLib object, and later error codes
                // are written onto that replaced object. A null KurumSorguCLib throws here and
                // ends as 11001 through the catch.
                nRetValCType.HataCLib = new EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo,
                                                                        pType.KurumSorguCLib.Kodu,
                                                                        pType.KurumSorguCLib.Sifre);
                if (nRetValCType.HataCLib.HataKodu > 0)
                    return nRetValCType;

                // Sicil existence is checked through the BireyKurum service, so the 15011 text
                // comes from that module's HataAciklama, not from EMobilReklamCI.
                nRetValCType.SicilCLib = new BireyKurum.WS.CIslem.EMobilBireyKurumCI().SicilOkuKey(pType.SicilKodu);
                if (nRetValCType.SicilCLib.SicilVarMi == false)
                {
                    nRetValCType.HataCLib.HataKodu = 15011;
                    nRetValCType.HataCLib.HataAciklama = BireyKurum.WS.CIslem.EMobilBireyKurumCI.HataAciklama(nRetValCType.HataCLib.HataKodu);
                    return nRetValCType;
                }

                nRetValCType.BeyanListCLib = new EMobilReklamCI().ReklamBeyanList(pType.SicilKodu);
                // The list is assigned before this test, so a caller that gets 11012 still finds
                // the returned list on BeyanListCLib.
                if (nRetValCType.BeyanListCLib.Count == 0)
                {
                    nRetValCType.HataCLib.HataKodu = 11012;
                    nRetValCType.HataCLib.HataAciklama = EMobilReklamCI.HataAciklama(nRetValCType.HataCLib.HataKodu);
                    return nRetValCType;
                }
            }
            catch (Exception e)
            {
                // Any exception in the lookups is reduced to the generic code 11001, and no
                // exception detail is put into the response.
                nRetValCType.HataCLib.HataKodu = 11001;
                nRetValCType.HataCLib.HataAciklama = EMobilReklamCI.HataAciklama(nRetValCType.HataCLib.HataKodu);
                return nRetValCType;
            }
            // Reaching this line means every check passed, and HataCLib still holds the KurumSorgu
            // result unchanged.
            return nRetValCType;
        }
        /// <summary>
        /// Both keys must be positive. BeyanId 0 gives 11012, and BeyanId 7 with BeyanAltSira 0
        /// gives 11013. Only then are credentials checked and the detail read, and a record with
        /// KayitVarMi false gives 11017.
        /// </summary>
        public EMobilReklamBeyanDetayCType BeyanDetay(EMobilReklamBeyanDetayGType pType)
        {
            EMobilReklamBeyanDetayCType nRetValCType = new EMobilReklamBeyanDetayCType();
            EMobilKurumCL nKurumSorguCL = new EMobilKurumCL();

            if (pType.BeyanId <= 0)
            {
                nRetValCType.HataCLib.HataKodu = 11012;
                nRetValCType.HataCLib.HataAciklama = EMobilReklamCI.HataAciklama(nRetValCType.HataCLib.HataKodu);
                return nRetValCType;
            }
            if (pType.BeyanAltSira <= 0)
            {
                nRetValCType.HataCLib.HataKodu = 11013;
                nRetValCType.HataCLib.HataAciklama = EMobilReklamCI.HataAciklama(nRetValCType.HataCLib.HataKodu);
                return nRetValCType;
            }

            try
            {
                nRetValCType.HataCLib = new EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo,
                                                                        pType.KurumSorguCLib.Kodu,
                                                                        pType.KurumSorguCLib.Sifre);
                if (nRetValCType.HataCLib.HataKodu > 0)
                    return nRetValCType;

                // Both keys go together to EMobilReklamCI.BeyanDetay, and absence is read from
                // KayitVarMi on the returned object.
                nRetValCType.BeyanDetayCLib = new EMobilReklamCI().BeyanDetay(pType.BeyanId,
                                                           pType.BeyanAltSira);

                if (nRetValCType.BeyanDetayCLib.KayitVarMi == false)
                {
                    nRetValCType.HataCLib.HataKodu = 11017;
                    nRetValCType.HataCLib.HataAciklama = EMobilReklamCI.HataAciklama(nRetValCType.HataCLib.HataKodu);
                    return nRetValCType;
                }
            }
            catch (Exception e)
            {
                nRetValCType.HataCLib.HataKodu = 11001;
                nRetValCType.HataCLib.HataAciklama = EMobilReklamCI.HataAciklama(nRetValCType.HataCLib.HataKodu);
                return nRetValCType;
            }
            return nRetValCType;
        }
        /// <summary>
        /// This follows the same chain as BeyanDetay, but its key checks return 11013 for BeyanId
        /// and 11014 for BeyanAltSira. An empty Tahakkuk list returns 11015.
        /// </summary>
        public EMobilReklamTahakkukListCType TahakkukList(EMobilReklamTahakkukListGType pType)
        {
            EMobilReklamTahakkukListCType nRetValCType = new EMobilReklamTahakkukListCType();
            EMobilKurumCL nKurumSorguCL = new EMobilKurumCL();

            if (pType.BeyanId <= 0)
            {
                nRetValCType.HataCLib.HataKodu = 11013;
                nRetValCType.HataCLib.HataAciklama = EMobilReklamCI.HataAciklama(nRetValCType.HataCLib.HataKodu);
                return nRetValCType;
            }
            if (pType.BeyanAltSira <= 0)
            {
                nRetValCType.HataCLib.HataKodu = 11014;
                nRetValCType.HataCLib.HataAciklama = EMobilReklamCI.HataAciklama(nRetValCType.HataCLib.HataKodu);
                return nRetValCType;
            }

            try
            {
                nRetValCType.HataCLib = new EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo,
                                                                        pType.KurumSorguCLib.Kodu,
                                                                        pType.KurumSorguCLib.Sifre);
                if (nRetValCType.HataCLib.HataKodu > 0)
                    return nRetValCType;

                nRetValCType.TahakkukListCLib = new EMobilReklamCI().TahakkukList(pType.BeyanId,
                                                                pType.BeyanAltSira);
                // If TahakkukList returned null, this Count test would throw and the caller would
                // get 11001 instead of 11015.
                if (nRetValCType.TahakkukListCLib.Count == 0)
                {
                    nRetValCType.HataCLib.HataKodu = 11015;
                    nRetValCType.HataCLib.HataAciklama = EMobilReklamCI.HataAciklama(nRetValCType.HataCLib.HataKodu);
                    return nRetValCType;
                }
            }
            catch (Exception e)
            {
                nRetValCType.HataCLib.HataKodu = 11001;
                nRetValCType.HataCLib.HataAciklama = EMobilReklamCI.HataAciklama(nRetValCType.HataCLib.HataKodu);
                return nRetValCType;
            }
            return nRetValCType;
        }
        /// <summary>
        /// The key checks match BeyanDetay: 11012 for BeyanId and 11013 for BeyanAltSira. An empty
        /// Tahsilat list returns 11016.
        /// </summary>
        public EMobilReklamTahsilatListCType TahsilatList(EMobilReklamTahsilatListGType pType)
        {
            EMobilReklamTahsilatListCType nRetValCType = new EMobilReklamTahsilatListCType();
            EMobilKurumCL nKurumSorguCL = new EMobilKurumCL();

            if (pType.BeyanId <= 0)
            {
                nRetValCType.HataCLib.HataKodu = 11012;
                nRetValCType.HataCLib.HataAciklama = EMobilReklamCI.HataAciklama(nRetValCType.HataCLib.HataKodu);
                return nRetValCType;
            }
            if (pType.BeyanAltSira <= 0)
            {
                nRetValCType.HataCLib.HataKodu = 11013;
                nRetValCType.HataCLib.HataAciklama = EMobilReklamCI.HataAciklama(nRetValCType.HataCLib.HataKodu);
                return nRetValCType;
            }

            try
            {
                nRetValCType.HataCLib = new EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo,
                                                                        pType.KurumSorguCLib.Kodu,
                                                                        pType.KurumSorguCLib.Sifre);
                if (nRetValCType.HataCLib.HataKodu > 0)
                    return nRetValCType;

                nRetValCType.TahsilatListCLib = new EMobilReklamCI().TahsilatList(pType.BeyanId,
                                                                pType.BeyanAltSira);
                if (nRetValCType.TahsilatListCLib.Count == 0)
                {
                    nRetValCType.HataCLib.HataKodu = 11016;
                    nRetValCType.HataCLib.HataAciklama = EMobilReklamCI.HataAciklama(nRetValCType.HataCLib.HataKodu);
                    return nRetValCType;
                }
            }
            catch (Exception e)
            {
                // This is the same fallback as in the other methods: 11001, with its text from
                // EMobilReklamCI.HataAciklama.
                nRetValCType.HataCLib.HataKodu = 11001;
                nRetValCType.HataCLib.HataAciklama = EMobilReklamCI.HataAciklama(nRetValCType.HataCLib.HataKodu);
                return nRetValCType;
            }
            return nRetValCType;
        }
    }
}
