/*
 * WCF contract for RhMesulMudurType. Islem applies a command string, and RuhsatYazdir and
 * TahakkukDoldur return DataSets. Ruhsat lookups return RhIsyeriType, RuhsatTurListe takes
 * TntRhTurType, and SicilKeyOku reads a BvkSicilType by long key.
 */
using BireyKurum.Lib.CInterface;
using System.Data;
using System.ServiceModel;
using ZabitaRuhsat.Lib.CInterface;
using ZabitaRuhsat.Lib.CLib;

namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface IRhMesulMudurSV
    {
        [OperationContract()]
        RhMesulMudurType Islem(string komut, RhMesulMudurType pType);
        [OperationContract()]
        DataSet RuhsatTurListe(TntRhTurType paramIslem);
        /// <summary>
        /// Two ways to reach the same RhIsyeriType: by year and code here, or by a single id in
        /// RuhsatIDOku.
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
        DataSet RuhsatYazdir(RhMesulMudurType paramIslem);
        [OperationContract()]
        DataSet TahakkukDoldur(RhMesulMudurType paramIslem);
    }
}
