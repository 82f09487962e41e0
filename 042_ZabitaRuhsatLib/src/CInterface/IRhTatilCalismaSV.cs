/*
 * WCF contract for RhTatilCalismaType. Islem applies a command string, and VizeDoldur and
 * RuhsatYazdir return DataSets. Ruhsat lookups by year and code or by id return RhIsyeriType,
 * RuhsatTurListe takes TntRhTurType, and RuhsatParametreGetir returns RhSabitlerCL.
 */
using ZabitaRuhsat.Lib.CInterface;
using System.ServiceModel;
using System.Data;
using BireyKurum.Lib.CInterface;

namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface IRhTatilCalismaSV
    {
        [OperationContract()]
        RhTatilCalismaType Islem(string komut, RhTatilCalismaType pType);
        [OperationContract()]
        DataSet RuhsatTurListe(TntRhTurType paramIslem);
        [OperationContract()]
        RhIsyeriType RuhsatKeyOku(long yili, long kodu, RhIsyeriType pType);

        [OperationContract()]
        RhIsyeriType RuhsatIDOku(long id, RhIsyeriType pType);

        [OperationContract()]
        BvkSicilType SicilKeyOku(long kodu, BvkSicilType pType);
        /// <summary>
        /// Takes the whole RhTatilCalismaType and returns a separate DataSet, whereas the type also
        /// has its own dsVize field.
        /// </summary>
        [OperationContract()]
        DataSet VizeDoldur(RhTatilCalismaType pType);
        [OperationContract()]
        ZabitaRuhsat.Lib.CLib.RhSabitlerCL RuhsatParametreGetir();
        [OperationContract()]
        DataSet RuhsatYazdir(RhTatilCalismaType paramIslem);
    }
}
