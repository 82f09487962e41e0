/*
 * Answers mobile queries for a sicil, sicil search, declaration lists, accrual lists and
 * collection lists. Each method first checks its own input fields and returns an error code,
 * without checking credentials, when they fail. Inside the try block it authenticates the calling
 * institution through EMobilDestekCI.KurumSorgu with license number, code and password, and any
 * positive HataKodu from that call ends the method with that result. Only then does it call the
 * matching EMobilBireyKurumCI method; an empty result maps to a method-specific code and any
 * exception maps to a generic one. Errors are never thrown to the caller: they travel in HataCLib,
 * with the text always taken from EMobilBireyKurumCI.HataAciklama for the code.
 */
using System;
using System.Data.SqlClient;
using BireyKurum.Lib.EMobil.Type;
using BireyKurum.WS.CIslem;
using BelmeRo.WS.CIslem;
using Kent.Common;
using BelmeRo.Lib.EMobil.Lib;
using System.Transactions;
using System.Security.Cryptography;

namespace BireyKurum.WS.BireyKurumServis
{
    public class EMobilBireyKurumSV    :  BireyKurum.Lib.CInterface.IEMobilBireyKurumSV
    {
        /// <summary>
        /// Has no input checks, so the credential check is the first step.
        /// </summary>
        public BireyKurum.Lib.EMobil.Type.EMobilBireyKurumSicilOkuCType SicilOku(BireyKurum.Lib.EMobil.Type.EMobilBireyKurumSicilOkuGType pType)
        {
            BireyKurum.Lib.EMobil.Type.EMobilBireyKurumSicilOkuCType orunType = new EMobilBireyKurumSicilOkuCType();
            EMobilKurumCL kurumCLib = new EMobilKurumCL();

            try
            {
                // HataCLib is replaced by the object KurumSorgu returns, and that same object goes
                // back to the caller on success.
                orunType.HataCLib = new EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);      // *** Kurum Sorgusu ***
                if (orunType.HataCLib.HataKodu > 0) return orunType;

                orunType.SicilCLib = new EMobilBireyKurumCI().SicilOkuKey(pType.SicilKodu);
                // A sicil whose Id is 1 gets the same 15011 answer as a sicil that does not exist.
                if (orunType.SicilCLib.Id == 1)
                {
                    orunType.HataCLib.HataKodu = 15011;
                    orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                    return orunType;
                }
                if (!orunType.SicilCLib.SicilVarMi)
                {
                    orunType.HataCLib.HataKodu = 15011;
                    orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                    return orunType;
                }
            }
            catch (Exception)
            {
                orunType.HataCLib.HataKodu = 15001;       // Kritik Hata, Lütfen yöneticiyle görüşünüz.
                orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                return orunType;
            }
            return orunType;
        }

