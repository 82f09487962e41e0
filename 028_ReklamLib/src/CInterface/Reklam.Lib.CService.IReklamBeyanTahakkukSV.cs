/*
 * WCF contract of 26 operations. MesaiTarihi maps a DateTime to a DateTime and ReklamGoruntuOku
 * uses ReklamGoruntuType; every other operation takes and returns ReklamBeyanTahakkukType. A
 * client therefore passes one state object through successive calls and replaces its copy with
 * each returned instance. WCF requires operation names to be unique within a contract, so adding
 * an overload needs an explicit Name on its OperationContract.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.ServiceModel;
using System.ServiceModel.Web;


namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IReklamBeyanTahakkukSV
    {
        /// <summary>
        /// The only operation here that exchanges a plain DateTime instead of the state object, so
        /// it cannot see or change any of that object's fields.
        /// </summary>
        [OperationContract]
        DateTime MesaiTarihi(DateTime pTarih);
        [OperationContract]
        ReklamBeyanTahakkukType BolgeDegistir(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType SabitYukleme(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType AdresNoOku(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType SicilOkuId(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType SicilOkuKey(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType SicilBeyanSira(ReklamBeyanTahakkukType pType);
        /// <summary>
        /// Takes a komut string besides the object. The contract puts no limit on its values, so
        /// the implementation decides which commands it accepts.
        /// </summary>
        [OperationContract]
        ReklamBeyanTahakkukType ReklamBeyanOku(string komut, ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType ReklamBeyanKayit(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType BeyanIptal(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType ReklamIptal(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType TahakkukIptal(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType ReklamSonSira(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType KapsamReklamOkuId(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType VergiKalemiOkuId(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType VergiKalemiOkuKey(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType KapsamReklamKayit(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType KayitKonumlanOnceki(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType KayitKonumlanSonraki(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType KayitKonumlanSicilOnceki(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType KayitKonumlanSicilSonraki(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType TahakkukHesaplama(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType TahakkukKartiRapor(ReklamBeyanTahakkukType pType);
        /// <summary>
        /// Uses ReklamGoruntuType for both input and output, so this call does not carry or return
        /// the ReklamBeyanTahakkukType state.
        /// </summary>
        [OperationContract]
        ReklamGoruntuType ReklamGoruntuOku(ReklamGoruntuType pType);
        [OperationContract]
        ReklamBeyanTahakkukType SubeKoduOku(ReklamBeyanTahakkukType pType);
        [OperationContract]
        ReklamBeyanTahakkukType AdresTasima(ReklamBeyanTahakkukType pType);

    }
}
