/*
 * A WCF service contract over BvkTebligSekliType, where one operation is driven by a command
 * string and the other two return either the type or a DataSet.
 */
using Numarataj.Lib.CLib;
using System.Data;
using System.ServiceModel;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    [ServiceContract()]
    public interface IBvkTebligSekliSV
    {
        /// <summary>
        /// The contract passes komut through as plain text, and the implementing service decides
        /// which values it accepts.
        /// </summary>
        [OperationContract()]
        BvkTebligSekliType Islem(string komut, BvkTebligSekliType paramIslem);
        [OperationContract()]
        BvkTebligSekliType Liste(BvkTebligSekliType paramIslem);
        [OperationContract()]
        DataSet GridListe(BvkTebligSekliType paramIslem);
	}
}
