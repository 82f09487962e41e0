/*
 * WCF contract with two operations on RhBasvuruBelgeType: Islem applies a command string to a
 * record and returns one, and GridListe returns a DataSet.
 */
using ZabitaRuhsat.Lib.CInterface;
using System.ServiceModel;
using System.Data;

namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface IRhBasvuruBelgeSV
    {
        [OperationContract()]
        RhBasvuruBelgeType Islem(string komut, RhBasvuruBelgeType pType);

        [OperationContract()]
        DataSet GridListe(RhBasvuruBelgeType paramIslem);
    }
}
