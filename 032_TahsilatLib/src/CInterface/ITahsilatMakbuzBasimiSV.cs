using System;
using System.ServiceModel;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Reads a receipt for printing.
    /// </summary>
    [ServiceContract]
    public interface ITahsilatMakbuzBasimiSV
    {
        [OperationContract]
        TahsilatMakbuzBasimiType MakbuzOku(TahsilatMakbuzBasimiType pType);
    }
}
