/*
 * Declares the WCF contract for NumBucakType records. Each operation takes that type and returns
 * it. Islem also takes a command string that picks the action.
 */
using Numarataj.Lib.CLib;
using System.ServiceModel;

namespace Numarataj.Lib.CInterface
{
    [ServiceContract]
    public interface INumBucakSV
    {

        [OperationContract]
        NumBucakType Islem(string komut, NumBucakType pType);

        [OperationContract]
        NumBucakType UavtBucakListe(NumBucakType paramIslem);

        [OperationContract]
        NumBucakType BucakListe(NumBucakType paramIslem);

        [OperationContract]
        NumBucakType GenelParametreOkuId(NumBucakType pType);

        [OperationContract]
        NumBucakType UavtIlListe(NumBucakType paramIslem);

        [OperationContract]
        NumBucakType UavtIlceListe(NumBucakType paramIslem);
    }
}
