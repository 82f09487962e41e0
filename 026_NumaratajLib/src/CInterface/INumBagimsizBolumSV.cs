/*
 * Declares the WCF contract for NumBagimsizBolumType records. Most operations take that type and
 * return it, so one object carries the caller's input and comes back with the results. Every
 * method is marked OperationContract, so clients call it by its method name. WCF needs unique
 * operation names in a contract, and no method here is overloaded. The exceptions are
 * BagimsizBolumListe, which uses RaporNumType; OkuIdVarMi, which returns a bool; and the
 * Sbt…Doldur methods, which take no input and return a DataTable.
 */
using Numarataj.Lib.CLib;
using System.Data;
using System.ServiceModel;

namespace Numarataj.Lib.CInterface
{
    [ServiceContract]
    public interface INumBagimsizBolumSV
    {
        /// <summary>
        /// The komut string sits beside the object, so a single operation covers several actions
        /// picked by the caller. The contract does not restrict which komut values are accepted.
        /// </summary>
        [OperationContract]
        NumBagimsizBolumType Islem(string komut, NumBagimsizBolumType pType);

        [OperationContract]
        NumBagimsizBolumType UavtBagimsizBolumListe(NumBagimsizBolumType paramIslem);

        [OperationContract]
        NumBagimsizBolumType BagimsizBolumDoldur(NumBagimsizBolumType paramIslem);

        /// <summary>
        /// Takes and returns RaporNumType rather than the record type, so clients pass report
        /// parameters in that shape.
        /// </summary>
        [OperationContract]
        RaporNumType BagimsizBolumListe(RaporNumType paramIslem);

        [OperationContract]
        NumBagimsizBolumType BinayaBagliBBDoldur(NumBagimsizBolumType paramIslem);

        /// <summary>
        /// The only operation in this contract with a bool result, so the caller gets a yes/no
        /// answer instead of a filled object.
        /// </summary>
        [OperationContract]
        bool OkuIdVarMi(NumBagimsizBolumType paramIslem);

        [OperationContract]
        NumBagimsizBolumType GenelParametreOkuId(NumBagimsizBolumType pType);

        [OperationContract]
        NumBagimsizBolumType TakbisMahalle(NumBagimsizBolumType paramIslem);

        [OperationContract]
        NumBagimsizBolumType UavtIlListe(NumBagimsizBolumType paramIslem);

        [OperationContract]
        NumBagimsizBolumType UavtIlceListe(NumBagimsizBolumType paramIslem);

        [OperationContract]
        NumBagimsizBolumType UavtBucakListe(NumBagimsizBolumType paramIslem);

        [OperationContract]
        NumBagimsizBolumType UavtKoyListe(NumBagimsizBolumType paramIslem);

        [OperationContract]
        NumBagimsizBolumType UavtMahalleListe(NumBagimsizBolumType paramIslem);

        [OperationContract]
        NumBagimsizBolumType UavtCsbmListe(NumBagimsizBolumType paramIslem);

        /// <summary>
        /// Takes no parameters and returns a DataTable. WCF serializes the table together with its
        /// schema, so clients get typed columns without a separate data contract.
        /// </summary>
        [OperationContract]
        DataTable SbtAraziTipDoldur();

        [OperationContract]
        NumBagimsizBolumType UavtBinaListe(NumBagimsizBolumType paramIslem);

        [OperationContract]
        NumBagimsizBolumType BucakOkuId(NumBagimsizBolumType pType);

        [OperationContract]
        NumBagimsizBolumType KoyOkuId(NumBagimsizBolumType pType);

        [OperationContract]
        NumBagimsizBolumType MahalleOkuId(NumBagimsizBolumType pType);

        [OperationContract]
        DataTable SbtInsaatSinifiDoldur();

        [OperationContract]
        DataTable SbtInsaatTuruDoldur();

        [OperationContract]
        DataTable SbtKullanimTurDoldur();

        /// <summary>
        /// Has the same komut-plus-object shape as Islem, but is its own operation with its own
        /// name.
        /// </summary>
        [OperationContract]
        NumBagimsizBolumType MahalleIslem(string komut, NumBagimsizBolumType pType);

        [OperationContract]
        NumBagimsizBolumType CsbmIslem(string komut, NumBagimsizBolumType pType);

        [OperationContract]
        NumBagimsizBolumType BinaIslem(string komut, NumBagimsizBolumType pType);

        [OperationContract]
        NumBagimsizBolumType UavtBinaBagimsizBolumOlmayanlariListe(NumBagimsizBolumType paramIslem);

        [OperationContract]
        NumBagimsizBolumType CsbmIdDuzelt(NumBagimsizBolumType pType);

        [OperationContract]
        NumBagimsizBolumType ListeTable(NumBagimsizBolumType pType);

        [OperationContract]
        NumBagimsizBolumType AdresNoDuzelt(NumBagimsizBolumType pType);
    }
}
