/*
 * Exposes the IKpsServisSV operations as a thin delegating layer: each public method hands its
 * criteria, or its plain arguments, together with the ServisIstek pKontrol to a static member
 * reached through KpsIslemleriCI, and returns that member's result unchanged. No method here
 * changes inputs, catches exceptions or keeps per-call state, so validation, paging and error
 * reporting all come from KpsIslemleriCI. The only shared state is ts1, a ten-minute TimeSpan used
 * as the timeout of the TransactionScope that wraps four of the lookups.
 * YakinlikListesiAraTCNoServis is the one method that also passes pKontrol to
 * ServisIstekIslemCI.IstekKontrol before delegating.
 */
using ElbeDor.Lib.AdresDegisimSorgulaYetkiliIdareServis;
using ElbeDor.Lib.AdresDogrulamaServis;
using ElbeDor.Lib.AdresteOturanDegisenServis;
using ElbeDor.Lib.AileListesiAraTCNoServis;
using ElbeDor.Lib.AkrediteDisTemsilcilikOkuServis;
using ElbeDor.Lib.AksAcikAdresServis;
using ElbeDor.Lib.AksIlceyeBagliBeldeServis;
using ElbeDor.Lib.AksIlceyeBagliBucakVeKoyServis;
using ElbeDor.Lib.AksIlceyeBagliKoyServis;
using ElbeDor.Lib.AksIlceyeBagliTumMahalleVeSokakServis;
using ElbeDor.Lib.AksKoyKurumuSorgulaServis;
using ElbeDor.Lib.AksOkuBagimsizBolumAdresNoServis;
using ElbeDor.Lib.AksOkuBagimsizBolumBinaNoServis;
using ElbeDor.Lib.AksOkuBagimsizServis;
using ElbeDor.Lib.AksOkuBelediyeServis;
using ElbeDor.Lib.AksOkuBinaNodanBinaGetirServis;
using ElbeDor.Lib.AksOkuBinaServis;
using ElbeDor.Lib.AksOkuBucakServis;
using ElbeDor.Lib.AksOkuCevreSehircilikServis;
using ElbeDor.Lib.AksOkuCsbmServis;
using ElbeDor.Lib.AksOkuDegisenlerFiltreliServis;
using ElbeDor.Lib.AksOkuDegisenlerServis;
using ElbeDor.Lib.AksOkuEsBinaServis;
using ElbeDor.Lib.AksOkuIlceServis;
using ElbeDor.Lib.AksOkuIlOzelIdaresiServis;
using ElbeDor.Lib.AksOkuIlServis;
using ElbeDor.Lib.AksOkuKoyServis;
using ElbeDor.Lib.AksOkuKurumServis;
using ElbeDor.Lib.AksOkuMahalleServis;
using ElbeDor.Lib.AksOkuOsbServis;
using ElbeDor.Lib.AksOkuSerbestBolgeServis;
using ElbeDor.Lib.AksOkuTumBinayaBagliBgmszServis;
using ElbeDor.Lib.AksOkuTumBucagaBagliBeldeServis;
using ElbeDor.Lib.AksOkuTumBucagaBagliKoyServis;
using ElbeDor.Lib.AksOkuTumBucBaglBeldeOlmKoyServis;
using ElbeDor.Lib.AksOkuTumCsbmyeBagliBinaServis;
using ElbeDor.Lib.AksOkuTumIlceyeBagliBucakServis;
using ElbeDor.Lib.AksOkuTumIlceyeBagliMahalleServis;
using ElbeDor.Lib.AksOkuTumIleBagliIlceServis;
using ElbeDor.Lib.AksOkuTumIlServis;
using ElbeDor.Lib.AksOkuTumKoyeBagliMahalleServis;
using ElbeDor.Lib.AksOkuTumKurumServis;
using ElbeDor.Lib.AksOkuTumMahalleyeBagliCsbmServis;
using ElbeDor.Lib.AksOkuYetkiliDegisenlerServis;
using ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis;
using ElbeDor.Lib.BosanmaIstatistikSorgulaServis;
using ElbeDor.Lib.CInterface;
using ElbeDor.Lib.CuzdanAlimSorgulaServis;
using ElbeDor.Lib.CuzdanSatisYeriSorgulaServis;
using ElbeDor.Lib.CuzdanSorgulaSeriNoServis;
using ElbeDor.Lib.DisTemsilcilikOkuServis;
using ElbeDor.Lib.DogumIstatistikSorgulaServis;
using ElbeDor.Lib.EvlenmeBeyannameSorgulaServis;
using ElbeDor.Lib.EvlenmeBildirimFormuSorgulaServis;
using ElbeDor.Lib.EvlenmeIstatistikSorgulaServis;
using ElbeDor.Lib.EvlenmeKayitYerSorgulaServis;
using ElbeDor.Lib.HayatiIstBosanmaListeleServis;
using ElbeDor.Lib.HayatiIstDogumListeleServis;
using ElbeDor.Lib.HayatiIstEvlenmeListeleServis;
using ElbeDor.Lib.HayatiIstOlumListeleServis;
using ElbeDor.Lib.HukukenGecersizCzdnListeleServis;
using ElbeDor.Lib.HukukenGecersizCzdnSorgulaSeriNoServis;
using ElbeDor.Lib.HukukenGecersizCzdnSorgulaTCNoServis;
using ElbeDor.Lib.IlceNufusMudurluguAdres;
using ElbeDor.Lib.KimlikNoSorgulaAdresServis;
using ElbeDor.Lib.KisiDurumDegisimServis;
using ElbeDor.Lib.KisiListeleServis;
using ElbeDor.Lib.KisiSorgulaKayitYeriServis;
using ElbeDor.Lib.KisiSorgulaKisiBilgiServis;
using ElbeDor.Lib.MaviKartCuzdanSorgulaSeriNoServis;
using ElbeDor.Lib.MaviKartSorgulaKisiBilgiServis;
using ElbeDor.Lib.NkoMaviKartSorgulaServis;
using ElbeDor.Lib.NkoSorgulaKayitYeriServis;
using ElbeDor.Lib.NkoSorgulaTCKimlikNoServis;
using ElbeDor.Lib.OlayDetayBosanmaIptaliSorgulamaServis;
using ElbeDor.Lib.OlayDetayDogumSorgulamaServis;
using ElbeDor.Lib.OlayDetayEvlatSorgulamaServis;
using ElbeDor.Lib.OlayDetayEvlenmeSorgulamaServis;
using ElbeDor.Lib.OlayDetayEvlilikBitimSorgulamaServis;
using ElbeDor.Lib.OlayDetayGaipSorgulamaServis;
using ElbeDor.Lib.OlayDetayKayitDuzeltmeSorgulamaServis;
using ElbeDor.Lib.OlayDetayKayitSilmeSorgulamaServis;
using ElbeDor.Lib.OlayDetayOlumSorgulamaServis;
using ElbeDor.Lib.OlayDetaySoybagSorgulamaServis;
using ElbeDor.Lib.OlayDetayTanimaSorgulamaServis;
using ElbeDor.Lib.OlayDetayVasiyetSorgulamaServis;
using ElbeDor.Lib.OlayDetayVatandasSorgulamaServis;
using ElbeDor.Lib.OlayDetayVelayetSorgulamaServis;
using ElbeDor.Lib.OlayListeleServis;
using ElbeDor.Lib.OlumIstatistikSorgulaServis;
using ElbeDor.Lib.PrmCiltAdindanCiltKoduServis;
using ElbeDor.Lib.PrmCiltKodundanCiltAdiServis;
using ElbeDor.Lib.PrmCiltSorgulaServis;
using ElbeDor.Lib.Servis082;
using ElbeDor.Lib.Servis085;
using ElbeDor.Lib.Servis123;
using ElbeDor.Lib.Servis125;
using ElbeDor.Lib.Servis138;
using ElbeDor.Lib.Servis140;
using ElbeDor.Lib.Servis155_1;
using ElbeDor.Lib.Servis155_2;
using ElbeDor.Lib.Servis155_3;
using ElbeDor.Lib.Servis155_4;
using ElbeDor.Lib.Servis155_5;
using ElbeDor.Lib.Servis158;
using ElbeDor.Lib.Servis170;
using ElbeDor.Lib.Servis172;
using ElbeDor.Lib.Servis173;
using ElbeDor.Lib.Servis177;
using ElbeDor.Lib.Servis178;
using ElbeDor.Lib.Servis180;
using ElbeDor.Lib.Servis196;
using ElbeDor.Lib.Servis197;
using ElbeDor.Lib.Servis200;
using ElbeDor.Lib.SistemAyaktaServis;
using ElbeDor.Lib.TCKKveCuzdanSorgulaTCKimlikNoServis;
using ElbeDor.Lib.VatandasOlayTarihServis;
using ElbeDor.Lib.YabanciStatuDegisenServis;
using ElbeDor.Lib.YakinlikListesiAraTCNoServis;
using ElbeDor.Lib.YbKisiSorgulaKisiBilgiServis;
using ElbeDor.Lib.YbKisiSorgulaYbKimlikNoServis;
using ElbeDor.WS.CIslem;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.CIslem;
using System;
using System.Collections.Generic;
using System.Transactions;

