/*
 * Declares the WCF contract for NumCsbmType records. Islem takes a command string that selects the
 * action. The other operations pass the object in and return it filled. CsbmAramaListe is the one
 * exception.
 */
using Numarataj.Lib.CLib;
using System.ServiceModel;

namespace Numarataj.Lib.CInterface
{
    [ServiceContract]
    public interface INumCsbmSV
    {

        [OperationContract]
        NumCsbmType Islem(string komut, NumCsbmType pType);

        [OperationContract]
        NumCsbmType UavtCsbmListe(NumCsbmType paramIslem);

        [OperationContract]
        NumCsbmType CsbmListe(NumCsbmType paramIslem);

        /// <summary>
        /// Uses RaporNumType in both directions instead of NumCsbmType, so search input and results
        /// come back in that shape.
        /// </summary>
        [OperationContract]
        RaporNumType CsbmAramaListe(RaporNumType paramIslem);

        [OperationContract]
        NumCsbmType GenelParametreOkuId(NumCsbmType pType);

        [OperationContract]
        NumCsbmType UavtIlListe(NumCsbmType paramIslem);

        [OperationContract]
        NumCsbmType UavtIlceListe(NumCsbmType paramIslem);

        [OperationContract]
        NumCsbmType UavtBucakListe(NumCsbmType paramIslem);

        [OperationContract]
        NumCsbmType UavtKoyListe(NumCsbmType paramIslem);

        [OperationContract]
        NumCsbmType UavtMahalleListe(NumCsbmType paramIslem);
    }
}
