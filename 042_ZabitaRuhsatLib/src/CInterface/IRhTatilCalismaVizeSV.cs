/*
 * WCF contract for RhTatilCalismaVizeType. Islem applies a command string, VizeListesi returns a
 * DataSet, and SicilKeyOku reads a BvkSicilType by its long key.
 */
using ZabitaRuhsat.Lib.CInterface;
using System.ServiceModel;
using System.Data;
using BireyKurum.Lib.CInterface;

namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface IRhTatilCalismaVizeSV
    {
        [OperationContract()]
        RhTatilCalismaVizeType Islem(string komut, RhTatilCalismaVizeType pType);
        [OperationContract()]
        DataSet VizeListesi(RhTatilCalismaVizeType pType);
        [OperationContract()]
        BvkSicilType SicilKeyOku(long kodu, BvkSicilType pType);
    }
}
