/*
 * A WCF service contract with a command-driven operation on TebligatHacizVarakasiKurumType and a
 * query that returns its result as a DataTable.
 */
using System.Data;
using System.ServiceModel;
using BelmeRo.Lib.CIstek;

namespace Tebligat.Lib.CInterface
{
    [ServiceContract()]
    public interface IBvkTebligatHacizVarakasiKurumSV
    {
        [OperationContract()]
        TebligatHacizVarakasiKurumType Islem(string komut, TebligatHacizVarakasiKurumType pType);
        /// <summary>
        /// Like any DataTable sent through WCF, the returned table needs a TableName to serialize.
        /// </summary>
        [OperationContract()]
        DataTable OkuKurumlar(TebligatHacizVarakasiKurumType pType);
    }
}
