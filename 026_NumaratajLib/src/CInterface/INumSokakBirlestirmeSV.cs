/*
 * Declares a WCF contract with one operation, Kayit, which takes a SokakBirlestirmeType and
 * returns one.
 */
using System.ServiceModel;
using Numarataj.Lib.CLib;

namespace Numarataj.Lib.CInterface
{
    [ServiceContract]
    public interface INumSokakBirlestirmeSV
    {
        [OperationContract]
        SokakBirlestirmeType Kayit(SokakBirlestirmeType paramIslem);

    }
}
