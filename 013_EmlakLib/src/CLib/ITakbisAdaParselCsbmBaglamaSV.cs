/*
 * Exposes five WCF operations from the CLib namespace rather than CInterface. All take and return
 * TakbisAdaParselCsbmType, so callers read results only from the returned instance.
 */
using System.ServiceModel;

namespace Emlak.Lib.CLib
{
   [ServiceContract]
   public interface ITakbisAdaParselCsbmBaglamaSV
    {
        [OperationContract]
        TakbisAdaParselCsbmType TakbisMahalleOku(TakbisAdaParselCsbmType pType);

        [OperationContract]
        TakbisAdaParselCsbmType TakbisAdaOku(TakbisAdaParselCsbmType pType);

        [OperationContract]
        TakbisAdaParselCsbmType KayitOku(TakbisAdaParselCsbmType pType);

        [OperationContract]
        TakbisAdaParselCsbmType NumCsbmOku(TakbisAdaParselCsbmType pType);

        [OperationContract]
        TakbisAdaParselCsbmType Kayit(TakbisAdaParselCsbmType pType);
    }
}
