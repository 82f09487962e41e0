/*
 * WCF contract for TntRhIsyeriSinifiType. Islem applies a command string to a record and returns
 * it, and GridListe returns a DataSet.
 */
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using System.Data;
using System.ServiceModel;
using ZabitaRuhsat.Lib.CInterface;


namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface ITntRhIsyeriSinifiSV
    {
        [OperationContract()]
        TntRhIsyeriSinifiType Islem(string komut, TntRhIsyeriSinifiType pType);

        [OperationContract()]
        DataSet GridListe(TntRhIsyeriSinifiType paramIslem);
    }
}
