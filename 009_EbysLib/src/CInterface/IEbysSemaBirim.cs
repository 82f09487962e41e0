/*
 * Declares a WCF contract with a command-driven Islem and three DataSet queries: GridListe,
 * SemaBirimListe and SemaEklenenBirimListe. All of them take the same parameter type.
 */
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysSemaBirim
    {
        [OperationContract]
        EbysSemaBirimType Islem(string komut, EbysSemaBirimType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysSemaBirimType paramIslem);

        [OperationContract]
        DataSet SemaBirimListe(EbysSemaBirimType paramIslem);

        [OperationContract]
        DataSet SemaEklenenBirimListe(EbysSemaBirimType paramIslem);
    }
}
