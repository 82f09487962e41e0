/*
 * WCF contract for RhBasvuruType records. Islem takes a command string and returns the record.
 * Five operations return DataSets built from a record, SicilKeyOku reads a BvkSicilType by long
 * key, and RuhsatParametreGetir takes no input.
 */
using ZabitaRuhsat.Lib.CInterface;
using System.ServiceModel;
using System.Data;
using BireyKurum.Lib.CInterface;

namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface IRhBasvuruSV
    {
        /// <summary>
        /// Arguments are serialized across the service boundary, so the caller sees any change only
        /// through the returned object, never through its own pType.
        /// </summary>
        [OperationContract()]
        RhBasvuruType Islem(string komut, RhBasvuruType pType);
        [OperationContract()]
        DataSet SicileAitOncekiRuhsatListesi(RhBasvuruType pType);
        [OperationContract()]
        DataSet RuhsatYazdir(RhBasvuruType paramIslem);
        [OperationContract()]
        DataSet BasvuruDoldur(RhBasvuruType paramIslem);
        [OperationContract()]
        BvkSicilType SicilKeyOku(long kodu, BvkSicilType pType);
        [OperationContract()]
        DataSet RuhsatTurDoldur(RhBasvuruType paramIslem);
        [OperationContract()]
        DataSet RuhsatBelgeTurDoldur(RhBasvuruType paramIslem);
        [OperationContract()]
        ZabitaRuhsat.Lib.CLib.RhSabitlerCL RuhsatParametreGetir();
    }
}
