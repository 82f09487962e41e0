/*
 * Declares the WCF contract for NumKoyType. Islem takes a command string with the object. The list
 * and lookup operations take the object and return it filled, so one type carries both the request
 * and the result.
 */
using System.ServiceModel;
using Numarataj.Lib.CLib;

namespace Numarataj.Lib.CInterface
{
    [ServiceContract]
    public interface INumKoySV
    {
        
        /// <summary>
        /// The komut value picks which action runs on pType, and the same type is returned.
        /// </summary>
        [OperationContract]
        NumKoyType Islem(string komut, NumKoyType pType);

        [OperationContract]
        NumKoyType UavtKoyListe(NumKoyType paramIslem);

        [OperationContract]
        NumKoyType KoyListe(NumKoyType paramIslem);

        [OperationContract]
        NumKoyType GenelParametreOkuId(NumKoyType pType);

        [OperationContract]
        NumKoyType UavtIlListe(NumKoyType paramIslem);

        [OperationContract]
        NumKoyType UavtIlceListe(NumKoyType paramIslem);

        [OperationContract]
        NumKoyType UavtBucakListe(NumKoyType paramIslem);
    }
}
