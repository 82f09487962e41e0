/*
 * WCF service contract whose seven operations each take and return Tecil6736SKMd11iptalType.
 * Callers set fields on one object and read the lists and IslemSonuc from the object that comes
 * back.
 */
using System.ServiceModel;

namespace Tecil.Lib.CInterface
{
    [ServiceContract]
    public interface ITecil6736SKMd11iptalSV
    {
        /// <summary>
        /// Operation names must stay unique within the contract, because WCF cannot map overloaded
        /// methods unless each is given an explicit Name.
        /// </summary>
        [OperationContract]
        Tecil6736SKMd11iptalType BorcListesiVergi(Tecil6736SKMd11iptalType pType);
        [OperationContract]
        Tecil6736SKMd11iptalType BorcListesiUsulsuzluk(Tecil6736SKMd11iptalType pType);
        [OperationContract]
        Tecil6736SKMd11iptalType BorcListesiParaCeza(Tecil6736SKMd11iptalType pType);
        [OperationContract]
        Tecil6736SKMd11iptalType BorcListesiVergi7143(Tecil6736SKMd11iptalType pType);
        [OperationContract]
        Tecil6736SKMd11iptalType BorcListesiVergi7440(Tecil6736SKMd11iptalType pType);
        [OperationContract]
        Tecil6736SKMd11iptalType BorcListesiVergi7440Detay(Tecil6736SKMd11iptalType pType);
        [OperationContract]
        Tecil6736SKMd11iptalType Iptal(Tecil6736SKMd11iptalType pType);
    }
}
