using System;
using System.ServiceModel;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Desk definitions: komut selects the action; and the desk list.
    /// </summary>
    [ServiceContract]
    public interface ITahsilatVezneSV
    {
        [OperationContract]
        TahsilatVezneType Islem(string komut, TahsilatVezneType pType);

        [OperationContract]
        TahsilatVezneType Liste(TahsilatVezneType pType);
    }
}
