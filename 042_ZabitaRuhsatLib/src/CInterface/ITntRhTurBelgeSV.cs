/*
 * WCF contract for TntRhTurBelgeType. Islem applies a command string, while GridListe and
 * RhTurListele each return a DataSet built from a record.
 */
using ZabitaRuhsat.Lib.CInterface;
using System.ServiceModel;
using System.Data;

namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface ITntRhTurBelgeSV
    {
        [OperationContract()]
        TntRhTurBelgeType Islem(string komut, TntRhTurBelgeType pType);

        [OperationContract()]
        DataSet GridListe(TntRhTurBelgeType paramIslem);
        [OperationContract()]
        DataSet RhTurListele(TntRhTurBelgeType paramIslem);
    }
}
