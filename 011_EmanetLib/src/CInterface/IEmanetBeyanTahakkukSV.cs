/*
 * WCF service contract in which every operation except MesaiTarihi, which takes a DateTime and
 * returns a DateTime, takes an EmanetBeyanTahakkukType and returns one. State therefore travels
 * with the caller, which sends the envelope back on each call. BeyanOku and KayitKonumlan also
 * take a komut string alongside the envelope.
 */
using System;
using System.ServiceModel;
using Emanet.Lib.CInterface;

namespace Emanet.Lib.CInterface
{
    [ServiceContract]
    public interface IEmanetBeyanTahakkukSV
    {
        [OperationContract]
        DateTime MesaiTarihi(DateTime pTarih);
        [OperationContract]
        EmanetBeyanTahakkukType SabitYukleme(EmanetBeyanTahakkukType pType);
        [OperationContract]
        EmanetBeyanTahakkukType SicilOkuId(EmanetBeyanTahakkukType pType);
        [OperationContract]
        EmanetBeyanTahakkukType SicilOkuKey(EmanetBeyanTahakkukType pType);
        [OperationContract]
        EmanetBeyanTahakkukType BeyanOku(string komut, EmanetBeyanTahakkukType pType);
        [OperationContract]
        EmanetBeyanTahakkukType VergiOkuId(EmanetBeyanTahakkukType pType);
        [OperationContract]
        EmanetBeyanTahakkukType VergiOkuKey(EmanetBeyanTahakkukType pType);
        [OperationContract]
        EmanetBeyanTahakkukType KayitKonumlan(string komut, EmanetBeyanTahakkukType pType);
        [OperationContract]
        EmanetBeyanTahakkukType Kayit(EmanetBeyanTahakkukType pType);
        [OperationContract]
        EmanetBeyanTahakkukType IlgilidenArama(EmanetBeyanTahakkukType pType);
    }
}
