/*
 * WCF contract for receipt work, each operation sending and returning one
 * TahsilatMakbuzIslemiType. KurumRaporOku is declared with the same signature on
 * ITahsilatIslemiSV. A change to TahsilatMakbuzIslemiType therefore reaches both contracts.
 */
using System;
using System.ServiceModel;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Receipt operations: read, cancel, undo a cancel, edit and change receipts.
    /// </summary>
    [ServiceContract]
    public interface ITahsilatMakbuzIslemiSV
    {
        [OperationContract]
        TahsilatMakbuzIslemiType SabitYukleme(TahsilatMakbuzIslemiType pType);

        [OperationContract]
        TahsilatMakbuzIslemiType VezneOkuKey(TahsilatMakbuzIslemiType pType);

        [OperationContract]
        TahsilatMakbuzIslemiType MakbuzOku(TahsilatMakbuzIslemiType pType);

        [OperationContract]
        TahsilatMakbuzIslemiType MakbuzIptal(TahsilatMakbuzIslemiType pType);

        [OperationContract]
        TahsilatMakbuzIslemiType MakbuzIptalGeriAl(TahsilatMakbuzIslemiType pType);

        [OperationContract]
        TahsilatMakbuzIslemiType MakbuzIptalLog(TahsilatMakbuzIslemiType pType);

        [OperationContract]
        TahsilatMakbuzIslemiType MakbuzDuzenleme(TahsilatMakbuzIslemiType pType);

        [OperationContract]
        TahsilatMakbuzIslemiType MakbuzDegistirme(TahsilatMakbuzIslemiType pType);

        [OperationContract]
        TahsilatMakbuzIslemiType KurumRaporOku(TahsilatMakbuzIslemiType pType);

        /// <summary>
        /// Among the collection contracts shown, only this one offers KurumRaporYaz;
        /// ITahsilatIslemiSV has the read alone.
        /// </summary>
        [OperationContract]
        TahsilatMakbuzIslemiType KurumRaporYaz(TahsilatMakbuzIslemiType pType);
    }
}
