/*
 * Exposes three WCF operations in Emlak.WS.EmlakServis that use EmlakTapuTarifTipiType. Only Islem
 * also takes a leading command string.
 */
using System.ServiceModel;

namespace Emlak.WS.EmlakServis
{
    [ServiceContract]
    public interface IEmlakTapuTarifTipiSV
    {
        [OperationContract]
        EmlakTapuTarifTipiType Islem(string komut, EmlakTapuTarifTipiType pType);

        [OperationContract]
        EmlakTapuTarifTipiType Liste(EmlakTapuTarifTipiType pType);

        [OperationContract]
        EmlakTapuTarifTipiType BolgeDoldur(EmlakTapuTarifTipiType pType);
    }
}
