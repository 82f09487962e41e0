/*
 * Pairs a WCF operation that takes a command string with a carrier-only one, both on
 * EmlakGenelParametreType.
 */
using System.ServiceModel;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface IEmlakGenelParametreSV
    {
        [OperationContract]
        EmlakGenelParametreType Islem(string komut, EmlakGenelParametreType pType);

        [OperationContract]

        EmlakGenelParametreType SicilOkuKey(EmlakGenelParametreType pType);
    }
}
