using System;
using System.ServiceModel;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Checks whether a desk may take collections.
    /// </summary>
    [ServiceContract]
    public interface ITahsilatVezneKontrolSV
    {
        [OperationContract]
        TahsilatVezneKontrolType Kontrol(TahsilatVezneKontrolType pType);
    }
}