        /// <summary>
        /// Tipi picks the rule applied to the input: 1 needs a TC kimlik number, 2 needs name,
        /// surname and father's name, 3 needs a tax number and 4 needs a title. Any other Tipi
        /// skips these checks and goes straight to authentication.
        /// </summary>
        public BireyKurum.Lib.EMobil.Type.EMobilBireyKurumSicilAramaCType SicilArama(BireyKurum.Lib.EMobil.Type.EMobilBireyKurumSicilAramaGType pType)
        {
            BireyKurum.Lib.EMobil.Type.EMobilBireyKurumSicilAramaCType orunType = new EMobilBireyKurumSicilAramaCType();
            EMobilKurumCL kurumCLib = new EMobilKurumCL();

            // **** Sorgulamalar
            if (pType.Tipi == 1)
            {
                // A TcKimlikNo of 0 is treated as missing and returns 10511.
                if (pType.TcKimlikNo == 0)
                {
                    orunType.HataCLib.HataKodu = 10511;
                    orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                    return orunType;
                }
            }

            if (pType.Tipi == 2)
            {
                // Adi, Soyadi and Babaadi must each be at least 2 characters long. They are
                // checked in that order, so Adi "A" returns 10519 even if Soyadi is also empty.
                if (ObjeDonustur.KentString(pType.Adi).Length < 2)
                {
                    orunType.HataCLib.HataKodu = 10519;
                    orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                    return orunType;
                }
                if (ObjeDonustur.KentString(pType.Soyadi).Length < 2)
                {
                    orunType.HataCLib.HataKodu = 10520;
                    orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                    return orunType;
                }
                if (ObjeDonustur.KentString(pType.Babaadi).Length < 2)
                {
                    orunType.HataCLib.HataKodu = 10521;
                    orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                    return orunType;
                }
            }

            if (pType.Tipi == 3)
            {
                // VergiNo is compared in string form, so a value of 0 becomes "0" and returns
                // 10522.
                if (String.IsNullOrEmpty(Convert.ToString(pType.VergiNo)) || Convert.ToString(pType.VergiNo) == "0")
                {
                    orunType.HataCLib.HataKodu = 10522;
                    orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                    return orunType;
                }
            }

            if (pType.Tipi == 4)
            {
                // Unvan must be at least 3 characters long; "AB" returns 10523.
                if (ObjeDonustur.KentString(pType.Unvan).Length < 3)
                {
                    orunType.HataCLib.HataKodu = 10523;
                    orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                    return orunType;
                }
            }

            // ****

            try
            {

                orunType.HataCLib = new EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);      // *** Kurum Sorgusu ***
                if (orunType.HataCLib.HataKodu > 0) return orunType;

                // Every criterion is passed on whatever the Tipi, and the callee decides which
                // ones to use.
                orunType.SicilListCLib = new EMobilBireyKurumCI().SicilArama(pType.Tipi, pType.TcKimlikNo, pType.VergiNo, pType.Adi, pType.Soyadi, pType.Babaadi, pType.Unvan);
                if (orunType.SicilListCLib.Count == 0)
                {
                    orunType.HataCLib.HataKodu = 10512;
                    orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                    return orunType;
                }
            }
            catch (Exception)
            {
                // This method reports exceptions as 10501, while SicilOku, TahakkukList and
                // TahsilatList use 15001.
                orunType.HataCLib.HataKodu = 10501;       // Kritik Hata, Lütfen yöneticiyle görüşünüz.
                orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                return orunType;
            }
            return orunType;
        }

        /// <summary>
        /// Both BolumTipi and SicilKodu must be positive, and BolumTipi is checked first. A zero
        /// BolumTipi returns 10513 even when SicilKodu is also missing.
        /// </summary>
        public BireyKurum.Lib.EMobil.Type.EMobilBireyKurumBeyanListCType BeyanList(BireyKurum.Lib.EMobil.Type.EMobilBireyKurumBeyanListGType pType)
        {
            BireyKurum.Lib.EMobil.Type.EMobilBireyKurumBeyanListCType orunType = new EMobilBireyKurumBeyanListCType();
            EMobilKurumCL kurumCLib = new EMobilKurumCL();

            // **** Sorgulamalar
            if (!(pType.BolumTipi > 0))
            {
                orunType.HataCLib.HataKodu = 10513;
                orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                return orunType;
            }

            if (!(pType.SicilKodu > 0))
            {
                orunType.HataCLib.HataKodu = 10511;
                orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                return orunType;
            }
            // ****

            try
            {

                orunType.HataCLib = new EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);      // *** Kurum Sorgusu ***
                if (orunType.HataCLib.HataKodu > 0) return orunType;

                // The sicil's existence is confirmed before listing, so an unknown sicil returns
                // 15011 instead of the empty-list code 10515.
                orunType.SicilCLib = new EMobilBireyKurumCI().SicilOkuKey(pType.SicilKodu);
                if (!orunType.SicilCLib.SicilVarMi)
                {
                    orunType.HataCLib.HataKodu = 15011;
                    orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                    return orunType;
                }

                orunType.BeyanListCLib = new EMobilBireyKurumCI().BeyanList(pType.BolumTipi, pType.SicilKodu);
                if (orunType.BeyanListCLib.Count == 0)
                {
                    orunType.HataCLib.HataKodu = 10515;
                    orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                    return orunType;
                }
            }
            catch (Exception)
            {
                orunType.HataCLib.HataKodu = 10501;       // Kritik Hata, Lütfen yöneticiyle görüşünüz.
                orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                return orunType;
            }
            return orunType;
        }

        /// <summary>
        /// Rejects the request with 10514 only when both keys are missing. For example, SicilKodu 0
        /// with BeyanId 5 passes. Both values are passed on unchanged.
        /// </summary>
        public BireyKurum.Lib.EMobil.Type.EMobilBireyKurumTahakkukListCType TahakkukList(BireyKurum.Lib.EMobil.Type.EMobilBireyKurumTahakkukListGType pType)
        {
            BireyKurum.Lib.EMobil.Type.EMobilBireyKurumTahakkukListCType orunType = new EMobilBireyKurumTahakkukListCType();
            EMobilKurumCL kurumCLib = new EMobilKurumCL();

            // **** Sorgulamalar
            if ((pType.SicilKodu <= 0) && !(pType.BeyanId > 0))
            {
                orunType.HataCLib.HataKodu = 10514;
                orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                return orunType;
            }
            // ****

            try
            {

                orunType.HataCLib = new EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);      // *** Kurum Sorgusu ***
                if (orunType.HataCLib.HataKodu > 0) return orunType;

                // Unlike BeyanList, this method does not look up the sicil first, so an unknown
                // sicil shows up only as an empty list (10516).
                orunType.TahakkukListCLib = new EMobilBireyKurumCI().TahakkukList(pType.SicilKodu, pType.BeyanId);
                if (orunType.TahakkukListCLib.Count == 0)
                {
                    orunType.HataCLib.HataKodu = 10516;
                    orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                    return orunType;
                }
            }
            catch (Exception)
            {
                orunType.HataCLib.HataKodu = 15001;       // Kritik Hata, Lütfen yöneticiyle görüşünüz.
                orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                return orunType;
            }
            return orunType;
        }

        /// <summary>
        /// Uses the same key rule as TahakkukList: 10514 when neither SicilKodu nor BeyanId is
        /// given, 10517 for an empty list and 15001 for exceptions.
        /// </summary>
        public BireyKurum.Lib.EMobil.Type.EMobilBireyKurumTahsilatListCType TahsilatList(BireyKurum.Lib.EMobil.Type.EMobilBireyKurumTahsilatListGType pType)
        {
            BireyKurum.Lib.EMobil.Type.EMobilBireyKurumTahsilatListCType orunType = new EMobilBireyKurumTahsilatListCType();
            EMobilKurumCL kurumCLib = new EMobilKurumCL();

            // **** Sorgulamalar
            if ((pType.SicilKodu <= 0) && !(pType.BeyanId > 0))
            {
                orunType.HataCLib.HataKodu = 10514;
                orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                return orunType;
            }
            // ****

            try
            {

                orunType.HataCLib = new EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);      // *** Kurum Sorgusu ***
                if (orunType.HataCLib.HataKodu > 0) return orunType;

                orunType.TahsilatListCLib = new EMobilBireyKurumCI().TahsilatList(pType.SicilKodu, pType.BeyanId);
                if (orunType.TahsilatListCLib.Count == 0)
                {
                    orunType.HataCLib.HataKodu = 10517;
                    orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                    return orunType;
                }
            }
            catch (Exception)
            {
                orunType.HataCLib.HataKodu = 15001;       // Kritik Hata, Lütfen yöneticiyle görüşünüz.
                orunType.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(orunType.HataCLib.HataKodu);
                return orunType;
            }
            return orunType;
        }

    }
}
