/*
 * Declares the WCF contract for NumMahalleType. Islem takes a command string that selects the
 * action. The list and lookup operations exchange the same type in both directions.
 */
using Numarataj.Lib.CLib;
using System.ServiceModel;

namespace Numarataj.Lib.CInterface
{
    [ServiceContract]
    public interface INumMahalleSV
    {

        [OperationContract]
        NumMahalleType Islem(string komut, NumMahalleType pType);

        [OperationContract]
        NumMahalleType UavtMahalleListe(NumMahalleType paramIslem);

        /// <summary>
        /// The only operation here that does not use NumMahalleType: it takes and returns
        /// RaporNumType.
        /// </summary>
        [OperationContract]
        RaporNumType MahalleAramaListe(RaporNumType paramIslem);

        [OperationContract]
        NumMahalleType MahalleListe(NumMahalleType paramIslem);

        [OperationContract]
        NumMahalleType GenelParametreOkuId(NumMahalleType pType);

        [OperationContract]
        NumMahalleType UavtIlListe(NumMahalleType paramIslem);

        [OperationContract]
        NumMahalleType UavtIlceListe(NumMahalleType paramIslem);

        [OperationContract]
        NumMahalleType UavtBucakListe(NumMahalleType paramIslem);

        [OperationContract]
        NumMahalleType UavtKoyListe(NumMahalleType paramIslem);
    }
}
