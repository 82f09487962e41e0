/*
 * WCF service contract with three operations that each take and return a
 * ReklamBeyannKopyalamaType, so one object carries both the request and the result back to the
 * caller.
 */
using BelmeRo.Lib.CIstek;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IReklamBeyanKopyalamaSV
    {
        [OperationContract]
        ReklamBeyannKopyalamaType BeyanOku(ReklamBeyannKopyalamaType pType);
        [OperationContract]
        ReklamBeyannKopyalamaType SicilOkuKey(ReklamBeyannKopyalamaType pType);
        [OperationContract]
        ReklamBeyannKopyalamaType Kayit(ReklamBeyannKopyalamaType pType);
    }
}
