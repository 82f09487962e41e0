/*
 * WCF contract for TntRhTurType. Islem applies a command string to a record and returns it, and
 * GridListe returns a DataSet.
 */
using ZabitaRuhsat.Lib.CInterface;
using System.ServiceModel;
using System.Data;

namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface ITntRhTurSV
    {
        [OperationContract()]
        TntRhTurType Islem(string komut, TntRhTurType pType);

        [OperationContract()]
        DataSet GridListe(TntRhTurType paramIslem);
    }
}
