/*
 * WCF report contract. Every operation except RuhsatTurListe returns a DataTable filtered by a
 * criteria object. Six operations share IsyeriAcmaRuhsatiSorguKriteri, while the guzergah, arac
 * uygunluk, ceza and RaporNumType lists each have their own criteria type.
 */
using Numarataj.Lib.CLib;
using System.Data;
using System.ServiceModel;
using ZabitaRuhsat.Lib.CInterface;

namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface IRhRaporlarSV
    {
        [OperationContract()]
        DataSet RuhsatTurListe(TntRhTurType paramIslem);

        /// <summary>
        /// This and the five operations after it take the same criteria class, so a field added
        /// there reaches all six.
        /// </summary>
        [OperationContract()]
        DataTable RuhsatDevirListesi(IsyeriAcmaRuhsatiSorguKriteri kriter);

        [OperationContract()]
        DataTable AcmaRuhsatiListesi(IsyeriAcmaRuhsatiSorguKriteri kriter);

        [OperationContract()]
        DataTable TatilRuhsatListesi(IsyeriAcmaRuhsatiSorguKriteri kriter);

        [OperationContract()]
        DataTable CanliMuzikRuhsatListesi(IsyeriAcmaRuhsatiSorguKriteri kriter);

        [OperationContract()]
        DataTable GidaSicilBelgesiListesi(IsyeriAcmaRuhsatiSorguKriteri kriter);

        [OperationContract()]
        DataTable MesulMudurBelgesiListesi(IsyeriAcmaRuhsatiSorguKriteri kriter);

        /// <summary>
        /// GuzergahSorguKriteri and AracUygunlukSorguKriteri have identical members but are
        /// separate classes, so one cannot be passed for the other.
        /// </summary>
        [OperationContract()]
        DataTable GuzergahListesi(GuzergahSorguKriteri kriter);

        [OperationContract()]
        DataTable AracUygunlukListesi(AracUygunlukSorguKriteri kriter);

        [OperationContract()]
        DataTable ZabitaCezaListesi(ZabitaCezaSorguKriteri kriter);

        [OperationContract()]
        DataTable MahalleListesi(RaporNumType kriter);

        [OperationContract()]
        DataTable SokakListesi(RaporNumType kriter);
    }
}
