using System.ServiceModel;
using SabitTanitimlar.Lib.CLib;

namespace BireyKurum.Lib.CInterface
{
    /// <summary>
    /// Veri tabanı action işlemleri 
    /// </summary>
    [ServiceContract]
    public interface ISrvVeriTabaniSV
    {
        /// <summary>
        /// VT oluştur
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        [OperationContract]
        string VtOlustur(VtOlusturType pType);
    }
}
