/*
 * WCF contract whose Islem, VizeDoldur and RuhsatYazdir work on RhCanliMuzikType, while its
 * lookups use other types. RuhsatTurListe takes a TntRhTurType, and both ruhsat reads return an
 * RhIsyeriType.
 */
using ZabitaRuhsat.Lib.CInterface;
using System.ServiceModel;
using System.Data;
using BireyKurum.Lib.CInterface;

namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface IRhCanliMuzikSV
    {
        [OperationContract()]
        RhCanliMuzikType Islem(string komut, RhCanliMuzikType pType);
        [OperationContract()]
        DataSet RuhsatTurListe(TntRhTurType paramIslem);
        /// <summary>
        /// Looks up by the pair of year and code, whereas RuhsatIDOku below takes a single id; both
        /// return RhIsyeriType, not RhCanliMuzikType.
        /// </summary>
        [OperationContract()]
        RhIsyeriType RuhsatKeyOku(long yili, long kodu, RhIsyeriType pType);

        [OperationContract()]
        RhIsyeriType RuhsatIDOku(long id, RhIsyeriType pType);

        [OperationContract()]
        BvkSicilType SicilKeyOku(long kodu, BvkSicilType pType);
        [OperationContract()]
        DataSet VizeDoldur(RhCanliMuzikType pType);
        [OperationContract()]
        ZabitaRuhsat.Lib.CLib.RhSabitlerCL RuhsatParametreGetir();
        [OperationContract()]
        DataSet RuhsatYazdir(RhCanliMuzikType paramIslem);
    }
}
