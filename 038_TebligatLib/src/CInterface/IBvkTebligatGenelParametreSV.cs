using Numarataj.Lib.CLib;
using System.ServiceModel;
using BelmeRo.Lib.CIstek;

namespace Tebligat.Lib.CInterface
{
    /// <summary>
    /// WCF contract for general notice parameters, with one command-driven operation.
    /// </summary>
    [ServiceContract()]	
	public interface IBvkTebligatGenelParametreSV
    {
        /// <summary>
        /// The command string selects the action. Data and result both travel in
        /// TebligatGenelParametreType.
        /// </summary>
        [OperationContract()]
        TebligatGenelParametreType Islem(string komut, TebligatGenelParametreType pType);
    }

}
