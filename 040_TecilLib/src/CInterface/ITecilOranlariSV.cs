/*
 * WCF contract whose Oku, Kayit and Iptal operations all take and return a TecilOranlariType
 * object.
 */
using System.ServiceModel;

namespace Tecil.Lib.CInterface
{
    [ServiceContract]
    public interface ITecilOranlariSV
    {
        [OperationContract]
        TecilOranlariType Oku(TecilOranlariType pType);
        [OperationContract]
        TecilOranlariType Kayit(TecilOranlariType pType);
        [OperationContract]
        TecilOranlariType Iptal(TecilOranlariType pType);
    }
}
