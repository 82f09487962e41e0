using System.ServiceModel;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// General parameters of the module; the command selects the work.
    /// </summary>
    [ServiceContract]
    public interface IKiraGenelParametreSV
    {
        [OperationContract]
        KiraGenelParametreType Islem(string komut, KiraGenelParametreType pType);
    }
}
