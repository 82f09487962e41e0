/*
 * WCF contract with two operations on RhIsyeriDevirType: Islem applies a command string to a
 * record, and RuhsatDevirListesi returns a DataSet for one.
 */
using ZabitaRuhsat.Lib.CInterface;
using System.ServiceModel;
using System.Data;
using BireyKurum.Lib.CInterface;

namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface IRhIsyeriDevirSV
    {
        [OperationContract()]
        RhIsyeriDevirType Islem(string komut, RhIsyeriDevirType pType);
        [OperationContract()]
        DataSet RuhsatDevirListesi(RhIsyeriDevirType pType);
    }
}
