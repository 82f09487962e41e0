/*
 * Declares the WCF contract for building records. Most operations pass a NumBinaType in and get
 * one back. Some exchange other types: IslemParsel uses NumBinaParselType, BinaListe uses
 * RaporNumType, and BinayaBagliBBDoldur uses NumBagimsizBolumType. The Sbt…Doldur methods take no
 * input and return a DataTable. A client that uses several of these types needs all of them in its
 * data contracts.
 */
using Numarataj.Lib.CLib;
using System.Data;
using System.ServiceModel;

namespace Numarataj.Lib.CInterface
{
    [ServiceContract]
    public interface INumBinaSV
    {

        [OperationContract]
        NumBinaType Islem(string komut, NumBinaType pType);

        /// <summary>
        /// Uses the same komut-plus-object form as Islem, but with NumBinaParselType as both input
        /// and output.
        /// </summary>
        [OperationContract]
        NumBinaParselType IslemParsel(string komut, NumBinaParselType pType);

        [OperationContract]
        NumBinaType UavtBinaListe(NumBinaType paramIslem);

        [OperationContract]
        NumBinaType UavtBinaBagimsizBolumOlmayanlariListe(NumBinaType paramIslem);

        [OperationContract]
        NumBinaType BinaDoldur(NumBinaType paramIslem);

        [OperationContract]
        RaporNumType BinaListe(RaporNumType paramIslem);

        [OperationContract]
        DataTable SbtInsaatSinifiDoldur();

        [OperationContract]
        DataTable SbtInsaatTuruDoldur();

        [OperationContract]
        DataTable SbtKullanimTurDoldur();

        [OperationContract]
        DataTable SbtAraziTipDoldur();

        /// <summary>
        /// Takes a bare long id rather than a request object and returns a DataSet. The DataSet can
        /// carry several related tables in one reply.
        /// </summary>
        [OperationContract]
        DataSet BinaParselDoldur(long paramBinaID);

        [OperationContract]
        NumBinaType GenelParametreOkuId(NumBinaType pType);

        [OperationContract]
        NumBinaType UavtIlListe(NumBinaType paramIslem);

        [OperationContract]
        NumBinaType UavtIlceListe(NumBinaType paramIslem);

        [OperationContract]
        NumBinaType UavtBucakListe(NumBinaType paramIslem);

        [OperationContract]
        NumBinaType UavtKoyListe(NumBinaType paramIslem);

        [OperationContract]
        NumBinaType UavtMahalleListe(NumBinaType paramIslem);

        [OperationContract]
        NumBinaType UavtCsbmListe(NumBinaType paramIslem);

        /// <summary>
        /// Both input and output are NumBagimsizBolumType, the same signature declared in
        /// INumBagimsizBolumSV.
        /// </summary>
        [OperationContract]
        NumBagimsizBolumType BinayaBagliBBDoldur(NumBagimsizBolumType paramIslem);

        [OperationContract]
        NumBinaType BagimsizKayitYaz(NumBinaType pType);

        [OperationContract]
        NumBinaType UavtBagimsizBolumListe(NumBinaType paramIslem);

        [OperationContract]
        NumBinaType OkuSonKod(NumBinaType pType);

        [OperationContract]
        NumBinaType KpsKayitBagimsizBolumYoksa(NumBinaType pType);
    }
}
