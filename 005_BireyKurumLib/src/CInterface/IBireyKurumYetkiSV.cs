/*
 * Declares a WCF service contract whose two operations both take a BireyKurumYetkiType and return
 * one of that type.
 */
using System.ServiceModel;
using BelmeRo.Lib.CInterface;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBireyKurumYetkiSV
    {
        [OperationContract]
        BireyKurumYetkiType BeyanTipiOku(BireyKurumYetkiType pType);

        [OperationContract]
        BireyKurumYetkiType Kayit(BireyKurumYetkiType pType);
    }
}
