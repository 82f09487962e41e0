/*
 * Declares the WCF contract for NumIlType, with one command operation and two list operations that
 * all take and return the same type.
 */
using Numarataj.Lib.CLib;
using System.ServiceModel;

namespace Numarataj.Lib.CInterface
{
    [ServiceContract]
    public interface INumIlSV
    {

        [OperationContract]
        NumIlType Islem(string komut, NumIlType pType);

        [OperationContract]
        NumIlType UavtIlListe(NumIlType paramIslem);

        [OperationContract]
        NumIlType IlListe(NumIlType paramIslem);
    }
}