namespace ElbeDor.WS.ElbeDorServis
{
    #region CLASS<<KpsServisSV>>
    /// <summary>
    /// Implements IKpsServisSV, so every public signature below must match that interface exactly;
    /// changing a parameter type, the parameter order or a return type breaks the build. The class
    /// declares no constructor, so the compiler supplies a parameterless one. Its only instance
    /// state is ts1. Because no method writes a field, concurrent calls on one instance share
    /// nothing except that TimeSpan, and it is never reassigned after initialization.
    /// </summary>
    public class KpsServisSV : IKpsServisSV
    {
        /// <summary>
        /// Timeout passed to each TransactionScope created below. The TimeSpan(hours, minutes,
        /// seconds) constructor with 0, 10, 0 gives 10 minutes, which is 600 seconds. Although it
        /// is an instance field, nothing assigns it again, so all four scoped lookups use the same
        /// limit. Changing it affects only those four methods. The other methods open no scope here
        /// and are not bound by it.
        /// </summary>
        TimeSpan ts1 = new TimeSpan(00,10,00);

        #region METHOD<<CuzdanSorgulaSeriNoServis>>
        /// <summary>
        /// Takes a List of CuzdanSorgulaSeriNoSorguKriteri rather than one object, so a caller can
        /// send several entries in one request. The list and pKontrol reach KpsIslemleriCI as they
        /// are. Neither a null list nor an empty one is checked here, so what either yields depends
        /// entirely on the delegated member.
        /// </summary>
        public CuzdanBilgisiSonucu CuzdanSorgulaSeriNoServis(System.Collections.Generic.List<CuzdanSorgulaSeriNoSorguKriteri> list, ServisIstek pKontrol)
        {
            // No try/catch surrounds the call, so any exception from KpsIslemleriCI reaches the
            // service caller unchanged. The same is true of every method in the class, because
            // none of them catches anything.
            return KpsIslemleriCI.CuzdanSorgulaSeriNoServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuTumIlServis>>
        /// <summary>
        /// The return type is written as ElbeDor.Lib.AksOkuTumIlServis.IlSonucu because
        /// AksOkuIlServis, which is also imported, supplies an IlSonucu as well, as the
        /// AksOkuIlServis method shows. The bare name would be ambiguous and would not compile.
        /// </summary>
        public ElbeDor.Lib.AksOkuTumIlServis.IlSonucu AksOkuTumIlServis(AksOkuTumIlSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuTumIlServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuTumIleBagliIlceServis>>
        /// <summary>
        /// IlceSonucu is qualified because both AksOkuTumIleBagliIlceServis and AksOkuIlceServis
        /// supply a type of that name. Without the namespace, the compiler could not tell which one
        /// is meant.
        /// </summary>
        public ElbeDor.Lib.AksOkuTumIleBagliIlceServis.IlceSonucu AksOkuTumIleBagliIlceServis(AksOkuTumIleBagliIlceSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuTumIleBagliIlceServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuTumIlceyeBagliBucakServis>>
        /// <summary>
        /// Qualified against AksOkuBucakServis.BucakSonucu, which the AksOkuBucakServis method
        /// returns. The criteria type is left bare because its name is unique among the imports.
        /// </summary>
        public ElbeDor.Lib.AksOkuTumIlceyeBagliBucakServis.BucakSonucu AksOkuTumIlceyeBagliBucakServis(AksOkuTumIlceyeBagliBucakSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuTumIlceyeBagliBucakServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuTumBucagaBagliBeldeServis>>
        /// <summary>
        /// BeldeSonucu is left unqualified. That compiles only while no other imported namespace
        /// exposes a type with that name. A new using that adds one would force this signature to
        /// be qualified, as its neighbours are.
        /// </summary>
        public BeldeSonucu AksOkuTumBucagaBagliBeldeServis(AksOkuTumBucagaBagliBeldeSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuTumBucagaBagliBeldeServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuTumKoyeBagliMahalleServis>>
        /// <summary>
        /// The first of four lookups that run inside their own TransactionScope; the other three
        /// are the methods directly below. MahalleSonucu is qualified because
        /// AksOkuTumIlceyeBagliMahalleServis and AksOkuMahalleServis also supply a type of that
        /// name.
        /// </summary>
        public ElbeDor.Lib.AksOkuTumKoyeBagliMahalleServis.MahalleSonucu AksOkuTumKoyeBagliMahalleServis(AksOkuTumKoyeBagliMahalleSorguKriteri kriteri, ServisIstek pKontrol)
        {
            // RequiresNew makes the scope start its own transaction even when the caller already
            // has an ambient one, so the delegated call is kept apart from any outer transaction.
            // ts1 limits that transaction to 10 minutes, and if the work runs longer it is
            // aborted. Complete is never called on ts, so nothing enlisted in this scope commits
            // when the scope is disposed.
            using (TransactionScope ts = new TransactionScope(TransactionScopeOption.RequiresNew, ts1))
            {
                // Returning from inside the using block still disposes the scope. The
                // KpsIslemleriCI result is computed first, then Dispose runs, and only then does
                // the value go back to the caller. An exception from the call also disposes the
                // scope on its way out.
                return KpsIslemleriCI.AksOkuTumKoyeBagliMahalleServis(kriteri, pKontrol);
            }
        }
        #endregion

        #region METHOD<<AksOkuTumMahalleyeBagliCsbmServis>>
        /// <summary>
        /// Follows the same scoped pattern as AksOkuTumKoyeBagliMahalleServis. CsbmSonucu is
        /// namespace-qualified because AksOkuCsbmServis supplies the same simple name.
        /// </summary>
        public ElbeDor.Lib.AksOkuTumMahalleyeBagliCsbmServis.CsbmSonucu AksOkuTumMahalleyeBagliCsbmServis(AksOkuTumMahalleyeBagliCsbmSorguKriteri kriteri, ServisIstek pKontrol)
        {
            // A new scope is created on every call, so each invocation gets its own independent
            // transaction with the 600-second limit from ts1. Two concurrent requests never share
            // one scope.
            using (TransactionScope ts = new TransactionScope(TransactionScopeOption.RequiresNew, ts1))
            {
                // A resource that supports System.Transactions enlistment and is used while
                // KpsIslemleriCI runs joins ts as the ambient transaction. Since ts is disposed
                // without Complete, that enlisted work ends in a rollback rather than a commit.
                return KpsIslemleriCI.AksOkuTumMahalleyeBagliCsbmServis(kriteri, pKontrol);
            }
        }
        #endregion

        #region METHOD<<AksOkuTumCsbmyeBagliBinaServis>>
        /// <summary>
        /// BinaSonucu is qualified because AksOkuBinaServis has a type of the same name, and its
        /// method returns that other one.
        /// </summary>
        public ElbeDor.Lib.AksOkuTumCsbmyeBagliBinaServis.BinaSonucu AksOkuTumCsbmyeBagliBinaServis(AksOkuTumCsbmyeBagliBinaSorguKriteri kriteri, ServisIstek pKontrol)
        {
            // Removing this scope, or using Required instead of RequiresNew, would let the call
            // join a caller's ambient transaction instead of running on its own. It would then
            // fall under that transaction's timeout rather than ts1.
            using (TransactionScope ts = new TransactionScope(TransactionScopeOption.RequiresNew, ts1))
            {
                // The result is captured before Dispose runs, so the caller still receives it even
                // though the transaction itself is not committed.
                return KpsIslemleriCI.AksOkuTumCsbmyeBagliBinaServis(kriteri, pKontrol);
            }
        }
        #endregion

        #region METHOD<<AksOkuTumBinayaBagliBgmszServis>>
        /// <summary>
        /// The last of the four scoped methods. BagimsizBolumSonucu is qualified because
        /// AksOkuBagimsizServis returns a type with the same simple name.
        /// </summary>
        public ElbeDor.Lib.AksOkuTumBinayaBagliBgmszServis.BagimsizBolumSonucu AksOkuTumBinayaBagliBgmszServis(AksOkuTumBinayaBagliBgmszSorguKriteri kriteri, ServisIstek pKontrol)
        {
            // Works exactly as the three methods above: a new independent transaction, a timeout
            // of 10 minutes from ts1, and no Complete before disposal.
            using (TransactionScope ts = new TransactionScope(TransactionScopeOption.RequiresNew, ts1))
            {
                // The timeout starts when the scope is constructed, so the whole KpsIslemleriCI
                // call counts toward the 10 minutes.
                return KpsIslemleriCI.AksOkuTumBinayaBagliBgmszServis(kriteri, pKontrol);
            }
        }
        #endregion

        #region METHOD<<AksOkuTumIlceyeBagliMahalleServis>>
        /// <summary>
        /// Unlike AksOkuTumKoyeBagliMahalleServis, this method opens no TransactionScope. It
        /// therefore runs inside whatever ambient transaction the caller already has, or none. The
        /// return type is qualified for the same MahalleSonucu name clash.
        /// </summary>
        public ElbeDor.Lib.AksOkuTumIlceyeBagliMahalleServis.MahalleSonucu AksOkuTumIlceyeBagliMahalleServis(AksOkuTumIlceyeBagliMahalleSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuTumIlceyeBagliMahalleServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuTumBucagaBagliKoyServis>>
        /// <summary>
        /// KoySonucu is qualified because AksOkuKoyServis and AksOkuTumBucBaglBeldeOlmKoyServis
        /// both return types of that name from their own namespaces.
        /// </summary>
        public ElbeDor.Lib.AksOkuTumBucagaBagliKoyServis.KoySonucu AksOkuTumBucagaBagliKoyServis(AksOkuTumBucagaBagliKoySorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuTumBucagaBagliKoyServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuBagimsizServis>>
        /// <summary>
        /// Only the result type is qualified, here against AksOkuTumBinayaBagliBgmszServis. The
        /// bare BagimsizBolumSorguKriteri has to stay unambiguous among the imports for the
        /// signature to compile.
        /// </summary>
        public ElbeDor.Lib.AksOkuBagimsizServis.BagimsizBolumSonucu AksOkuBagimsizServis(BagimsizBolumSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuBagimsizServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<KisiSorgulaKisiBilgiServis>>
        /// <summary>
        /// Another batch method: the whole List of KisiSorgulaKisiBilgiSorguKriteri goes through as
        /// one argument. KpsIslemleriCI decides how many entries it accepts and what an empty list
        /// returns.
        /// </summary>
        public KisiBilgilerindenKisiBilgisiSonucu KisiSorgulaKisiBilgiServis(System.Collections.Generic.List<KisiSorgulaKisiBilgiSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.KisiSorgulaKisiBilgiServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<MaviKartSorgulaKisiBilgiServis>>
        /// <summary>
        /// Same batch shape as KisiSorgulaKisiBilgiServis, but with
        /// MaviKartSorgulaKisiBilgiSorguKriteri entries and a MaviKartliKisiBilgisiSonucu result.
        /// </summary>
        public MaviKartliKisiBilgisiSonucu MaviKartSorgulaKisiBilgiServis(System.Collections.Generic.List<MaviKartSorgulaKisiBilgiSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.MaviKartSorgulaKisiBilgiServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<YbKisiSorgulaKisiBilgiServis>>
        /// <summary>
        /// The criteria element type here is KisiBilgisiIleYbKisiSorguKriteri, not a type named
        /// after the method. A caller builds its list from that type.
        /// </summary>
        public KisiBilgisiIleYbKisiBilgisiSonucu YbKisiSorgulaKisiBilgiServis(System.Collections.Generic.List<KisiBilgisiIleYbKisiSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YbKisiSorgulaKisiBilgiServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<KisiSorgulaKayitYeriServis>>
        /// <summary>
        /// Passes a list of KayitYerindenKisiSorguKriteri unchanged; the result type is
        /// KayitYerindenKisiBilgisiSonucu.
        /// </summary>
        public KayitYerindenKisiBilgisiSonucu KisiSorgulaKayitYeriServis(System.Collections.Generic.List<KayitYerindenKisiSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.KisiSorgulaKayitYeriServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<YbKisiSorgulaYbKimlikNoServis>>
        /// <summary>
        /// Batch lookup keyed by YbKisiSorgulaYbKimlikNoSorguKriteri entries, delegated without
        /// inspection.
        /// </summary>
        public YbKimlikNoIleYbKisiBilgisiSonucu YbKisiSorgulaYbKimlikNoServis(System.Collections.Generic.List<YbKisiSorgulaYbKimlikNoSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YbKisiSorgulaYbKimlikNoServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<CuzdanSatisYeriSorgulaServis>>
        /// <summary>
        /// List-based like the other Cuzdan lookups apart from CuzdanAlimSorgulaServis, which takes
        /// one criterion.
        /// </summary>
        public CuzdanSatisYeriSonucu CuzdanSatisYeriSorgulaServis(System.Collections.Generic.List<CuzdanSatisYeriSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.CuzdanSatisYeriSorgulaServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<HukukenGecersizCzdnSorgulaSeriNoServis>>
        /// <summary>
        /// HukukenGecersizCuzdanSonucu exists in both the SeriNo and the TCNo namespaces, so this
        /// method and the next qualify it in full. The two methods differ only in their criteria
        /// type and the member they call.
        /// </summary>
        public ElbeDor.Lib.HukukenGecersizCzdnSorgulaSeriNoServis.HukukenGecersizCuzdanSonucu HukukenGecersizCzdnSorgulaSeriNoServis(SeriNoIleHukukenGecersizCuzdanSorgulaSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.HukukenGecersizCzdnSorgulaSeriNoServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<HukukenGecersizCzdnSorgulaTCNoServis>>
        /// <summary>
        /// The same result name as the method above, but from the TCNoServis namespace. Keeping the
        /// qualification stops the two result types from being mixed up.
        /// </summary>
        public ElbeDor.Lib.HukukenGecersizCzdnSorgulaTCNoServis.HukukenGecersizCuzdanSonucu HukukenGecersizCzdnSorgulaTCNoServis(TCNoIleHukukenGecersizCuzdanSorgulaSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.HukukenGecersizCzdnSorgulaTCNoServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<CuzdanAlimSorgulaServis>>
        /// <summary>
        /// Takes a single CuzdanAlimSorguKriteri rather than a list, so each call carries one
        /// criterion.
        /// </summary>
        public CuzdanAlimSonucu CuzdanAlimSorgulaServis(CuzdanAlimSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.CuzdanAlimSorgulaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<NkoSorgulaTCKimlikNoServis>>
        /// <summary>
        /// NkoSonucu is qualified because NkoSorgulaKayitYeriServis, used by the
        /// NkoSorgulaKayitYeriServis method, declares one too.
        /// </summary>
        public ElbeDor.Lib.NkoSorgulaTCKimlikNoServis.NkoSonucu NkoSorgulaTCKimlikNoServis(System.Collections.Generic.List<NkoTCKimlikNoSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.NkoSorgulaTCKimlikNoServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<PrmCiltKodundanCiltAdiServis>>
        /// <summary>
        /// CiltSonucu is qualified because PrmCiltAdindanCiltKoduServis also has a CiltSonucu. The
        /// criteria type PrmCiltSorguKriteri differs from the PrmCiltKoduSorguKriteri used by that
        /// sibling.
        /// </summary>
        public ElbeDor.Lib.PrmCiltKodundanCiltAdiServis.CiltSonucu PrmCiltKodundanCiltAdiServis(PrmCiltSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.PrmCiltKodundanCiltAdiServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuBelediyeServis>>
        /// <summary>
        /// Both types are unqualified. The criterion and result go through untouched.
        /// </summary>
        public BelediyeSonucu AksOkuBelediyeServis(BelediyeSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuBelediyeServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuBinaServis>>
        /// <summary>
        /// BinaSonucu here comes from AksOkuBinaServis, which is distinct from the one in
        /// AksOkuTumCsbmyeBagliBinaServis, so the qualification must stay.
        /// </summary>
        public ElbeDor.Lib.AksOkuBinaServis.BinaSonucu AksOkuBinaServis(BinaSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuBinaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuBucakServis>>
        /// <summary>
        /// Qualified against AksOkuTumIlceyeBagliBucakServis.BucakSonucu, which has the same simple
        /// name.
        /// </summary>
        public ElbeDor.Lib.AksOkuBucakServis.BucakSonucu AksOkuBucakServis(BucakSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuBucakServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuCsbmServis>>
        /// <summary>
        /// Takes a List of CsbmSorguKriteri, unlike most single-criterion Aks lookups around it.
        /// The list is passed whole to KpsIslemleriCI.
        /// </summary>
        public ElbeDor.Lib.AksOkuCsbmServis.CsbmSonucu AksOkuCsbmServis(System.Collections.Generic.List<CsbmSorguKriteri> kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuCsbmServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuDegisenlerServis>>
        /// <summary>
        /// Both the criteria and the result side are written out in full for the criteria type. The
        /// result, AksDegisimListesiSonucu, stays bare.
        /// </summary>
        public AksDegisimListesiSonucu AksOkuDegisenlerServis(ElbeDor.Lib.AksOkuDegisenlerServis.AksOkuDegisenlerSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuDegisenlerServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<PrmCiltAdindanCiltKoduServis>>
        /// <summary>
        /// Pairs with PrmCiltKodundanCiltAdiServis but takes PrmCiltKoduSorguKriteri and returns
        /// its own qualified CiltSonucu.
        /// </summary>
        public ElbeDor.Lib.PrmCiltAdindanCiltKoduServis.CiltSonucu PrmCiltAdindanCiltKoduServis(PrmCiltKoduSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.PrmCiltAdindanCiltKoduServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuIlceServis>>
        /// <summary>
        /// Counterpart of AksOkuTumIleBagliIlceServis. Each method needs its namespace-qualified
        /// IlceSonucu.
        /// </summary>
        public ElbeDor.Lib.AksOkuIlceServis.IlceSonucu AksOkuIlceServis(IlceSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuIlceServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuIlServis>>
        /// <summary>
        /// Counterpart of AksOkuTumIlServis. Its IlSonucu comes from the AksOkuIlServis namespace.
        /// </summary>
        public ElbeDor.Lib.AksOkuIlServis.IlSonucu AksOkuIlServis(IlSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuIlServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuIlOzelIdaresiServis>>
        /// <summary>
        /// Single-criterion lookup with unqualified types, delegated as is.
        /// </summary>
        public IlOzelIdaresiSonucu AksOkuIlOzelIdaresiServis(IlOzelIdaresiSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuIlOzelIdaresiServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuKoyServis>>
        /// <summary>
        /// The third source of a KoySonucu type, hence the qualification.
        /// </summary>
        public ElbeDor.Lib.AksOkuKoyServis.KoySonucu AksOkuKoyServis(KoySorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuKoyServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuKurumServis>>
        /// <summary>
        /// Returns KurumSonucu for one KurumSorguKriteri. The plural KurumlarSonucu belongs to
        /// AksOkuTumKurumServis.
        /// </summary>
        public KurumSonucu AksOkuKurumServis(KurumSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuKurumServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuMahalleServis>>
        /// <summary>
        /// MahalleSonucu here is the AksOkuMahalleServis one, which is separate from the two
        /// MahalleSonucu types returned by the AksOkuTum...Mahalle methods.
        /// </summary>
        public ElbeDor.Lib.AksOkuMahalleServis.MahalleSonucu AksOkuMahalleServis(MahalleSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuMahalleServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuOsbServis>>
        /// <summary>
        /// Plain pass-through with one criterion and one result.
        /// </summary>
        public OsbSonucu AksOkuOsbServis(OsbSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuOsbServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuTumKurumServis>>
        /// <summary>
        /// Returns KurumlarSonucu, a different type from the KurumSonucu of AksOkuKurumServis.
        /// </summary>
        public KurumlarSonucu AksOkuTumKurumServis(AksOkuTumKurumSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuTumKurumServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuTumBucBaglBeldeOlmKoyServis>>
        /// <summary>
        /// Yet another KoySonucu, this time from AksOkuTumBucBaglBeldeOlmKoyServis, so it is
        /// qualified in full.
        /// </summary>
        public ElbeDor.Lib.AksOkuTumBucBaglBeldeOlmKoyServis.KoySonucu AksOkuTumBucBaglBeldeOlmKoyServis(AksOkuTumBucBaglBeldeOlmKoySorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuTumBucBaglBeldeOlmKoyServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksAcikAdresServis>>
        /// <summary>
        /// Batch form taking a List of AcikAdresSorguKriteri, passed along untouched.
        /// </summary>
        public AcikAdresSonucu AksAcikAdresServis(System.Collections.Generic.List<AcikAdresSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksAcikAdresServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<PrmCiltSorgulaServis>>
        /// <summary>
        /// Returns CiltListeSonucu for one PrmCiltSorgulaSorguKriteri.
        /// </summary>
        public CiltListeSonucu PrmCiltSorgulaServis(PrmCiltSorgulaSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.PrmCiltSorgulaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<BosanmaIstatistikSorgulaServis>>
        /// <summary>
        /// The first of four statistics queries with one criterion each. None of them adds scoping
        /// or checks.
        /// </summary>
        public BosanmaIstatistikSonucu BosanmaIstatistikSorgulaServis(BosanmaIstatistikSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.BosanmaIstatistikSorgulaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<DogumIstatistikSorgulaServis>>
        /// <summary>
        /// Same shape as BosanmaIstatistikSorgulaServis, using the DogumIstatistik criteria and
        /// result.
        /// </summary>
        public DogumIstatistikSonucu DogumIstatistikSorgulaServis(DogumIstatistikSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.DogumIstatistikSorgulaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<EvlenmeIstatistikSorgulaServis>>
        /// <summary>
        /// Single EvlenmeIstatistikSorguKriteri in, EvlenmeIstatistikSonucu out.
        /// </summary>
        public EvlenmeIstatistikSonucu EvlenmeIstatistikSorgulaServis(EvlenmeIstatistikSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.EvlenmeIstatistikSorgulaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<OlumIstatistikSorgulaServis>>
        /// <summary>
        /// The last of the four statistics pass-throughs.
        /// </summary>
        public OlumIstatistikSonucu OlumIstatistikSorgulaServis(OlumIstatistikSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.OlumIstatistikSorgulaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<EvlenmeKayitYerSorgulaServis>>
        /// <summary>
        /// Unlike the statistics calls, this one takes a List of EvlenmeKayitYerSorguKriteri.
        /// </summary>
        public EvlenmeKayitYerSonucu EvlenmeKayitYerSorgulaServis(System.Collections.Generic.List<EvlenmeKayitYerSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.EvlenmeKayitYerSorgulaServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<OlayListeleServis>>
        /// <summary>
        /// Single OlayListeleSorguKriteri passed through; the result is an OlayListesiSonucu.
        /// </summary>
        public OlayListesiSonucu OlayListeleServis(OlayListeleSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.OlayListeleServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<KisiListeleServis>>
        /// <summary>
        /// Takes one KisiListeleSorguKriteri, not a list, even though it returns a list result.
        /// </summary>
        public KisiListesiSonucu KisiListeleServis(KisiListeleSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.KisiListeleServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<HukukenGecersizCzdnListeleServis>>
        /// <summary>
        /// Single-criterion listing, separate from the two HukukenGecersizCzdnSorgula lookups
        /// above.
        /// </summary>
        public HukukenGecersizCuzdanListesiSonucu HukukenGecersizCzdnListeleServis(HukukenGecersizCuzdanListeleSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.HukukenGecersizCzdnListeleServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<HayatiIstBosanmaListeleServis>>
        /// <summary>
        /// The first of four HayatiIst listing methods, each taking one criterion and returning its
        /// own ListesiSonucu type.
        /// </summary>
        public HayatiIstBosanmaListesiSonucu HayatiIstBosanmaListeleServis(HayatiIstBosanmaSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.HayatiIstBosanmaListeleServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<HayatiIstDogumListeleServis>>
        /// <summary>
        /// Same pattern as HayatiIstBosanmaListeleServis, using Dogum types.
        /// </summary>
        public HayatiIstDogumListesiSonucu HayatiIstDogumListeleServis(HayatiIstDogumSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.HayatiIstDogumListeleServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<HayatiIstEvlenmeListeleServis>>
        /// <summary>
        /// Same pattern, using Evlenme types.
        /// </summary>
        public HayatiIstEvlenmeListesiSonucu HayatiIstEvlenmeListeleServis(HayatiIstEvlenmeSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.HayatiIstEvlenmeListeleServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<HayatiIstOlumListeleServis>>
        /// <summary>
        /// The last of the HayatiIst group.
        /// </summary>
        public HayatiIstOlumListesiSonucu HayatiIstOlumListeleServis(HayatiIstOlumSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.HayatiIstOlumListeleServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AileListesiAraTCNoServis>>
        /// <summary>
        /// Batch lookup taking a List of AileListesiAraTCNoSorguKriteri; compare
        /// YakinlikListesiAraTCNoServis at the end, which adds an explicit request check.
        /// </summary>
        public AileBilgisiSonucu AileListesiAraTCNoServis(System.Collections.Generic.List<AileListesiAraTCNoSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AileListesiAraTCNoServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<OlayDetayBosanmaIptaliSorgulamaServis>>
        /// <summary>
        /// Starts a run of OlayDetay lookups. Each one takes a single criterion object and returns
        /// its own BilgisiSonucu type, all without qualification.
        /// </summary>
        public OlayDetayBosanmaIptalBilgisiSonucu OlayDetayBosanmaIptaliSorgulamaServis(OlayDetayBosanmaIptalSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.OlayDetayBosanmaIptaliSorgulamaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<OlayDetayDogumSorgulamaServis>>
        /// <summary>
        /// OlayDetay pass-through using the Dogum criteria and result.
        /// </summary>
        public OlayDetayDogumBilgisiSonucu OlayDetayDogumSorgulamaServis(OlayDetayDogumSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.OlayDetayDogumSorgulamaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<OlayDetayEvlatSorgulamaServis>>
        /// <summary>
        /// OlayDetay pass-through using the Evlat criteria and result.
        /// </summary>
        public OlayDetayEvlatBilgisiSonucu OlayDetayEvlatSorgulamaServis(OlayDetayEvlatSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.OlayDetayEvlatSorgulamaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<OlayDetayEvlenmeSorgulamaServis>>
        /// <summary>
        /// OlayDetay pass-through using the Evlenme types.
        /// </summary>
        public OlayDetayEvlenmeBilgisiSonucu OlayDetayEvlenmeSorgulamaServis(OlayDetayEvlenmeSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.OlayDetayEvlenmeSorgulamaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<OlayDetayEvlilikBitimSorgulamaServis>>
        /// <summary>
        /// OlayDetay pass-through using the EvlilikBitim types.
        /// </summary>
        public OlayDetayEvlilikBitimBilgisiSonucu OlayDetayEvlilikBitimSorgulamaServis(OlayDetayEvlilikBitimSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.OlayDetayEvlilikBitimSorgulamaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<OlayDetayGaipSorgulamaServis>>
        /// <summary>
        /// OlayDetay pass-through using the Gaip types.
        /// </summary>
        public OlayDetayGaipBilgisiSonucu OlayDetayGaipSorgulamaServis(OlayDetayGaipSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.OlayDetayGaipSorgulamaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<OlayDetayIdariKayitDuzeltSorgulamaServis>>
        public OlayDetayIdariKayitDuzeltBilgisiSonucu OlayDetayIdariKayitDuzeltSorgulamaServis(OlayDetayIdariKayitDuzeltSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.OlayDetayIdariKayitDuzeltSorgulamaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<OlayDetayKayitDuzeltmeSorgulamaServis>>
        /// <summary>
        /// OlayDetay pass-through using the KayitDuzeltme types, which are separate from the
        /// IdariKayitDuzelt method above.
        /// </summary>
        public OlayDetayKayitDuzeltmeBilgisiSonucu OlayDetayKayitDuzeltmeSorgulamaServis(OlayDetayKayitDuzeltmeSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.OlayDetayKayitDuzeltmeSorgulamaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<OlayDetayKayitSilmeSorgulamaServis>>
        /// <summary>
        /// OlayDetay pass-through using the KayitSilme types, which are separate from
        /// MukerrerKayitSilme below.
        /// </summary>
        public OlayDetayKayitSilmeBilgisiSonucu OlayDetayKayitSilmeSorgulamaServis(OlayDetayKayitSilmeSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.OlayDetayKayitSilmeSorgulamaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<OlayDetayMukerrerKayitSilmeSorgulamaServis>>
        public OlayDetayMukerrerKayitSilmeBilgisiSonucu OlayDetayMukerrerKayitSilmeSorgulamaServis(OlayDetayMukerrerKayitSilmeSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.OlayDetayMukerrerKayitSilmeSorgulamaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<OlayDetayOlumSorgulamaServis>>
        /// <summary>
        /// OlayDetay pass-through using the Olum types.
        /// </summary>
        public OlayDetayOlumBilgisiSonucu OlayDetayOlumSorgulamaServis(OlayDetayOlumSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.OlayDetayOlumSorgulamaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<OlayDetaySoybagSorgulamaServis>>
        /// <summary>
        /// OlayDetay pass-through using the Soybag types.
        /// </summary>
        public OlayDetaySoybagBilgisiSonucu OlayDetaySoybagSorgulamaServis(OlayDetaySoybagSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.OlayDetaySoybagSorgulamaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<OlayDetayTanimaSorgulamaServis>>
        /// <summary>
        /// OlayDetay pass-through using the Tanima types.
        /// </summary>
        public OlayDetayTanimaBilgisiSonucu OlayDetayTanimaSorgulamaServis(OlayDetayTanimaSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.OlayDetayTanimaSorgulamaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<OlayDetayVasiyetSorgulamaServis>>
        /// <summary>
        /// OlayDetay pass-through using the Vasiyet types.
        /// </summary>
        public OlayDetayVasiyetBilgisiSonucu OlayDetayVasiyetSorgulamaServis(OlayDetayVasiyetSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.OlayDetayVasiyetSorgulamaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<OlayDetayVatandasSorgulamaServis>>
        /// <summary>
        /// OlayDetay pass-through using the Vatandas types.
        /// </summary>
        public OlayDetayVatandasBilgisiSonucu OlayDetayVatandasSorgulamaServis(OlayDetayVatandasSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.OlayDetayVatandasSorgulamaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<OlayDetayVelayetSorgulamaServis>>
        /// <summary>
        /// The last OlayDetay pass-through, using the Velayet types.
        /// </summary>
        public OlayDetayVelayetBilgisiSonucu OlayDetayVelayetSorgulamaServis(OlayDetayVelayetSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.OlayDetayVelayetSorgulamaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<SistemAyaktaServis>>
        /// <summary>
        /// Returns a plain bool instead of a result wrapper, so the caller receives only
        /// KpsIslemleriCI's true or false. An exception thrown there is not turned into false here.
        /// </summary>
        public bool SistemAyaktaServis(SistemAyaktaSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.SistemAyaktaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<NkoSorgulaKayitYeriServis>>
        /// <summary>
        /// Its NkoSonucu is the NkoSorgulaKayitYeriServis one, qualified to keep it apart from
        /// NkoSorgulaTCKimlikNoServis.NkoSonucu.
        /// </summary>
        public ElbeDor.Lib.NkoSorgulaKayitYeriServis.NkoSonucu NkoSorgulaKayitYeriServis(System.Collections.Generic.List<NkoKayitYeriSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.NkoSorgulaKayitYeriServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuCevreSehircilikServis>>
        /// <summary>
        /// Single-criterion lookup returning CevreSehircilikSonucu.
        /// </summary>
        public CevreSehircilikSonucu AksOkuCevreSehircilikServis(CevreSehircilikSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuCevreSehircilikServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuSerbestBolgeServis>>
        /// <summary>
        /// Single-criterion lookup returning SerbestBolgeSonucu.
        /// </summary>
        public SerbestBolgeSonucu AksOkuSerbestBolgeServis(SerbestBolgeSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuSerbestBolgeServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<YerlesimYerindeOturanlarBilgiServis>>
        /// <summary>
        /// Both types come from Servis123 and are fully qualified. The parameter is named kriter
        /// here, unlike the kriteri used by most methods.
        /// </summary>
        public ElbeDor.Lib.Servis123.YerlesimYerindeOturanlarBilgisiSonucu YerlesimYerindeOturanlarBilgiServis(ElbeDor.Lib.Servis123.YerlesimYerindeOturanlarBilgiSorguKriteri kriter, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YerlesimYerindeOturanlarBilgiServis(kriter, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuBinaNodanBinaGetirServis>>
        /// <summary>
        /// Takes a List of BinaNodanBinaSorguKriteri under the name kriteri. The whole list is
        /// forwarded.
        /// </summary>
        public BinaNodanBinaSonucu AksOkuBinaNodanBinaGetirServis(System.Collections.Generic.List<BinaNodanBinaSorguKriteri> kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuBinaNodanBinaGetirServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<YerlesimYerindeOturanlarYetkiliIdareBilgiServis>>
        /// <summary>
        /// Servis125 types are fully qualified on both sides, and the list is forwarded unchanged.
        /// </summary>
        public ElbeDor.Lib.Servis125.YerlesimYerindeOturanlarYetkiliIdareBilgisiSonucu YerlesimYerindeOturanlarYetkiliIdareBilgiServis(System.Collections.Generic.List<ElbeDor.Lib.Servis125.YerlesimYerindeOturanlarYetkiliIdareBilgiSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YerlesimYerindeOturanlarYetkiliIdareBilgiServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<DisTemsilcilikOkuServis>>
        /// <summary>
        /// Plain single-criterion pass-through.
        /// </summary>
        public DisTemsilcilikSonucu DisTemsilcilikOkuServis(DisTemsilcilikSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.DisTemsilcilikOkuServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AkrediteDisTemsilcilikOkuServis>>
        /// <summary>
        /// Like DisTemsilcilikOkuServis, but with Akredite criteria and result types.
        /// </summary>
        public AkrediteDisTemsilcilikSonucu AkrediteDisTemsilcilikOkuServis(AkrediteDisTemsilcilikSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AkrediteDisTemsilcilikOkuServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuEsBinaServis>>
        /// <summary>
        /// Plain single-criterion pass-through.
        /// </summary>
        public EsBinaSonucu AksOkuEsBinaServis(EsBinaSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuEsBinaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuBagimsizBolumAdresNoServis>>
        /// <summary>
        /// Takes one BagimsizBolumAdresNoSorguKriteri. Compare AksOkuBagimsizBolumBinaNoServis,
        /// which takes a list.
        /// </summary>
        public BagimsizBolumAdresNoSonucu AksOkuBagimsizBolumAdresNoServis(BagimsizBolumAdresNoSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuBagimsizBolumAdresNoServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksKoyKurumuSorgulaServis>>
        /// <summary>
        /// Plain single-criterion pass-through.
        /// </summary>
        public KoyKurumuSonucu AksKoyKurumuSorgulaServis(KoyKurumuSorgulaSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksKoyKurumuSorgulaServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuBagimsizBolumBinaNoServis>>
        /// <summary>
        /// List-based, unlike its AdresNo sibling above.
        /// </summary>
        public BagimsizBolumBinaNoSonucu AksOkuBagimsizBolumBinaNoServis(System.Collections.Generic.List<BagimsizBolumBinaNoSorguKriteri> kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuBagimsizBolumBinaNoServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<KimlikNoSorgulaAdresServis>>
        /// <summary>
        /// Batch lookup over KimlikNoileAdresSorguKriteri entries.
        /// </summary>
        public KimlikNoileKisiAdresBilgileriSonucu KimlikNoSorgulaAdresServis(System.Collections.Generic.List<KimlikNoileAdresSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.KimlikNoSorgulaAdresServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<AksIlceyeBagliBucakKoyVeBaglilariServis>>
        /// <summary>
        /// Servis138 types are fully qualified, and the list goes through unchanged.
        /// </summary>
        public ElbeDor.Lib.Servis138.IlceyeBagliBucakKoyVeBagliBilgisiSonucu AksIlceyeBagliBucakKoyVeBaglilariServis(System.Collections.Generic.List<ElbeDor.Lib.Servis138.IlceyeBagliBucakKoyVeBaglilariSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksIlceyeBagliBucakKoyVeBaglilariServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<AksIlceyeBagliBucakVeKoyServis>>
        /// <summary>
        /// List of IlceyeBagliBucakVeKoySorguKriteri with unqualified types.
        /// </summary>
        public IlceyeBagliBucakVeKoyBilgisiSonucu AksIlceyeBagliBucakVeKoyServis(System.Collections.Generic.List<IlceyeBagliBucakVeKoySorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksIlceyeBagliBucakVeKoyServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<AksYetkiliIdareyeBagliMahalleSokakServis>>
        /// <summary>
        /// Servis140 types are fully qualified on both sides.
        /// </summary>
        public ElbeDor.Lib.Servis140.YetkiliIdareyeBagliMahalleVeSokakBilgisiSonucu AksYetkiliIdareyeBagliMahalleSokakServis(System.Collections.Generic.List<ElbeDor.Lib.Servis140.YetkiliIdareyeBagliMahalleVeSokakSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksYetkiliIdareyeBagliMahalleSokakServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<AksIlceyeBagliMahalleVeSokakServis>>
        /// <summary>
        /// Uses types from the AksIlceyeBagliTumMahalleVeSokakServis namespace, while the method
        /// named AksIlceyeBagliTumMahalleVeSokakServis below uses Servis158 types with the same
        /// simple names. The namespace prefix is what keeps the two apart.
        /// </summary>
        public ElbeDor.Lib.AksIlceyeBagliTumMahalleVeSokakServis.IlceyeBagliTumMahalleVeSokakBilgisiSonucu AksIlceyeBagliMahalleVeSokakServis(System.Collections.Generic.List<ElbeDor.Lib.AksIlceyeBagliTumMahalleVeSokakServis.IlceyeBagliTumMahalleVeSokakSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksIlceyeBagliMahalleVeSokakServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<NkoMaviKartSorgulaServis>>
        /// <summary>
        /// Batch lookup taking NkoMaviKartSorguKriteri entries.
        /// </summary>
        public NkoMaviKartSonucu NkoMaviKartSorgulaServis(System.Collections.Generic.List<NkoMaviKartSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.NkoMaviKartSorgulaServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<MaviKartCuzdanSorgulaSeriNoServis>>
        /// <summary>
        /// Batch lookup keyed by MaviKartBilgisiSorgulaSeriNoSorguKriteri entries.
        /// </summary>
        public MaviKartBilgisiSonucu MaviKartCuzdanSorgulaSeriNoServis(System.Collections.Generic.List<MaviKartBilgisiSorgulaSeriNoSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.MaviKartCuzdanSorgulaSeriNoServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<EskiYapiRuhsatKaydet>>
        /// <summary>
        /// Starts the Servis155_1 group. Every type is written in full because Servis155_2,
        /// Servis155_3 and Servis155_4 reuse names such as ServisSonucLongBilgi20130101 and
        /// ServisSonucByteBilgi20130101.
        /// </summary>
        public ElbeDor.Lib.Servis155_1.ServisSonucYapiRuhsatModelBilgi20130101 EskiYapiRuhsatKaydet(ElbeDor.Lib.Servis155_1.YapiRuhsatModelBilgi20130101 yapiRuhsatModel,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.EskiYapiRuhsatKaydet(yapiRuhsatModel, pKontrol);
        }
        #endregion

        #region METHOD<<YapiRuhsatGuncelle>>
        /// <summary>
        /// Has the same signature as EskiYapiRuhsatKaydet and YapiRuhsatKaydet. Only the
        /// KpsIslemleriCI member being called differs.
        /// </summary>
        public ElbeDor.Lib.Servis155_1.ServisSonucYapiRuhsatModelBilgi20130101 YapiRuhsatGuncelle(ElbeDor.Lib.Servis155_1.YapiRuhsatModelBilgi20130101 yapiRuhsatModel,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YapiRuhsatGuncelle(yapiRuhsatModel, pKontrol);
        }
        #endregion

        #region METHOD<<YapiRuhsatKaydet>>
        /// <summary>
        /// Same model and result types as the two methods above.
        /// </summary>
        public ElbeDor.Lib.Servis155_1.ServisSonucYapiRuhsatModelBilgi20130101 YapiRuhsatKaydet(ElbeDor.Lib.Servis155_1.YapiRuhsatModelBilgi20130101 yapiRuhsatModel,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YapiRuhsatKaydet(yapiRuhsatModel, pKontrol);
        }
        #endregion

        #region METHOD<<YapiRuhsatOku>>
        /// <summary>
        /// Keyed by a single Int64 bultenNo instead of a criteria object. The value is passed
        /// through unchanged, so any checks on range or zero belong to KpsIslemleriCI.
        /// </summary>
        public ElbeDor.Lib.Servis155_1.ServisSonucYapiRuhsatModelBilgi20130101 YapiRuhsatOku(System.Int64 bultenNo,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YapiRuhsatOku(bultenNo, pKontrol);
        }
        #endregion

        #region METHOD<<EskiYapiRuhsatOnayla>>
        /// <summary>
        /// Compared with YapiRuhsatOnayla below, this method adds islemGerekcesi as its fifth
        /// argument. All arguments are forwarded in the order they are declared.
        /// </summary>
        public ElbeDor.Lib.Servis155_1.ServisSonucLongBilgi20130101 EskiYapiRuhsatOnayla(System.Int64 bultenNo,System.String ruhsatNo,System.DateTime onayTarihi,System.DateTime gecerlilikTarihi,System.String islemGerekcesi,  ServisIstek pKontrol)
        {
            // onayTarihi and gecerlilikTarihi are both DateTime, so the compiler would not notice
            // if they were swapped. The order here has to match the parameters of the
            // KpsIslemleriCI member.
            return KpsIslemleriCI.EskiYapiRuhsatOnayla(bultenNo, ruhsatNo, onayTarihi, gecerlilikTarihi, islemGerekcesi, pKontrol);
        }
        #endregion

        #region METHOD<<InsaatSureciniBaslat>>
        /// <summary>
        /// Takes bultenNo, tutanakSayi and insaatBaslamaTarih, and returns a boolean result wrapper
        /// rather than a bare bool.
        /// </summary>
        public ElbeDor.Lib.Servis155_1.ServisSonucBooleanBilgi20130101 InsaatSureciniBaslat(System.Int64 bultenNo,System.String tutanakSayi,System.DateTime insaatBaslamaTarih,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.InsaatSureciniBaslat(bultenNo,  tutanakSayi, insaatBaslamaTarih, pKontrol);
        }
        #endregion

        #region METHOD<<InsaatSureciniBitir>>
        /// <summary>
        /// Pairs with InsaatSureciniBaslat and also uses a bultenNo key, but takes only the end
        /// date.
        /// </summary>
        public ElbeDor.Lib.Servis155_1.ServisSonucBooleanBilgi20130101 InsaatSureciniBitir(System.Int64 bultenNo,System.DateTime insaatBitisTarih,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.InsaatSureciniBitir(bultenNo, insaatBitisTarih, pKontrol);
        }
        #endregion

        #region METHOD<<RaporOku>>
        /// <summary>
        /// Returns the Servis155_1 ServisSonucByteBilgi20130101 wrapper for the given bultenNo.
        /// </summary>
        public ElbeDor.Lib.Servis155_1.ServisSonucByteBilgi20130101 RaporOku(System.Int64 bultenNo,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.RaporOku(bultenNo, pKontrol);
        }
        #endregion

        #region METHOD<<YapiRuhsatOnayIptal>>
        /// <summary>
        /// Takes bultenNo together with a Servis155_1 YapiBelgeOnayIptalBilgi20130101. The
        /// Servis155_2 and Servis155_3 types of that name cannot be used in its place.
        /// </summary>
        public ElbeDor.Lib.Servis155_1.ServisSonucStringBilgi20130101 YapiRuhsatOnayIptal(System.Int64 bultenNo,ElbeDor.Lib.Servis155_1.YapiBelgeOnayIptalBilgi20130101 onayIptal,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YapiRuhsatOnayIptal(bultenNo, onayIptal, pKontrol);
        }
        #endregion

        #region METHOD<<YapiRuhsatSil>>
        /// <summary>
        /// Forwards only bultenNo, and returns the Servis155_1 string result wrapper.
        /// </summary>
        public ElbeDor.Lib.Servis155_1.ServisSonucStringBilgi20130101 YapiRuhsatSil(System.Int64 bultenNo,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YapiRuhsatSil(bultenNo, pKontrol);
        }
        #endregion

        #region METHOD<<YapiRuhsatOnayla>>
        /// <summary>
        /// Has the same argument set as EskiYapiRuhsatOnayla but without islemGerekcesi. The two
        /// DateTime values are still order-sensitive.
        /// </summary>
        public ElbeDor.Lib.Servis155_1.ServisSonucLongBilgi20130101 YapiRuhsatOnayla(System.Int64 bultenNo,System.String ruhsatNo,System.DateTime onayTarihi,System.DateTime gecerlilikTarihi,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YapiRuhsatOnayla(bultenNo, ruhsatNo, onayTarihi, gecerlilikTarihi, pKontrol);
        }
        #endregion

        #region METHOD<<EskiYapiKullanmaIzinKaydet>>
        /// <summary>
        /// Starts the Servis155_2 group, which mirrors the Servis155_1 methods but uses
        /// YapiKullanmaIzin model types.
        /// </summary>
        public ElbeDor.Lib.Servis155_2.ServisSonucYapiKullanmaIzinModelBilgi20130101 EskiYapiKullanmaIzinKaydet(ElbeDor.Lib.Servis155_2.YapiKullanmaIzinModelBilgi20130101 yapiKullanmaIzinModel,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.EskiYapiKullanmaIzinKaydet(yapiKullanmaIzinModel, pKontrol);
        }
        #endregion

        #region METHOD<<YapiKullanmaIzinGuncelle>>
        /// <summary>
        /// Same signature as the two Kaydet methods around it.
        /// </summary>
        public ElbeDor.Lib.Servis155_2.ServisSonucYapiKullanmaIzinModelBilgi20130101 YapiKullanmaIzinGuncelle(ElbeDor.Lib.Servis155_2.YapiKullanmaIzinModelBilgi20130101 yapiKullanmaIzinModel,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YapiKullanmaIzinGuncelle(yapiKullanmaIzinModel, pKontrol);
        }
        #endregion

        #region METHOD<<YapiKullanmaIzinKaydet>>
        /// <summary>
        /// Same model in and result out as YapiKullanmaIzinGuncelle.
        /// </summary>
        public ElbeDor.Lib.Servis155_2.ServisSonucYapiKullanmaIzinModelBilgi20130101 YapiKullanmaIzinKaydet(ElbeDor.Lib.Servis155_2.YapiKullanmaIzinModelBilgi20130101 yapiKullanmaIzinModel,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YapiKullanmaIzinKaydet(yapiKullanmaIzinModel, pKontrol);
        }
        #endregion

        #region METHOD<<YapiKullanmaIzinOku>>
        /// <summary>
        /// Int64 bultenNo lookup that returns the Servis155_2 model result.
        /// </summary>
        public ElbeDor.Lib.Servis155_2.ServisSonucYapiKullanmaIzinModelBilgi20130101 YapiKullanmaIzinOku(System.Int64 bultenNo,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YapiKullanmaIzinOku(bultenNo, pKontrol);
        }
        #endregion

        #region METHOD<<EskiYapiKullanmaIzinOnayla>>
        /// <summary>
        /// Takes belgeNo, onayTarihi and islemGerekcesi after bultenNo, with no gecerlilikTarihi,
        /// unlike the Servis155_1 approval.
        /// </summary>
        public ElbeDor.Lib.Servis155_2.ServisSonucLongBilgi20130101 EskiYapiKullanmaIzinOnayla(System.Int64 bultenNo,System.String belgeNo,System.DateTime onayTarihi,System.String islemGerekcesi,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.EskiYapiKullanmaIzinOnayla(bultenNo, belgeNo, onayTarihi, islemGerekcesi, pKontrol);
        }
        #endregion

        #region METHOD<<YapiKullanmaIzniRaporOku>>
        /// <summary>
        /// Servis155_2 byte result for a bultenNo.
        /// </summary>
        public ElbeDor.Lib.Servis155_2.ServisSonucByteBilgi20130101 YapiKullanmaIzniRaporOku(System.Int64 bultenNo,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YapiKullanmaIzniRaporOku(bultenNo, pKontrol);
        }
        #endregion

        #region METHOD<<YapiKullanmaIzinOnayIptal>>
        /// <summary>
        /// The onayIptal argument must be the Servis155_2 YapiBelgeOnayIptalBilgi20130101, as the
        /// full qualification enforces.
        /// </summary>
        public ElbeDor.Lib.Servis155_2.ServisSonucStringBilgi20130101 YapiKullanmaIzinOnayIptal(System.Int64 bultenNo,ElbeDor.Lib.Servis155_2.YapiBelgeOnayIptalBilgi20130101 onayIptal,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YapiKullanmaIzinOnayIptal(bultenNo, onayIptal, pKontrol);
        }
        #endregion

        #region METHOD<<YapiKullanmaIzinSil>>
        /// <summary>
        /// Servis155_2 string result for a bultenNo.
        /// </summary>
        public ElbeDor.Lib.Servis155_2.ServisSonucStringBilgi20130101 YapiKullanmaIzinSil(System.Int64 bultenNo,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YapiKullanmaIzinSil(bultenNo, pKontrol);
        }
        #endregion

        #region METHOD<<YananYikilanOku>>
        /// <summary>
        /// Starts the Servis155_3 group of YananYikilan methods, which are keyed by bultenNo or
        /// take a YananYikilanModelBilgi20130101.
        /// </summary>
        public ElbeDor.Lib.Servis155_3.ServisSonucYananYikilanModelBilgi20130101 YananYikilanOku(System.Int64 bultenNo,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YananYikilanOku(bultenNo, pKontrol);
        }
        #endregion

        #region METHOD<<YananYikilanKaydet>>
        /// <summary>
        /// Takes a model and returns a model result, just like YananYikilanGuncelle and
        /// EskiYananYikilanKaydet.
        /// </summary>
        public ElbeDor.Lib.Servis155_3.ServisSonucYananYikilanModelBilgi20130101 YananYikilanKaydet(ElbeDor.Lib.Servis155_3.YananYikilanModelBilgi20130101 yananYikilanModel,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YananYikilanKaydet(yananYikilanModel, pKontrol);
        }
        #endregion

        #region METHOD<<YananYikilanGuncelle>>
        /// <summary>
        /// Same types as YananYikilanKaydet.
        /// </summary>
        public ElbeDor.Lib.Servis155_3.ServisSonucYananYikilanModelBilgi20130101 YananYikilanGuncelle(ElbeDor.Lib.Servis155_3.YananYikilanModelBilgi20130101 yananYikilanModel,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YananYikilanGuncelle(yananYikilanModel, pKontrol);
        }
        #endregion

        #region METHOD<<YananYikilanOnayla>>
        /// <summary>
        /// Takes bultenNo, belgeNo and onayTarihi; the Eski variant further down adds
        /// islemGerekcesi.
        /// </summary>
        public ElbeDor.Lib.Servis155_3.ServisSonucLongBilgi20130101 YananYikilanOnayla(System.Int64 bultenNo,System.String belgeNo,System.DateTime onayTarihi,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YananYikilanOnayla(bultenNo, belgeNo, onayTarihi, pKontrol);
        }
        #endregion

        #region METHOD<<YananYikilanOnayIptal>>
        /// <summary>
        /// Uses the Servis155_3 YapiBelgeOnayIptalBilgi20130101.
        /// </summary>
        public ElbeDor.Lib.Servis155_3.ServisSonucStringBilgi20130101 YananYikilanOnayIptal(System.Int64 bultenNo,ElbeDor.Lib.Servis155_3.YapiBelgeOnayIptalBilgi20130101 onayIptal,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YananYikilanOnayIptal(bultenNo, onayIptal, pKontrol);
        }
        #endregion

        #region METHOD<<YananYikilanSil>>
        /// <summary>
        /// Servis155_3 string result for a bultenNo.
        /// </summary>
        public ElbeDor.Lib.Servis155_3.ServisSonucStringBilgi20130101 YananYikilanSil(System.Int64 bultenNo,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YananYikilanSil(bultenNo, pKontrol);
        }
        #endregion

        #region METHOD<<EskiYananYikilanKaydet>>
        /// <summary>
        /// Same model types as YananYikilanKaydet.
        /// </summary>
        public ElbeDor.Lib.Servis155_3.ServisSonucYananYikilanModelBilgi20130101 EskiYananYikilanKaydet(ElbeDor.Lib.Servis155_3.YananYikilanModelBilgi20130101 yananYikilanModel,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.EskiYananYikilanKaydet(yananYikilanModel, pKontrol);
        }
        #endregion

        #region METHOD<<YananYikilanRaporOku>>
        /// <summary>
        /// Servis155_3 byte result for a bultenNo.
        /// </summary>
        public ElbeDor.Lib.Servis155_3.ServisSonucByteBilgi20130101 YananYikilanRaporOku(System.Int64 bultenNo,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YananYikilanRaporOku(bultenNo, pKontrol);
        }
        #endregion

        #region METHOD<<EskiYananYikilanOnayla>>
        /// <summary>
        /// Forwards four values plus pKontrol in their declared order.
        /// </summary>
        public ElbeDor.Lib.Servis155_3.ServisSonucLongBilgi20130101 EskiYananYikilanOnayla(System.Int64 bultenNo,System.String belgeNo,System.DateTime onayTarihi,System.String islemGerekcesi,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.EskiYananYikilanOnayla(bultenNo, belgeNo, onayTarihi, islemGerekcesi, pKontrol);
        }
        #endregion

        #region METHOD<<DegisimleriGetir>>
        /// <summary>
        /// Starts the Servis155_4 group. It takes an Int64 versiyon, and SonVersiyon below returns
        /// a long-valued result from the same namespace.
        /// </summary>
        public ElbeDor.Lib.Servis155_4.ServisSonucYapiBelgeDegisenLogListBilgi20130101 DegisimleriGetir(System.Int64 versiyon,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.DegisimleriGetir(versiyon, pKontrol);
        }
        #endregion

        #region METHOD<<AKSBelgeSayfala>>
        /// <summary>
        /// Takes an Int64 sayfaNumarasi and returns the same change-log list wrapper as
        /// DegisimleriGetir.
        /// </summary>
        public ElbeDor.Lib.Servis155_4.ServisSonucYapiBelgeDegisenLogListBilgi20130101 AKSBelgeSayfala(System.Int64 sayfaNumarasi,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AKSBelgeSayfala(sayfaNumarasi, pKontrol);
        }
        #endregion

        #region METHOD<<SonVersiyon>>
        /// <summary>
        /// Takes only pKontrol, with no criteria.
        /// </summary>
        public ElbeDor.Lib.Servis155_4.ServisSonucLongBilgi20130101 SonVersiyon( ServisIstek pKontrol)
        {
            return KpsIslemleriCI.SonVersiyon(pKontrol);
        }
        #endregion

        #region METHOD<<TumParameterleriGetir>>
        /// <summary>
        /// Returns a raw List of String with no result wrapper. Whatever KpsIslemleriCI returns is
        /// handed back as is.
        /// </summary>
        public System.Collections.Generic.List<System.String> TumParameterleriGetir( ServisIstek pKontrol)
        {
            return KpsIslemleriCI.TumParameterleriGetir(pKontrol);
        }
        #endregion

        #region METHOD<<ParametreleriGetir>>
        /// <summary>
        /// Takes a String parametre and returns a list of Servis155_5.ParameterTypeContainer.
        /// </summary>
        public System.Collections.Generic.List<ElbeDor.Lib.Servis155_5.ParameterTypeContainer> ParametreleriGetir(System.String parametre,  ServisIstek pKontrol)
        {
            return KpsIslemleriCI.ParametreleriGetir(parametre, pKontrol);
        }
        #endregion

        #region METHOD<<AksIlceyeBagliTumMahalleVeSokakServis>>
        /// <summary>
        /// Takes Servis158 types despite the method's name. See AksIlceyeBagliMahalleVeSokakServis
        /// for the other type pair with the same simple names.
        /// </summary>
        public ElbeDor.Lib.Servis158.IlceyeBagliTumMahalleVeSokakBilgisiSonucu AksIlceyeBagliTumMahalleVeSokakServis(System.Collections.Generic.List<ElbeDor.Lib.Servis158.IlceyeBagliTumMahalleVeSokakSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksIlceyeBagliTumMahalleVeSokakServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<IlceNufusMudurluguAdres>>
        /// <summary>
        /// The method shares its name with the IlceNufusMudurluguAdres namespace, so both of its
        /// types are written with the full ElbeDor.Lib prefix.
        /// </summary>
        public ElbeDor.Lib.IlceNufusMudurluguAdres.IlceNufusMudurluguSonucu IlceNufusMudurluguAdres(ElbeDor.Lib.IlceNufusMudurluguAdres.IlceNufusMudurluguSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.IlceNufusMudurluguAdres(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuDegisenlerFiltreliServis>>
        /// <summary>
        /// Plain pass-through using the parameter name kriter.
        /// </summary>
        public AksFiltreliDegisimBilgisiSonucu AksOkuDegisenlerFiltreliServis(AksOkuDegisenlerFiltreliSorguKriteri kriter, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuDegisenlerFiltreliServis(kriter, pKontrol);
        }
        #endregion

        #region METHOD<<VatandasDegisenServis>>
        /// <summary>
        /// Single VatandasDegisenListesiSorguKriteri forwarded unchanged.
        /// </summary>
        public VatandasDegisenListesiSonucu VatandasDegisenServis(VatandasDegisenListesiSorguKriteri kriter, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.VatandasDegisenServis(kriter, pKontrol);
        }
        #endregion

        #region METHOD<<TCKKBasvuruDetaySorgulamaServis>>
        /// <summary>
        /// Single TCKKBasvuruDetaySorguKriteri forwarded unchanged.
        /// </summary>
        public TCKKBasvuruDetaySonucu TCKKBasvuruDetaySorgulamaServis(TCKKBasvuruDetaySorguKriteri kriter, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.TCKKBasvuruDetaySorgulamaServis(kriter, pKontrol);
        }
        #endregion

        #region METHOD<<TCKKFotografServis>>
        /// <summary>
        /// Returns a TCKKFotografBilgisiSonucu for one criterion.
        /// </summary>
        public TCKKFotografBilgisiSonucu TCKKFotografServis(TCKKFotografSorguKriteri kriter, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.TCKKFotografServis(kriter, pKontrol);
        }
        #endregion

        #region METHOD<<ParametreSorgulamaServis>>
        /// <summary>
        /// Single ParametreSorgulamaSorguKriteri forwarded unchanged.
        /// </summary>
        public ParametreBilgisiSonucu ParametreSorgulamaServis(ParametreSorgulamaSorguKriteri kriter, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.ParametreSorgulamaServis(kriter, pKontrol);
        }
        #endregion

        #region METHOD<<BilesenNoSorgulaAdresServis>>
        /// <summary>
        /// List-based; the parameter is named kriterListesi.
        /// </summary>
        public BilesenNoIleAdresBilgisiSonucu BilesenNoSorgulaAdresServis(System.Collections.Generic.List<BilesenNoSorgulaAdresSorguKriteri> kriterListesi, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.BilesenNoSorgulaAdresServis(kriterListesi, pKontrol);
        }
        #endregion

        #region METHOD<<TCKKveCuzdanSorgulaTCKimlikNoServis>>
        /// <summary>
        /// List-based with the same parameter name as BilesenNoSorgulaAdresServis.
        /// </summary>
        public TCKKveCuzdanBilgisiSonucu TCKKveCuzdanSorgulaTCKimlikNoServis(System.Collections.Generic.List<TCKKveCuzdanSorgulaTCKimlikNoSorguKriteri> kriterListesi, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.TCKKveCuzdanSorgulaTCKimlikNoServis(kriterListesi, pKontrol);
        }
        #endregion

        #region METHOD<<TCKKAktifBasvuruServis>>
        /// <summary>
        /// A list of TCKKAktifBasvuruSorguKriteri is forwarded whole.
        /// </summary>
        public TCKKAktifBasvuruBilgisiSonucu TCKKAktifBasvuruServis(System.Collections.Generic.List<TCKKAktifBasvuruSorguKriteri> kriterListesi, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.TCKKAktifBasvuruServis(kriterListesi, pKontrol);
        }
        #endregion

        #region METHOD<<MaviKartDegisenServis>>
        /// <summary>
        /// Single criterion, like the other ...DegisenServis methods.
        /// </summary>
        public MaviKartDegisenListesiSonucu MaviKartDegisenServis(MaviKartDegisenListesiSorguKriteri kriter, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.MaviKartDegisenServis(kriter, pKontrol);
        }
        #endregion

        #region METHOD<<YabanciDegisenServis>>
        /// <summary>
        /// Single criterion returning YabanciDegisenListesiSonucu.
        /// </summary>
        public YabanciDegisenListesiSonucu YabanciDegisenServis(YabanciDegisenListesiSorguKriteri kriter, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YabanciDegisenServis(kriter, pKontrol);
        }
        #endregion

        #region METHOD<<TCKimlikNoSorgulaTarihceliAdresServis>>
        /// <summary>
        /// List-based address lookup; the list is forwarded whole.
        /// </summary>
        public KisiTarihceliAdresBilgileriSonucu TCKimlikNoSorgulaTarihceliAdresServis(System.Collections.Generic.List<TCKimlikNoileTarihceliAdresSorguKriteri> kriterListesi, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.TCKimlikNoSorgulaTarihceliAdresServis(kriterListesi, pKontrol);
        }
        #endregion

        #region METHOD<<VatandasOlayTarihServis>>
        /// <summary>
        /// Single VatandasOlayTarihSorguKriteri forwarded unchanged.
        /// </summary>
        public VatandasOlayTarihSonucu VatandasOlayTarihServis(VatandasOlayTarihSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.VatandasOlayTarihServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksIlceyeBagliBeldeOlmKoyServis>>
        /// <summary>
        /// Single criterion returning IlceyeBagliKoySonucu.
        /// </summary>
        public IlceyeBagliKoySonucu AksIlceyeBagliBeldeOlmKoyServis(IlceyeBagliKoySorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksIlceyeBagliBeldeOlmKoyServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<AksIlceyeBagliBeldeServis>>
        /// <summary>
        /// Single criterion returning IlceyeBagliBeldeSonucu.
        /// </summary>
        public IlceyeBagliBeldeSonucu AksIlceyeBagliBeldeServis(IlceyeBagliBeldeSorguKriteri kriteri, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksIlceyeBagliBeldeServis(kriteri, pKontrol);
        }
        #endregion

        #region METHOD<<BilesikKutukSorgulaKimlikNoServis>>
        /// <summary>
        /// Batch lookup over BilesikKutukSorgulaKimlikNoSorguKriteri entries.
        /// </summary>
        public BilesikKutukBilgileriSonucu BilesikKutukSorgulaKimlikNoServis(System.Collections.Generic.List<BilesikKutukSorgulaKimlikNoSorguKriteri> list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.BilesikKutukSorgulaKimlikNoServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<AdresDogrulamaServis>>
        public AdresDogrulamaBilgileriSonucu AdresDogrulamaServis(AdresDogrulamaSorguKriteri list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AdresDegisimSorgulaYetkiliIdareServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<KisiDurumDegisimServis>>
        /// <summary>
        /// The parameter is named list but holds one KisiDurumDegisimListesiSorguKriteri object.
        /// The same naming runs through the methods that follow.
        /// </summary>
        public KisiDurumDegisimListesiSonucu KisiDurumDegisimServis(KisiDurumDegisimListesiSorguKriteri list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.KisiDurumDegisimServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<EvlenmeBildirimFormuSorgulaServis>>
        /// <summary>
        /// Single EvlenmeBildirimSorguKriteri forwarded unchanged.
        /// </summary>
        public EvlenmeBildirimFormSonucu EvlenmeBildirimFormuSorgulaServis(EvlenmeBildirimSorguKriteri list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.EvlenmeBildirimFormuSorgulaServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<EvlenmeBeyannameSorgulaServis>>
        /// <summary>
        /// Single EvlenmeBeyannameSorguKriteri forwarded unchanged.
        /// </summary>
        public EvlenmeBeyannameBilgisiSonucu EvlenmeBeyannameSorgulaServis(EvlenmeBeyannameSorguKriteri list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.EvlenmeBeyannameSorgulaServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<YabanciStatuDegisenServis>>
        /// <summary>
        /// Single criterion returning YabanciStatuDegisenListesiSonucu.
        /// </summary>
        public YabanciStatuDegisenListesiSonucu YabanciStatuDegisenServis(YabanciStatuDegisenListesiSorguKriteri list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.YabanciStatuDegisenServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<AdresDegisimSorgulaYetkiliIdareServis>>
        /// <summary>
        /// Single AdresDegisimYetkiliIdareSorguKriteri forwarded unchanged.
        /// </summary>
        public AdresDegisimYetkiliIdareSonucu AdresDegisimSorgulaYetkiliIdareServis(AdresDegisimYetkiliIdareSorguKriteri list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AdresDegisimSorgulaYetkiliIdareServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<AksOkuYetkiliDegisenlerServis>>
        /// <summary>
        /// Single criterion returning AksYetkiliDegisimListesiSonucu.
        /// </summary>
        public AksYetkiliDegisimListesiSonucu AksOkuYetkiliDegisenlerServis(AksOkuYetkiliDegisenlerSorguKriteri list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AksOkuYetkiliDegisenlerServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<AdresteOturanDegisenServis>>
        /// <summary>
        /// Single criterion returning AdresteOturanDegisenListesiSonucu.
        /// </summary>
        public AdresteOturanDegisenListesiSonucu AdresteOturanDegisenServis(AdresteOturanDegisenListesiSorguKriteri list, ServisIstek pKontrol)
        {
            return KpsIslemleriCI.AdresteOturanDegisenServis(list, pKontrol);
        }
        #endregion

        #region METHOD<<YakinlikListesiAraTCNoServis>>
        /// <summary>
        /// The only method that runs a request check of its own before delegating.
        /// </summary>
        public YakinlikServisiAileBilgisiSonucu YakinlikListesiAraTCNoServis(System.Collections.Generic.List<YakinlikListesiAraTCNoSorguKriteri> list, ServisIstek pKontrol)
        {
            // Runs first, so whatever IstekKontrol does with pKontrol happens before the lookup.
            // If it throws, KpsIslemleriCI is never called. The same pKontrol object is then
            // passed on.
            ServisIstekIslemCI.IstekKontrol(pKontrol);
            return KpsIslemleriCI.YakinlikListesiAraTCNoServis(list, pKontrol);
        }
        #endregion
    }
    #endregion
}
