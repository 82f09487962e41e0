using System.ServiceModel;
using BireyKurum.Lib.CInterface;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// Analyses of the module.
    /// </summary>
    [ServiceContract]
    public interface IKiraAnalizlerSV
    {
        [OperationContract]
        AnalizlerType TahakkukKontrol(AnalizlerType pType);
    }
}
