/*
 * WCF contract with SmsTable and SmsGonder, each taking and returning a SmsGonderimType from this
 * same namespace.
 */
using System.ServiceModel;

namespace Evlendirme.Lib.CInterface
{
    [ServiceContract]
    public interface ISmsGonderimSV
    {
        [OperationContract]
        SmsGonderimType SmsTable(SmsGonderimType pType);
        [OperationContract]
        SmsGonderimType SmsGonder(SmsGonderimType pType);
    }
}
