/*
 * Exposes five WCF operations that all take and return EmlakTapuAlisSatisType. A caller threads
 * state between them by passing each returned instance into the next call.
 */
using System.ServiceModel;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface IEmlakTapuAlisSatisSV
    {
        [OperationContract]
        EmlakTapuAlisSatisType Guncelleme(EmlakTapuAlisSatisType pType);

        [OperationContract]
        EmlakTapuAlisSatisType DataListe(EmlakTapuAlisSatisType pType);

        [OperationContract]
        EmlakTapuAlisSatisType BeyanListe(EmlakTapuAlisSatisType pType);

        [OperationContract]
        EmlakTapuAlisSatisType Kayit(EmlakTapuAlisSatisType pType);

        [OperationContract]
        EmlakTapuAlisSatisType SicilKoduDegitirme(EmlakTapuAlisSatisType pType);
    }
}
