using System.ServiceModel;

namespace Ctv.Lib.CInterface
{
    /// <summary>
    /// General parameters of the module; the command ("OKU", "VERGIOKU", "KAYIT") selects the work.
    /// </summary>
    [ServiceContract]
    public interface ICtvGenelParametreSV
    {
        [OperationContract]
        CtvGenelParametreType Islem(string komut, CtvGenelParametreType pType);
    }
}
