/*
 * Declares a WCF service contract shared by the service implementation and its client proxies; the
 * interface holds no logic and only fixes the request and reply shape of each operation. Every
 * operation ends with a ServisIstek parameter named pKontrol, placed after its own input. That
 * input is one criteria object, a List of criteria objects, or plain values such as a long key,
 * strings and DateTime stamps. Request and result types come from per-operation namespaces under
 * ElbeDor.Lib, so types with the same simple name in different namespaces are still different CLR
 * types. The interface itself sets no required order of calls.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Collections.Generic;
using System.ServiceModel;



namespace ElbeDor.Lib.CInterface
{
    /// <summary>
    /// ServiceContract sets no Name or Namespace here, so WCF takes the contract name from the
    /// interface name and uses its default namespace. Renaming the interface therefore changes the
    /// contract that existing endpoints and clients are bound to.
    /// </summary>
    [ServiceContract]
    public interface IKpsServisSV
    {
        /// <summary>
        /// None of the OperationContract attributes in this interface set Name, Action or IsOneWay,
        /// so every operation is request-reply and its action is built from the method name.
        /// Renaming a method changes the wire contract, and adding an overload with an existing
        /// name fails, because WCF needs unique operation names. This operation takes a List of
        /// criteria, so one call can carry several lookups and gets back one result object.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.CuzdanSorgulaSeriNoServis.CuzdanBilgisiSonucu CuzdanSorgulaSeriNoServis(List<ElbeDor.Lib.CuzdanSorgulaSeriNoServis.CuzdanSorgulaSeriNoSorguKriteri> list, ServisIstek pKontrol);
        /// <summary>
        /// Takes a single criteria object rather than a List. Its IlSonucu is the type in the
        /// AksOkuTumIlServis namespace, not the IlSonucu that AksOkuIlServis returns, so the two
        /// results cannot be used in place of each other.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AksOkuTumIlServis.IlSonucu AksOkuTumIlServis(ElbeDor.Lib.AksOkuTumIlServis.AksOkuTumIlSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// The IlceSonucu returned here and the one returned by AksOkuIlceServis share a simple
        /// name but live in different namespaces, so they are separate types.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AksOkuTumIleBagliIlceServis.IlceSonucu AksOkuTumIleBagliIlceServis(ElbeDor.Lib.AksOkuTumIleBagliIlceServis.AksOkuTumIleBagliIlceSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// Like the Il and Ilce pair above, this BucakSonucu and the one from AksOkuBucakServis are
        /// distinct types with the same simple name.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AksOkuTumIlceyeBagliBucakServis.BucakSonucu AksOkuTumIlceyeBagliBucakServis(ElbeDor.Lib.AksOkuTumIlceyeBagliBucakServis.AksOkuTumIlceyeBagliBucakSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// Single-criteria lookup. Its BeldeSonucu type is used by no other operation in this
        /// contract.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AksOkuTumBucagaBagliBeldeServis.BeldeSonucu AksOkuTumBucagaBagliBeldeServis(ElbeDor.Lib.AksOkuTumBucagaBagliBeldeServis.AksOkuTumBucagaBagliBeldeSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// Three operations return a type named MahalleSonucu: this one,
        /// AksOkuTumIlceyeBagliMahalleServis and AksOkuMahalleServis. Each comes from its own
        /// namespace, so code that handles one does not compile against the others.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AksOkuTumKoyeBagliMahalleServis.MahalleSonucu AksOkuTumKoyeBagliMahalleServis(ElbeDor.Lib.AksOkuTumKoyeBagliMahalleServis.AksOkuTumKoyeBagliMahalleSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// The CsbmSonucu here comes from the AksOkuTumMahalleyeBagliCsbmServis namespace.
        /// AksOkuCsbmServis returns its own CsbmSonucu and takes a List instead of one criteria
        /// object.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AksOkuTumMahalleyeBagliCsbmServis.CsbmSonucu AksOkuTumMahalleyeBagliCsbmServis(ElbeDor.Lib.AksOkuTumMahalleyeBagliCsbmServis.AksOkuTumMahalleyeBagliCsbmSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// The BinaSonucu here and the one from AksOkuBinaServis are separate types.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AksOkuTumCsbmyeBagliBinaServis.BinaSonucu AksOkuTumCsbmyeBagliBinaServis(ElbeDor.Lib.AksOkuTumCsbmyeBagliBinaServis.AksOkuTumCsbmyeBagliBinaSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// The BagimsizBolumSonucu here and the one from AksOkuBagimsizServis are separate types.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AksOkuTumBinayaBagliBgmszServis.BagimsizBolumSonucu AksOkuTumBinayaBagliBgmszServis(ElbeDor.Lib.AksOkuTumBinayaBagliBgmszServis.AksOkuTumBinayaBagliBgmszSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksOkuTumIlceyeBagliMahalleServis.MahalleSonucu AksOkuTumIlceyeBagliMahalleServis(ElbeDor.Lib.AksOkuTumIlceyeBagliMahalleServis.AksOkuTumIlceyeBagliMahalleSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// KoySonucu is also declared in the AksOkuKoyServis and AksOkuTumBucBaglBeldeOlmKoyServis
        /// namespaces, giving three distinct result types with this name.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AksOkuTumBucagaBagliKoyServis.KoySonucu AksOkuTumBucagaBagliKoyServis(ElbeDor.Lib.AksOkuTumBucagaBagliKoyServis.AksOkuTumBucagaBagliKoySorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksOkuBagimsizServis.BagimsizBolumSonucu AksOkuBagimsizServis(ElbeDor.Lib.AksOkuBagimsizServis.BagimsizBolumSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// Batch lookup. The parameter name list becomes the element name in the request message,
        /// so renaming it breaks existing callers even though C# callers would not notice.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.KisiSorgulaKisiBilgiServis.KisiBilgilerindenKisiBilgisiSonucu KisiSorgulaKisiBilgiServis(List<ElbeDor.Lib.KisiSorgulaKisiBilgiServis.KisiSorgulaKisiBilgiSorguKriteri> list, ServisIstek pKontrol);
        /// <summary>
        /// Batch lookup. A client generated from service metadata may see this List parameter as an
        /// array, depending on its collection settings.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.MaviKartSorgulaKisiBilgiServis.MaviKartliKisiBilgisiSonucu MaviKartSorgulaKisiBilgiServis(List<ElbeDor.Lib.MaviKartSorgulaKisiBilgiServis.MaviKartSorgulaKisiBilgiSorguKriteri> list, ServisIstek pKontrol);
        /// <summary>
        /// Batch lookup over KisiBilgisiIleYbKisiSorguKriteri items, returning one
        /// KisiBilgisiIleYbKisiBilgisiSonucu for the whole list.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.YbKisiSorgulaKisiBilgiServis.KisiBilgisiIleYbKisiBilgisiSonucu YbKisiSorgulaKisiBilgiServis(List<ElbeDor.Lib.YbKisiSorgulaKisiBilgiServis.KisiBilgisiIleYbKisiSorguKriteri> list, ServisIstek pKontrol);
        /// <summary>
        /// Batch lookup. Like the operations around it, it pairs a criteria type and a result type
        /// from a namespace named after the method.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.KisiSorgulaKayitYeriServis.KayitYerindenKisiBilgisiSonucu KisiSorgulaKayitYeriServis(List<ElbeDor.Lib.KisiSorgulaKayitYeriServis.KayitYerindenKisiSorguKriteri> list, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.YbKisiSorgulaYbKimlikNoServis.YbKimlikNoIleYbKisiBilgisiSonucu YbKisiSorgulaYbKimlikNoServis(List<ElbeDor.Lib.YbKisiSorgulaYbKimlikNoServis.YbKisiSorgulaYbKimlikNoSorguKriteri> list, ServisIstek pKontrol);
        /// <summary>
        /// Batch lookup. Its namespace supplies both the element type of the List and the returned
        /// CuzdanSatisYeriSonucu.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.CuzdanSatisYeriSorgulaServis.CuzdanSatisYeriSonucu CuzdanSatisYeriSorgulaServis(List<ElbeDor.Lib.CuzdanSatisYeriSorgulaServis.CuzdanSatisYeriSorguKriteri> list, ServisIstek pKontrol);
        /// <summary>
        /// This operation and HukukenGecersizCzdnSorgulaTCNoServis both return a type named
        /// HukukenGecersizCuzdanSonucu, but each comes from its own namespace. They also differ in
        /// their criteria types.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.HukukenGecersizCzdnSorgulaSeriNoServis.HukukenGecersizCuzdanSonucu HukukenGecersizCzdnSorgulaSeriNoServis(ElbeDor.Lib.HukukenGecersizCzdnSorgulaSeriNoServis.SeriNoIleHukukenGecersizCuzdanSorgulaSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.HukukenGecersizCzdnSorgulaTCNoServis.HukukenGecersizCuzdanSonucu HukukenGecersizCzdnSorgulaTCNoServis(ElbeDor.Lib.HukukenGecersizCzdnSorgulaTCNoServis.TCNoIleHukukenGecersizCuzdanSorgulaSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// Single-criteria call, unlike the List-based calls around it.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.CuzdanAlimSorgulaServis.CuzdanAlimSonucu CuzdanAlimSorgulaServis(ElbeDor.Lib.CuzdanAlimSorgulaServis.CuzdanAlimSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// NkoSorgulaKayitYeriServis also returns a type named NkoSonucu, from its own namespace.
        /// Both operations take a List of criteria.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.NkoSorgulaTCKimlikNoServis.NkoSonucu NkoSorgulaTCKimlikNoServis(List<ElbeDor.Lib.NkoSorgulaTCKimlikNoServis.NkoTCKimlikNoSorguKriteri> list, ServisIstek pKontrol);
        /// <summary>
        /// PrmCiltKodundanCiltAdiServis and PrmCiltAdindanCiltKoduServis each return a type named
        /// CiltSonucu, declared in different namespaces. PrmCiltSorgulaServis returns a third type,
        /// CiltListeSonucu.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.PrmCiltKodundanCiltAdiServis.CiltSonucu PrmCiltKodundanCiltAdiServis(ElbeDor.Lib.PrmCiltKodundanCiltAdiServis.PrmCiltSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksOkuBelediyeServis.BelediyeSonucu AksOkuBelediyeServis(ElbeDor.Lib.AksOkuBelediyeServis.BelediyeSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksOkuBinaServis.BinaSonucu AksOkuBinaServis(ElbeDor.Lib.AksOkuBinaServis.BinaSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksOkuBucakServis.BucakSonucu AksOkuBucakServis(ElbeDor.Lib.AksOkuBucakServis.BucakSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// Takes a List even though its parameter is named kriteri. The name is part of the
        /// message, so it stays as it is.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AksOkuCsbmServis.CsbmSonucu AksOkuCsbmServis(List<ElbeDor.Lib.AksOkuCsbmServis.CsbmSorguKriteri> kriteri, ServisIstek pKontrol);
        /// <summary>
        /// AksOkuDegisenlerServis, AksOkuDegisenlerFiltreliServis and AksOkuYetkiliDegisenlerServis
        /// each use their own criteria and result types, so their results are not interchangeable.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AksOkuDegisenlerServis.AksDegisimListesiSonucu AksOkuDegisenlerServis(ElbeDor.Lib.AksOkuDegisenlerServis.AksOkuDegisenlerSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.PrmCiltAdindanCiltKoduServis.CiltSonucu PrmCiltAdindanCiltKoduServis(ElbeDor.Lib.PrmCiltAdindanCiltKoduServis.PrmCiltKoduSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksOkuIlceServis.IlceSonucu AksOkuIlceServis(ElbeDor.Lib.AksOkuIlceServis.IlceSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksOkuIlServis.IlSonucu AksOkuIlServis(ElbeDor.Lib.AksOkuIlServis.IlSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksOkuIlOzelIdaresiServis.IlOzelIdaresiSonucu AksOkuIlOzelIdaresiServis(ElbeDor.Lib.AksOkuIlOzelIdaresiServis.IlOzelIdaresiSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksOkuKoyServis.KoySonucu AksOkuKoyServis(ElbeDor.Lib.AksOkuKoyServis.KoySorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksOkuKurumServis.KurumSonucu AksOkuKurumServis(ElbeDor.Lib.AksOkuKurumServis.KurumSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksOkuMahalleServis.MahalleSonucu AksOkuMahalleServis(ElbeDor.Lib.AksOkuMahalleServis.MahalleSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksOkuOsbServis.OsbSonucu AksOkuOsbServis(ElbeDor.Lib.AksOkuOsbServis.OsbSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// Returns KurumlarSonucu, a different type from the KurumSonucu returned by
        /// AksOkuKurumServis.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AksOkuTumKurumServis.KurumlarSonucu AksOkuTumKurumServis(ElbeDor.Lib.AksOkuTumKurumServis.AksOkuTumKurumSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksOkuTumBucBaglBeldeOlmKoyServis.KoySonucu AksOkuTumBucBaglBeldeOlmKoyServis(ElbeDor.Lib.AksOkuTumBucBaglBeldeOlmKoyServis.AksOkuTumBucBaglBeldeOlmKoySorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// Batch call taking a List of AcikAdresSorguKriteri and returning a single
        /// AcikAdresSonucu.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AksAcikAdresServis.AcikAdresSonucu AksAcikAdresServis(List<ElbeDor.Lib.AksAcikAdresServis.AcikAdresSorguKriteri> list, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.PrmCiltSorgulaServis.CiltListeSonucu PrmCiltSorgulaServis(ElbeDor.Lib.PrmCiltSorgulaServis.PrmCiltSorgulaSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// This operation and the three that follow each take one criteria object and return a
        /// result type from a namespace of their own.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.BosanmaIstatistikSorgulaServis.BosanmaIstatistikSonucu BosanmaIstatistikSorgulaServis(ElbeDor.Lib.BosanmaIstatistikSorgulaServis.BosanmaIstatistikSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.DogumIstatistikSorgulaServis.DogumIstatistikSonucu DogumIstatistikSorgulaServis(ElbeDor.Lib.DogumIstatistikSorgulaServis.DogumIstatistikSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.EvlenmeIstatistikSorgulaServis.EvlenmeIstatistikSonucu EvlenmeIstatistikSorgulaServis(ElbeDor.Lib.EvlenmeIstatistikSorgulaServis.EvlenmeIstatistikSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.OlumIstatistikSorgulaServis.OlumIstatistikSonucu OlumIstatistikSorgulaServis(ElbeDor.Lib.OlumIstatistikSorgulaServis.OlumIstatistikSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// Batch call, unlike the single-criteria statistics operations before it.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.EvlenmeKayitYerSorgulaServis.EvlenmeKayitYerSonucu EvlenmeKayitYerSorgulaServis(List<ElbeDor.Lib.EvlenmeKayitYerSorgulaServis.EvlenmeKayitYerSorguKriteri> list, ServisIstek pKontrol);
        /// <summary>
        /// The Listele operations from here down to HayatiIstOlumListeleServis take one criteria
        /// object and return a list-result type from their own namespaces.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.OlayListeleServis.OlayListesiSonucu OlayListeleServis(ElbeDor.Lib.OlayListeleServis.OlayListeleSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.KisiListeleServis.KisiListesiSonucu KisiListeleServis(ElbeDor.Lib.KisiListeleServis.KisiListeleSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.HukukenGecersizCzdnListeleServis.HukukenGecersizCuzdanListesiSonucu HukukenGecersizCzdnListeleServis(ElbeDor.Lib.HukukenGecersizCzdnListeleServis.HukukenGecersizCuzdanListeleSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.HayatiIstBosanmaListeleServis.HayatiIstBosanmaListesiSonucu HayatiIstBosanmaListeleServis(ElbeDor.Lib.HayatiIstBosanmaListeleServis.HayatiIstBosanmaSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.HayatiIstDogumListeleServis.HayatiIstDogumListesiSonucu HayatiIstDogumListeleServis(ElbeDor.Lib.HayatiIstDogumListeleServis.HayatiIstDogumSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.HayatiIstEvlenmeListeleServis.HayatiIstEvlenmeListesiSonucu HayatiIstEvlenmeListeleServis(ElbeDor.Lib.HayatiIstEvlenmeListeleServis.HayatiIstEvlenmeSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.HayatiIstOlumListeleServis.HayatiIstOlumListesiSonucu HayatiIstOlumListeleServis(ElbeDor.Lib.HayatiIstOlumListeleServis.HayatiIstOlumSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// AileListesiAraTCNoServis and YakinlikListesiAraTCNoServis both take a List, but their
        /// criteria and result types come from different namespaces.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AileListesiAraTCNoServis.AileBilgisiSonucu AileListesiAraTCNoServis(List<ElbeDor.Lib.AileListesiAraTCNoServis.AileListesiAraTCNoSorguKriteri> list, ServisIstek pKontrol);
        /// <summary>
        /// The OlayDetay operations from here down to OlayDetayVelayetSorgulamaServis each take one
        /// criteria object and return a detail-result type. Most take these types from a namespace
        /// named after the method.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.OlayDetayBosanmaIptaliSorgulamaServis.OlayDetayBosanmaIptalBilgisiSonucu OlayDetayBosanmaIptaliSorgulamaServis(ElbeDor.Lib.OlayDetayBosanmaIptaliSorgulamaServis.OlayDetayBosanmaIptalSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.OlayDetayDogumSorgulamaServis.OlayDetayDogumBilgisiSonucu OlayDetayDogumSorgulamaServis(ElbeDor.Lib.OlayDetayDogumSorgulamaServis.OlayDetayDogumSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.OlayDetayEvlatSorgulamaServis.OlayDetayEvlatBilgisiSonucu OlayDetayEvlatSorgulamaServis(ElbeDor.Lib.OlayDetayEvlatSorgulamaServis.OlayDetayEvlatSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.OlayDetayEvlenmeSorgulamaServis.OlayDetayEvlenmeBilgisiSonucu OlayDetayEvlenmeSorgulamaServis(ElbeDor.Lib.OlayDetayEvlenmeSorgulamaServis.OlayDetayEvlenmeSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.OlayDetayEvlilikBitimSorgulamaServis.OlayDetayEvlilikBitimBilgisiSonucu OlayDetayEvlilikBitimSorgulamaServis(ElbeDor.Lib.OlayDetayEvlilikBitimSorgulamaServis.OlayDetayEvlilikBitimSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.OlayDetayGaipSorgulamaServis.OlayDetayGaipBilgisiSonucu OlayDetayGaipSorgulamaServis(ElbeDor.Lib.OlayDetayGaipSorgulamaServis.OlayDetayGaipSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// The types for this operation come from the ElbeDor.Lib.Servis082 namespace, not from a
        /// namespace named after the method. Look them up by namespace when changing them.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis082.OlayDetayIdariKayitDuzeltBilgisiSonucu OlayDetayIdariKayitDuzeltSorgulamaServis(ElbeDor.Lib.Servis082.OlayDetayIdariKayitDuzeltSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.OlayDetayKayitDuzeltmeSorgulamaServis.OlayDetayKayitDuzeltmeBilgisiSonucu OlayDetayKayitDuzeltmeSorgulamaServis(ElbeDor.Lib.OlayDetayKayitDuzeltmeSorgulamaServis.OlayDetayKayitDuzeltmeSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.OlayDetayKayitSilmeSorgulamaServis.OlayDetayKayitSilmeBilgisiSonucu OlayDetayKayitSilmeSorgulamaServis(ElbeDor.Lib.OlayDetayKayitSilmeSorgulamaServis.OlayDetayKayitSilmeSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// The types for this operation come from ElbeDor.Lib.Servis085, not from a namespace named
        /// after the method.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis085.OlayDetayMukerrerKayitSilmeBilgisiSonucu OlayDetayMukerrerKayitSilmeSorgulamaServis(ElbeDor.Lib.Servis085.OlayDetayMukerrerKayitSilmeSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.OlayDetayOlumSorgulamaServis.OlayDetayOlumBilgisiSonucu OlayDetayOlumSorgulamaServis(ElbeDor.Lib.OlayDetayOlumSorgulamaServis.OlayDetayOlumSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.OlayDetaySoybagSorgulamaServis.OlayDetaySoybagBilgisiSonucu OlayDetaySoybagSorgulamaServis(ElbeDor.Lib.OlayDetaySoybagSorgulamaServis.OlayDetaySoybagSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.OlayDetayTanimaSorgulamaServis.OlayDetayTanimaBilgisiSonucu OlayDetayTanimaSorgulamaServis(ElbeDor.Lib.OlayDetayTanimaSorgulamaServis.OlayDetayTanimaSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.OlayDetayVasiyetSorgulamaServis.OlayDetayVasiyetBilgisiSonucu OlayDetayVasiyetSorgulamaServis(ElbeDor.Lib.OlayDetayVasiyetSorgulamaServis.OlayDetayVasiyetSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.OlayDetayVatandasSorgulamaServis.OlayDetayVatandasBilgisiSonucu OlayDetayVatandasSorgulamaServis(ElbeDor.Lib.OlayDetayVatandasSorgulamaServis.OlayDetayVatandasSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.OlayDetayVelayetSorgulamaServis.OlayDetayVelayetBilgisiSonucu OlayDetayVelayetSorgulamaServis(ElbeDor.Lib.OlayDetayVelayetSorgulamaServis.OlayDetayVelayetSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// Returns a bare bool instead of a result object, so the reply carries nothing beyond true
        /// or false. If the call cannot be completed, the client proxy raises an exception; it does
        /// not return false.
        /// </summary>
        [OperationContract]
        bool SistemAyaktaServis(ElbeDor.Lib.SistemAyaktaServis.SistemAyaktaSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// Batch call whose NkoSonucu comes from the NkoSorgulaKayitYeriServis namespace, a
        /// different type from the one NkoSorgulaTCKimlikNoServis returns.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.NkoSorgulaKayitYeriServis.NkoSonucu NkoSorgulaKayitYeriServis(List<ElbeDor.Lib.NkoSorgulaKayitYeriServis.NkoKayitYeriSorguKriteri> list, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksOkuCevreSehircilikServis.CevreSehircilikSonucu AksOkuCevreSehircilikServis(ElbeDor.Lib.AksOkuCevreSehircilikServis.CevreSehircilikSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksOkuSerbestBolgeServis.SerbestBolgeSonucu AksOkuSerbestBolgeServis(ElbeDor.Lib.AksOkuSerbestBolgeServis.SerbestBolgeSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// The types come from ElbeDor.Lib.Servis123, and the parameter is named kriter rather than
        /// kriteri. Both the method name and the parameter name are part of the message.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis123.YerlesimYerindeOturanlarBilgisiSonucu YerlesimYerindeOturanlarBilgiServis(ElbeDor.Lib.Servis123.YerlesimYerindeOturanlarBilgiSorguKriteri kriter, ServisIstek pKontrol);
        /// <summary>
        /// Takes a List under the parameter name kriteri.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AksOkuBinaNodanBinaGetirServis.BinaNodanBinaSonucu AksOkuBinaNodanBinaGetirServis(List<ElbeDor.Lib.AksOkuBinaNodanBinaGetirServis.BinaNodanBinaSorguKriteri> kriteri, ServisIstek pKontrol);
        /// <summary>
        /// Batch call whose types come from ElbeDor.Lib.Servis125.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis125.YerlesimYerindeOturanlarYetkiliIdareBilgisiSonucu YerlesimYerindeOturanlarYetkiliIdareBilgiServis(List<ElbeDor.Lib.Servis125.YerlesimYerindeOturanlarYetkiliIdareBilgiSorguKriteri> list, ServisIstek pKontrol);
        /// <summary>
        /// DisTemsilcilikOkuServis and AkrediteDisTemsilcilikOkuServis each take one criteria
        /// object with its own types.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.DisTemsilcilikOkuServis.DisTemsilcilikSonucu DisTemsilcilikOkuServis(ElbeDor.Lib.DisTemsilcilikOkuServis.DisTemsilcilikSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AkrediteDisTemsilcilikOkuServis.AkrediteDisTemsilcilikSonucu AkrediteDisTemsilcilikOkuServis(ElbeDor.Lib.AkrediteDisTemsilcilikOkuServis.AkrediteDisTemsilcilikSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksOkuEsBinaServis.EsBinaSonucu AksOkuEsBinaServis(ElbeDor.Lib.AksOkuEsBinaServis.EsBinaSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksOkuBagimsizBolumAdresNoServis.BagimsizBolumAdresNoSonucu AksOkuBagimsizBolumAdresNoServis(ElbeDor.Lib.AksOkuBagimsizBolumAdresNoServis.BagimsizBolumAdresNoSorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksKoyKurumuSorgulaServis.KoyKurumuSonucu AksKoyKurumuSorgulaServis(ElbeDor.Lib.AksKoyKurumuSorgulaServis.KoyKurumuSorgulaSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// Takes a List under the parameter name kriteri. It returns BagimsizBolumBinaNoSonucu,
        /// which is separate from the BagimsizBolumAdresNoSonucu returned by the operation two
        /// entries above.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AksOkuBagimsizBolumBinaNoServis.BagimsizBolumBinaNoSonucu AksOkuBagimsizBolumBinaNoServis(List<ElbeDor.Lib.AksOkuBagimsizBolumBinaNoServis.BagimsizBolumBinaNoSorguKriteri> kriteri, ServisIstek pKontrol);
        /// <summary>
        /// Batch call. TCKimlikNoSorgulaTarihceliAdresServis, further down, takes its criteria list
        /// from ElbeDor.Lib.Servis200 and returns a different result type.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.KimlikNoSorgulaAdresServis.KimlikNoileKisiAdresBilgileriSonucu KimlikNoSorgulaAdresServis(List<ElbeDor.Lib.KimlikNoSorgulaAdresServis.KimlikNoileAdresSorguKriteri> list, ServisIstek pKontrol);
        /// <summary>
        /// The types come from ElbeDor.Lib.Servis138, while the next operation,
        /// AksIlceyeBagliBucakVeKoyServis, uses a namespace named after itself.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis138.IlceyeBagliBucakKoyVeBagliBilgisiSonucu AksIlceyeBagliBucakKoyVeBaglilariServis(List<ElbeDor.Lib.Servis138.IlceyeBagliBucakKoyVeBaglilariSorguKriteri> list, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksIlceyeBagliBucakVeKoyServis.IlceyeBagliBucakVeKoyBilgisiSonucu AksIlceyeBagliBucakVeKoyServis(List<ElbeDor.Lib.AksIlceyeBagliBucakVeKoyServis.IlceyeBagliBucakVeKoySorguKriteri> list, ServisIstek pKontrol);
        /// <summary>
        /// Batch call whose types come from ElbeDor.Lib.Servis140.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis140.YetkiliIdareyeBagliMahalleVeSokakBilgisiSonucu AksYetkiliIdareyeBagliMahalleSokakServis(List<ElbeDor.Lib.Servis140.YetkiliIdareyeBagliMahalleVeSokakSorguKriteri> list, ServisIstek pKontrol);
        /// <summary>
        /// This method's types come from the AksIlceyeBagliTumMahalleVeSokakServis namespace, while
        /// the method actually named AksIlceyeBagliTumMahalleVeSokakServis takes its types from
        /// Servis158. The method name and the namespace name do not line up here.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AksIlceyeBagliTumMahalleVeSokakServis.IlceyeBagliTumMahalleVeSokakBilgisiSonucu AksIlceyeBagliMahalleVeSokakServis(List<ElbeDor.Lib.AksIlceyeBagliTumMahalleVeSokakServis.IlceyeBagliTumMahalleVeSokakSorguKriteri> list, ServisIstek pKontrol);
        /// <summary>
        /// Batch call taking a List of NkoMaviKartSorguKriteri.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.NkoMaviKartSorgulaServis.NkoMaviKartSonucu NkoMaviKartSorgulaServis(List<ElbeDor.Lib.NkoMaviKartSorgulaServis.NkoMaviKartSorguKriteri> list, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.MaviKartCuzdanSorgulaSeriNoServis.MaviKartBilgisiSonucu MaviKartCuzdanSorgulaSeriNoServis(List<ElbeDor.Lib.MaviKartCuzdanSorgulaSeriNoServis.MaviKartBilgisiSorgulaSeriNoSorguKriteri> list, ServisIstek pKontrol);
        /// <summary>
        /// The Servis155_1 operations start here. EskiYapiRuhsatKaydet, YapiRuhsatGuncelle and
        /// YapiRuhsatKaydet all take a YapiRuhsatModelBilgi20130101 and return the same result
        /// wrapper. The other operations in the group address a record by the long bultenNo instead
        /// of a model.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis155_1.ServisSonucYapiRuhsatModelBilgi20130101 EskiYapiRuhsatKaydet(ElbeDor.Lib.Servis155_1.YapiRuhsatModelBilgi20130101 yapiRuhsatModel, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis155_1.ServisSonucYapiRuhsatModelBilgi20130101 YapiRuhsatGuncelle(ElbeDor.Lib.Servis155_1.YapiRuhsatModelBilgi20130101 yapiRuhsatModel, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis155_1.ServisSonucYapiRuhsatModelBilgi20130101 YapiRuhsatKaydet(ElbeDor.Lib.Servis155_1.YapiRuhsatModelBilgi20130101 yapiRuhsatModel, ServisIstek pKontrol);
        /// <summary>
        /// Reads by bultenNo alone and returns the same wrapper type as the save and update calls.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis155_1.ServisSonucYapiRuhsatModelBilgi20130101 YapiRuhsatOku(long bultenNo, ServisIstek pKontrol);
        /// <summary>
        /// Unlike YapiRuhsatOnayla, this takes an extra islemGerekcesi string. The
        /// DataContractSerializer sends DateTime values with their Kind, so mixing local and UTC
        /// values changes what the service receives.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis155_1.ServisSonucLongBilgi20130101 EskiYapiRuhsatOnayla(long bultenNo, string ruhsatNo, DateTime onayTarihi, DateTime gecerlilikTarihi, string islemGerekcesi, ServisIstek pKontrol);
        /// <summary>
        /// InsaatSureciniBaslat and InsaatSureciniBitir both return a Boolean result wrapper. Only
        /// the start call takes tutanakSayi.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis155_1.ServisSonucBooleanBilgi20130101 InsaatSureciniBaslat(long bultenNo, string tutanakSayi, DateTime insaatBaslamaTarih, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis155_1.ServisSonucBooleanBilgi20130101 InsaatSureciniBitir(long bultenNo, DateTime insaatBitisTarih, ServisIstek pKontrol);
        /// <summary>
        /// Returns a Byte result wrapper keyed by bultenNo.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis155_1.ServisSonucByteBilgi20130101 RaporOku(long bultenNo, ServisIstek pKontrol);
        /// <summary>
        /// Takes the YapiBelgeOnayIptalBilgi20130101 from Servis155_1. Servis155_2 and Servis155_3
        /// each declare their own type with that name, so an instance built for one group cannot be
        /// passed to another.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis155_1.ServisSonucStringBilgi20130101 YapiRuhsatOnayIptal(long bultenNo, ElbeDor.Lib.Servis155_1.YapiBelgeOnayIptalBilgi20130101 onayIptal, ServisIstek pKontrol);
        /// <summary>
        /// Returns the same String result wrapper as YapiRuhsatOnayIptal.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis155_1.ServisSonucStringBilgi20130101 YapiRuhsatSil(long bultenNo, ServisIstek pKontrol);
        /// <summary>
        /// Same as EskiYapiRuhsatOnayla but without islemGerekcesi. It returns the Long result
        /// wrapper.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis155_1.ServisSonucLongBilgi20130101 YapiRuhsatOnayla(long bultenNo, string ruhsatNo, DateTime onayTarihi, DateTime gecerlilikTarihi, ServisIstek pKontrol);
        /// <summary>
        /// The Servis155_2 operations start here and follow the Servis155_1 pattern: model-based
        /// save and update calls, plus calls keyed by bultenNo.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis155_2.ServisSonucYapiKullanmaIzinModelBilgi20130101 EskiYapiKullanmaIzinKaydet(ElbeDor.Lib.Servis155_2.YapiKullanmaIzinModelBilgi20130101 yapiKullanmaIzinModel, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis155_2.ServisSonucYapiKullanmaIzinModelBilgi20130101 YapiKullanmaIzinGuncelle(ElbeDor.Lib.Servis155_2.YapiKullanmaIzinModelBilgi20130101 yapiKullanmaIzinModel, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis155_2.ServisSonucYapiKullanmaIzinModelBilgi20130101 YapiKullanmaIzinKaydet(ElbeDor.Lib.Servis155_2.YapiKullanmaIzinModelBilgi20130101 yapiKullanmaIzinModel, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis155_2.ServisSonucYapiKullanmaIzinModelBilgi20130101 YapiKullanmaIzinOku(long bultenNo, ServisIstek pKontrol);
        /// <summary>
        /// Takes belgeNo where the Servis155_1 approval takes ruhsatNo, and has no gecerlilikTarihi
        /// parameter.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis155_2.ServisSonucLongBilgi20130101 EskiYapiKullanmaIzinOnayla(long bultenNo, string belgeNo, DateTime onayTarihi, string islemGerekcesi, ServisIstek pKontrol);
        /// <summary>
        /// Operation names must be unique across the whole contract, so the three report reads are
        /// named RaporOku, YapiKullanmaIzniRaporOku and YananYikilanRaporOku, even though each
        /// takes only bultenNo.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis155_2.ServisSonucByteBilgi20130101 YapiKullanmaIzniRaporOku(long bultenNo, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis155_2.ServisSonucStringBilgi20130101 YapiKullanmaIzinOnayIptal(long bultenNo, ElbeDor.Lib.Servis155_2.YapiBelgeOnayIptalBilgi20130101 onayIptal, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis155_2.ServisSonucStringBilgi20130101 YapiKullanmaIzinSil(long bultenNo, ServisIstek pKontrol);
        /// <summary>
        /// The Servis155_3 operations start here. YananYikilanOku, YananYikilanKaydet,
        /// YananYikilanGuncelle and EskiYananYikilanKaydet share one result wrapper type.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis155_3.ServisSonucYananYikilanModelBilgi20130101 YananYikilanOku(long bultenNo, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis155_3.ServisSonucYananYikilanModelBilgi20130101 YananYikilanKaydet(ElbeDor.Lib.Servis155_3.YananYikilanModelBilgi20130101 yananYikilanModel, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis155_3.ServisSonucYananYikilanModelBilgi20130101 YananYikilanGuncelle(ElbeDor.Lib.Servis155_3.YananYikilanModelBilgi20130101 yananYikilanModel, ServisIstek pKontrol);
        /// <summary>
        /// Takes bultenNo, belgeNo and onayTarihi. EskiYananYikilanOnayla adds islemGerekcesi.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis155_3.ServisSonucLongBilgi20130101 YananYikilanOnayla(long bultenNo, string belgeNo, DateTime onayTarihi, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis155_3.ServisSonucStringBilgi20130101 YananYikilanOnayIptal(long bultenNo, ElbeDor.Lib.Servis155_3.YapiBelgeOnayIptalBilgi20130101 onayIptal, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis155_3.ServisSonucStringBilgi20130101 YananYikilanSil(long bultenNo, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis155_3.ServisSonucYananYikilanModelBilgi20130101 EskiYananYikilanKaydet(ElbeDor.Lib.Servis155_3.YananYikilanModelBilgi20130101 yananYikilanModel, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis155_3.ServisSonucByteBilgi20130101 YananYikilanRaporOku(long bultenNo, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis155_3.ServisSonucLongBilgi20130101 EskiYananYikilanOnayla(long bultenNo, string belgeNo, DateTime onayTarihi, string islemGerekcesi, ServisIstek pKontrol);
        /// <summary>
        /// DegisimleriGetir and AKSBelgeSayfala return the same list wrapper. One takes a long
        /// versiyon and the other a long sayfaNumarasi.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis155_4.ServisSonucYapiBelgeDegisenLogListBilgi20130101 DegisimleriGetir(long versiyon, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis155_4.ServisSonucYapiBelgeDegisenLogListBilgi20130101 AKSBelgeSayfala(long sayfaNumarasi, ServisIstek pKontrol);
        /// <summary>
        /// Takes no input beyond pKontrol and returns the Long result wrapper.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis155_4.ServisSonucLongBilgi20130101 SonVersiyon(ServisIstek pKontrol);
        /// <summary>
        /// Returns a raw List of strings rather than a result wrapper, and takes no input beyond
        /// pKontrol.
        /// </summary>
        [OperationContract]
        List<string> TumParameterleriGetir(ServisIstek pKontrol);
        /// <summary>
        /// Takes a string parametre and returns a List of ParameterTypeContainer from Servis155_5.
        /// ParametreSorgulamaServis, further down, uses unrelated types from Servis177.
        /// </summary>
        [OperationContract]
        List<ElbeDor.Lib.Servis155_5.ParameterTypeContainer> ParametreleriGetir(string parametre, ServisIstek pKontrol);
        /// <summary>
        /// Takes its types from Servis158. Compare AksIlceyeBagliMahalleVeSokakServis above, whose
        /// namespace carries this method's name.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis158.IlceyeBagliTumMahalleVeSokakBilgisiSonucu AksIlceyeBagliTumMahalleVeSokakServis(List<ElbeDor.Lib.Servis158.IlceyeBagliTumMahalleVeSokakSorguKriteri> list, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.IlceNufusMudurluguAdres.IlceNufusMudurluguSonucu IlceNufusMudurluguAdres(ElbeDor.Lib.IlceNufusMudurluguAdres.IlceNufusMudurluguSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// Parameter named kriter. The result type is AksFiltreliDegisimBilgisiSonucu, separate
        /// from AksDegisimListesiSonucu.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AksOkuDegisenlerFiltreliServis.AksFiltreliDegisimBilgisiSonucu AksOkuDegisenlerFiltreliServis(ElbeDor.Lib.AksOkuDegisenlerFiltreliServis.AksOkuDegisenlerFiltreliSorguKriteri kriter, ServisIstek pKontrol);
        /// <summary>
        /// The types for VatandasDegisenServis come from ElbeDor.Lib.Servis170, and those for the
        /// two TCKK operations that follow come from Servis172 and Servis173.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis170.VatandasDegisenListesiSonucu VatandasDegisenServis(ElbeDor.Lib.Servis170.VatandasDegisenListesiSorguKriteri kriter, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis172.TCKKBasvuruDetaySonucu TCKKBasvuruDetaySorgulamaServis(ElbeDor.Lib.Servis172.TCKKBasvuruDetaySorguKriteri kriter, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis173.TCKKFotografBilgisiSonucu TCKKFotografServis(ElbeDor.Lib.Servis173.TCKKFotografSorguKriteri kriter, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis177.ParametreBilgisiSonucu ParametreSorgulamaServis(ElbeDor.Lib.Servis177.ParametreSorgulamaSorguKriteri kriter, ServisIstek pKontrol);
        /// <summary>
        /// Batch call whose parameter is named kriterListesi. The same name is used by the three
        /// batch operations that follow.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis178.BilesenNoIleAdresBilgisiSonucu BilesenNoSorgulaAdresServis(List<ElbeDor.Lib.Servis178.BilesenNoSorgulaAdresSorguKriteri> kriterListesi, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.TCKKveCuzdanSorgulaTCKimlikNoServis.TCKKveCuzdanBilgisiSonucu TCKKveCuzdanSorgulaTCKimlikNoServis(List<ElbeDor.Lib.TCKKveCuzdanSorgulaTCKimlikNoServis.TCKKveCuzdanSorgulaTCKimlikNoSorguKriteri> kriterListesi, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis180.TCKKAktifBasvuruBilgisiSonucu TCKKAktifBasvuruServis(List<ElbeDor.Lib.Servis180.TCKKAktifBasvuruSorguKriteri> kriterListesi, ServisIstek pKontrol);
        /// <summary>
        /// MaviKartDegisenServis and YabanciDegisenServis take their types from Servis196 and
        /// Servis197 respectively.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.Servis196.MaviKartDegisenListesiSonucu MaviKartDegisenServis(ElbeDor.Lib.Servis196.MaviKartDegisenListesiSorguKriteri kriter, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis197.YabanciDegisenListesiSonucu YabanciDegisenServis(ElbeDor.Lib.Servis197.YabanciDegisenListesiSorguKriteri kriter, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.Servis200.KisiTarihceliAdresBilgileriSonucu TCKimlikNoSorgulaTarihceliAdresServis(List<ElbeDor.Lib.Servis200.TCKimlikNoileTarihceliAdresSorguKriteri> kriterListesi, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.VatandasOlayTarihServis.VatandasOlayTarihSonucu VatandasOlayTarihServis(ElbeDor.Lib.VatandasOlayTarihServis.VatandasOlayTarihSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// The method is named AksIlceyeBagliBeldeOlmKoyServis, but its types come from the
        /// AksIlceyeBagliKoyServis namespace.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AksIlceyeBagliKoyServis.IlceyeBagliKoySonucu AksIlceyeBagliBeldeOlmKoyServis(ElbeDor.Lib.AksIlceyeBagliKoyServis.IlceyeBagliKoySorguKriteri kriteri, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksIlceyeBagliBeldeServis.IlceyeBagliBeldeSonucu AksIlceyeBagliBeldeServis(ElbeDor.Lib.AksIlceyeBagliBeldeServis.IlceyeBagliBeldeSorguKriteri kriteri, ServisIstek pKontrol);
        /// <summary>
        /// Batch call taking a List of BilesikKutukSorgulaKimlikNoSorguKriteri.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.BilesikKutukBilgileriSonucu BilesikKutukSorgulaKimlikNoServis(List<ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.BilesikKutukSorgulaKimlikNoSorguKriteri> list, ServisIstek pKontrol);
        /// <summary>
        /// The parameter named list holds one AdresDogrulamaSorguKriteri, not a collection. The
        /// same holds for each operation down to AdresteOturanDegisenServis.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.AdresDogrulamaServis.AdresDogrulamaBilgileriSonucu AdresDogrulamaServis(ElbeDor.Lib.AdresDogrulamaServis.AdresDogrulamaSorguKriteri list, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.KisiDurumDegisimServis.KisiDurumDegisimListesiSonucu KisiDurumDegisimServis(ElbeDor.Lib.KisiDurumDegisimServis.KisiDurumDegisimListesiSorguKriteri list, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.EvlenmeBildirimFormuSorgulaServis.EvlenmeBildirimFormSonucu EvlenmeBildirimFormuSorgulaServis(ElbeDor.Lib.EvlenmeBildirimFormuSorgulaServis.EvlenmeBildirimSorguKriteri list, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.EvlenmeBeyannameSorgulaServis.EvlenmeBeyannameBilgisiSonucu EvlenmeBeyannameSorgulaServis(ElbeDor.Lib.EvlenmeBeyannameSorgulaServis.EvlenmeBeyannameSorguKriteri list, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.YabanciStatuDegisenServis.YabanciStatuDegisenListesiSonucu YabanciStatuDegisenServis(ElbeDor.Lib.YabanciStatuDegisenServis.YabanciStatuDegisenListesiSorguKriteri list, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AdresDegisimSorgulaYetkiliIdareServis.AdresDegisimYetkiliIdareSonucu AdresDegisimSorgulaYetkiliIdareServis(ElbeDor.Lib.AdresDegisimSorgulaYetkiliIdareServis.AdresDegisimYetkiliIdareSorguKriteri list, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AksOkuYetkiliDegisenlerServis.AksYetkiliDegisimListesiSonucu AksOkuYetkiliDegisenlerServis(ElbeDor.Lib.AksOkuYetkiliDegisenlerServis.AksOkuYetkiliDegisenlerSorguKriteri list, ServisIstek pKontrol);
        [OperationContract]
        ElbeDor.Lib.AdresteOturanDegisenServis.AdresteOturanDegisenListesiSonucu AdresteOturanDegisenServis(ElbeDor.Lib.AdresteOturanDegisenServis.AdresteOturanDegisenListesiSorguKriteri list, ServisIstek pKontrol);
        /// <summary>
        /// Batch call. Its List of criteria and its YakinlikServisiAileBilgisiSonucu both come from
        /// the YakinlikListesiAraTCNoServis namespace.
        /// </summary>
        [OperationContract]
        ElbeDor.Lib.YakinlikListesiAraTCNoServis.YakinlikServisiAileBilgisiSonucu YakinlikListesiAraTCNoServis(List<ElbeDor.Lib.YakinlikListesiAraTCNoServis.YakinlikListesiAraTCNoSorguKriteri> list, ServisIstek pKontrol);
    }
}
