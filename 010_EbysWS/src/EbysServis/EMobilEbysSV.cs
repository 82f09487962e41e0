/*
 * Looks up a document for a mobile caller and reports every outcome through an error code and
 * description instead of throwing. BelgeDogrulama first checks the institution credentials with
 * EMobilEbysSV's EMobilDestekCI.KurumSorgu, then checks the input fields, then looks the document
 * up with EMobilEbysCI.BelgeDogurulamaList. Each failing step sets HataKodu, fills HataAciklama
 * from EMobilEbysCI.HataAciklama and returns at once.
 */
using Ebys.Lib.CInterface;
using Ebys.Lib.CLib;
using Ebys.Lib.EMobil.Type;
using Ebys.WS.CIslem;
using System;
using BelmeRo.WS.CIslem;

namespace Ebys.WS.EbysServis
{
    /// <summary>
    /// EMobilEbysSV
    /// </summary>
    public class EMobilEbysSV : IEMobilEbysSV
    {

        /// <summary>
        /// BelgeDogrulama
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public EMobilEbysBelgeDogrulamaCType BelgeDogrulama(EMobilEbysBelgeDogrulamaGType pType)
        {
            EMobilEbysBelgeDogrulamaCType paramIslem = new EMobilEbysBelgeDogrulamaCType();
            try
            {
                // The credential result becomes the response's HataCLib, so any code KurumSorgu
                // sets is what the caller sees.
                paramIslem.HataCLib = new EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);

                // Any positive HataKodu, for example 5, ends the call here with the credential
                // error; zero or below lets the checks continue.
                if (paramIslem.HataCLib.HataKodu > 0)
                    return paramIslem;

                // An empty code gives 30112; a null DogrulamaKodu throws on Length and the catch
                // below turns it into 30101.
                if (pType.DogrulamaKodu.Length == 0)
                {
                    paramIslem.HataCLib.HataKodu = 30112;
                    paramIslem.HataCLib.HataAciklama = EMobilEbysCI.HataAciklama(paramIslem.HataCLib.HataKodu);
                    return paramIslem;
                }
                // A null date and a date whose text is empty both give 30113.
                if (pType.BelgeTarihi == null)
                {
                    paramIslem.HataCLib.HataKodu = 30113;
                    paramIslem.HataCLib.HataAciklama = EMobilEbysCI.HataAciklama(paramIslem.HataCLib.HataKodu);
                    return paramIslem;
                }

                if (pType.BelgeTarihi.ToString() == "")
                {
                    paramIslem.HataCLib.HataKodu = 30113;
                    paramIslem.HataCLib.HataAciklama = EMobilEbysCI.HataAciklama(paramIslem.HataCLib.HataKodu);
                    return paramIslem;
                }
                paramIslem.EbysBelgeDogrulamaCLib = new EMobilEbysCI().BelgeDogurulamaList(pType.DogrulamaKodu, pType.BelgeTarihi);


                // An Id of 0 from the lookup is reported as 30111, and the returned object stays
                // attached to the response.
                if (paramIslem.EbysBelgeDogrulamaCLib.Id == 0)
                {
                    paramIslem.HataCLib.HataKodu = 30111;
                    paramIslem.HataCLib.HataAciklama = EMobilEbysCI.HataAciklama(paramIslem.HataCLib.HataKodu);
                    return paramIslem;
                }
            }
            catch (Exception)
            {
                // Any exception inside the try, from the lookups or from null input, is reported
                // as 30101 instead of reaching the caller.
                paramIslem.HataCLib.HataKodu = 30101;
                paramIslem.HataCLib.HataAciklama = EMobilEbysCI.HataAciklama(paramIslem.HataCLib.HataKodu);
                return paramIslem;
            }
            // On success the caller receives the lookup result together with the HataCLib that
            // KurumSorgu set.
            return paramIslem;
        }
    }
}
