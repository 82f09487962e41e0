using Numarataj.Lib.CLib;
using System.ServiceModel;
using BelmeRo.Lib.CIstek;

namespace Tebligat.Lib.CInterface
{
    /// <summary>
    /// WCF contract for call-to-file parameters, with a single command-driven operation.
    /// </summary>
    [ServiceContract()]
    public interface IBvkTebligatBeyanaCagriParametreSV
    {
        /// <summary>
        /// The command string selects read or write. The reply carries the result.
        /// </summary>
        [OperationContract()]
        TebligatBeyanaCagriParametreType Islem(string komut, TebligatBeyanaCagriParametreType pType);


    }
}
