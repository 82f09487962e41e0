/*
 * WCF contract for RhGuzergahVizeType. Islem applies a command string and returns the record,
 * VizeListesi returns a DataSet, and SicilKeyOku reads a BvkSicilType by its long key.
 */
using ZabitaRuhsat.Lib.CInterface;
using System.ServiceModel;
using System.Data;
using BireyKurum.Lib.CInterface;

namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface IRhGuzergahVizeSV
    {
        [OperationContract()]
        RhGuzergahVizeType Islem(string komut, RhGuzergahVizeType pType);
        [OperationContract()]
        DataSet VizeListesi(RhGuzergahVizeType pType);
        [OperationContract()]
        BvkSicilType SicilKeyOku(long kodu, BvkSicilType pType);
    }
}
