/*
 * WCF contract of 30 operations. It has the same 26 operation names and signature shapes as
 * IReklamBeyanTahakkukSV, with ReklamKesilesmemisTahakkukType in place of ReklamBeyanTahakkukType,
 * plus OnayKayit, IhbarnameOku, KurumRaporOku and KurumRaporYaz. MesaiTarihi exchanges a DateTime
 * and ReklamGoruntuOku exchanges a ReklamGoruntuType; every other operation takes and returns
 * ReklamKesilesmemisTahakkukType. WCF sends that object by value, so a client sees the service's
 * changes only in the returned instance.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.ServiceModel;
using System.ServiceModel.Web;


namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IReklamKesinlesmemisTahakkukSV
    {
        /// <summary>
        /// Has the same name and signature as IReklamBeyanTahakkukSV.MesaiTarihi, so a class
        /// implementing both contracts can satisfy both with one public method.
        /// </summary>
        [OperationContract]
        DateTime MesaiTarihi(DateTime pTarih);
        [OperationContract]
        ReklamKesilesmemisTahakkukType BolgeDegistir(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType SabitYukleme(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType AdresNoOku(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType SicilOkuId(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType SicilOkuKey(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType SicilBeyanSira(ReklamKesilesmemisTahakkukType pType);
        /// <summary>
        /// The komut string travels alongside the object and the contract does not restrict its
        /// values, so the implementation decides which commands it accepts.
        /// </summary>
        [OperationContract]
        ReklamKesilesmemisTahakkukType ReklamBeyanOku(string komut, ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType ReklamBeyanKayit(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType BeyanIptal(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType ReklamIptal(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType TahakkukIptal(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType ReklamSonSira(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType KapsamReklamOkuId(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType VergiKalemiOkuId(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType VergiKalemiOkuKey(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType KapsamReklamKayit(ReklamKesilesmemisTahakkukType pType);
        /// <summary>
        /// This operation exists in this contract but not in IReklamBeyanTahakkukSV, so a client
        /// built against that contract cannot call it.
        /// </summary>
        [OperationContract]
        ReklamKesilesmemisTahakkukType OnayKayit(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType KayitKonumlanOnceki(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType KayitKonumlanSonraki(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType KayitKonumlanSicilOnceki(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType KayitKonumlanSicilSonraki(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType TahakkukHesaplama(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType TahakkukKartiRapor(ReklamKesilesmemisTahakkukType pType);
        /// <summary>
        /// Takes and returns ReklamGoruntuType, the same type used by
        /// IReklamBeyanTahakkukSV.ReklamGoruntuOku, so both contracts exchange identical objects
        /// for this call.
        /// </summary>
        [OperationContract]
        ReklamGoruntuType ReklamGoruntuOku(ReklamGoruntuType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType SubeKoduOku(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType IhbarnameOku(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType AdresTasima(ReklamKesilesmemisTahakkukType pType);
        /// <summary>
        /// This operation and KurumRaporYaz are the last two declared, exist only in this contract,
        /// and both return the full ReklamKesilesmemisTahakkukType.
        /// </summary>
        [OperationContract]
        ReklamKesilesmemisTahakkukType KurumRaporOku(ReklamKesilesmemisTahakkukType pType);
        [OperationContract]
        ReklamKesilesmemisTahakkukType KurumRaporYaz(ReklamKesilesmemisTahakkukType pType);

    }
}
