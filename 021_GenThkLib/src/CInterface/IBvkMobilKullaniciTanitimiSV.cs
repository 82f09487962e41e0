/*
 * Declares a WCF service contract in which each operation takes a BvkMobilKullaniciTanitimiType
 * and returns the same type. One object carries the request in and the result out. KayitKonumlan
 * also takes a komut string as a separate first parameter.
 */
using BelmeRo.Lib.CIstek;
using System.ServiceModel;

namespace GenThk.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkMobilKullaniciTanitimiSV
    {
        [OperationContract]
        BvkMobilKullaniciTanitimiType SabitYukleme(BvkMobilKullaniciTanitimiType pType);
        [OperationContract]
        BvkMobilKullaniciTanitimiType KayitOku(BvkMobilKullaniciTanitimiType pType);
        [OperationContract]
        BvkMobilKullaniciTanitimiType ServisKodu(BvkMobilKullaniciTanitimiType pType);
        [OperationContract]
        BvkMobilKullaniciTanitimiType Kayit(BvkMobilKullaniciTanitimiType pType);
        [OperationContract]
        BvkMobilKullaniciTanitimiType Iptal(BvkMobilKullaniciTanitimiType pType);
        [OperationContract]
        BvkMobilKullaniciTanitimiType Liste(BvkMobilKullaniciTanitimiType pType);
        [OperationContract]
        BvkMobilKullaniciTanitimiType KayitKonumlan(string komut, BvkMobilKullaniciTanitimiType pType);
    }
}
