/*
 * Declares a WCF service contract of five operations that each take an AnalizlerType and return
 * one, carrying input and results in the same message type.
 */
using System.ServiceModel;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkAnalizlerSV
    {
        [OperationContract]
        AnalizlerType BosSicilKodlari(AnalizlerType pType);

        [OperationContract]
        AnalizlerType KullanimayanSicilKodlari(AnalizlerType pType);

        [OperationContract]
        AnalizlerType TcOlayanGecesizSiciler(AnalizlerType pType);

        [OperationContract]
        AnalizlerType BeyanSicilSayilari(AnalizlerType pType);

        [OperationContract]
        AnalizlerType TahakkukKontrol(AnalizlerType pType);

    }
}
