/*
 * Declares a WCF contract with a command-driven Islem and two list operations. Both list
 * operations take the same parameter type as Islem and return DataSets.
 */
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysEvrakZimmetPersonel
    {
        [OperationContract]
        EbysEvrakZimmetPersonelType Islem(string komut, EbysEvrakZimmetPersonelType paramIslem);

        [OperationContract]
        DataSet ZimmeteGonderilenPersonleListesi(EbysEvrakZimmetPersonelType paramIslem);

        [OperationContract]
        DataSet ZimmetPersonelListesi(EbysEvrakZimmetPersonelType paramIslem);
    }
}
