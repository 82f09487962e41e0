/*
 * Declares a WCF contract whose operations mostly exchange BvkSmsGonderimType. VergiKalemiOkuKey
 * instead sends a SbtVergiKalemiType and returns a SbtVergiKalemiCL, the same signature
 * IBvkRaporlarSV declares, and the two declarations are independent of each other.
 */
using System.ServiceModel;
using BireyKurum.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkSmsGonderimSV
    {
        [OperationContract]
        BvkSmsGonderimType SicilOkuKey(BvkSmsGonderimType pType);

        [OperationContract]
        BvkSmsGonderimType SmsGonderilecekBorclularListe(BvkSmsGonderimType pType);

        [OperationContract]
        SbtVergiKalemiCL VergiKalemiOkuKey(SbtVergiKalemiType ParamType);

        [OperationContract]
        BvkSmsGonderimType SmsGonder(BvkSmsGonderimType paramIslem);

        [OperationContract]
        BvkSmsGonderimType ParametreOku(BvkSmsGonderimType pType);

        [OperationContract]
        BvkSmsGonderimType ParametreKayit(BvkSmsGonderimType pType);
    }
}
