/*
 * WCF contract for RhGidaSicilType. Islem applies a command string, and RuhsatYazdir and
 * TahakkukDoldur return DataSets from a record. The ruhsat reads return RhIsyeriType, and
 * RuhsatTurListe takes a TntRhTurType.
 */
using ZabitaRuhsat.Lib.CInterface;
using System.ServiceModel;
using System.Data;
using BireyKurum.Lib.CInterface;

namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface IRhGidaSicilSV
    {
        [OperationContract()]
        DataSet RuhsatTurListe(TntRhTurType paramIslem);

        [OperationContract()]
        RhGidaSicilType Islem(string komut, RhGidaSicilType pType);
        /// <summary>
        /// A ruhsat is addressed either by year plus code here or by one id in RuhsatIDOku; both
        /// take and return an RhIsyeriType.
        /// </summary>
        [OperationContract()]
        RhIsyeriType RuhsatKeyOku(long yili, long kodu, RhIsyeriType pType);

        [OperationContract()]
        RhIsyeriType RuhsatIDOku(long id, RhIsyeriType pType);

        [OperationContract()]
        BvkSicilType SicilKeyOku(long kodu, BvkSicilType pType);
        [OperationContract()]
        ZabitaRuhsat.Lib.CLib.RhSabitlerCL RuhsatParametreGetir();
        [OperationContract()]
        DataSet RuhsatYazdir(RhGidaSicilType paramIslem);
        [OperationContract()]
        DataSet TahakkukDoldur(RhGidaSicilType paramIslem);
    }
}
