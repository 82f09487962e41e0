/*
 * Exposes one WCF operation that takes and returns BeyanDokumuBilgileri, and two that return a
 * bare DataTable. MeskenRaporDoldur also takes a year and two lists of long ids.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Data;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface IEmlakBeyanDokumuSV
    {
        [OperationContract]
        BeyanDokumuBilgileri SicilDoldur(BeyanDokumuBilgileri kriter);

        [OperationContract]
        DataTable GridDoldur(BeyanDokumuBilgileri kriter, int secim);

        [OperationContract]
        DataTable MeskenRaporDoldur(BeyanDokumuBilgileri kriter, List<long> beyanId, int yili, List<long> kpsKodu);
    }
}
