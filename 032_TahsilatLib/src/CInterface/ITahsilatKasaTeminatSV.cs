/*
 * WCF contract for guarantees taken into a cash box, each operation sending and returning one
 * TahsilatKasaTeminatType. It has the same operations as the cash box payment contract:
 * SabitYukleme, SonIslemNo, the reads, Kayit, Iptal and a KayitKonumlan taking a pKomut string. It
 * adds IsKoduOku, AlindiBelgesi and TeminatListe.
 */
using System;
using System.ServiceModel;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Guarantees received into a cash box: read, save, cancel, receipt and list.
    /// </summary>
    [ServiceContract]
    public interface ITahsilatKasaTeminatSV
    {
        [OperationContract]
        TahsilatKasaTeminatType SabitYukleme(TahsilatKasaTeminatType pType);

        [OperationContract]
        TahsilatKasaTeminatType SonIslemNo(TahsilatKasaTeminatType pType);

        [OperationContract]
        TahsilatKasaTeminatType IsKoduOku(TahsilatKasaTeminatType pType);

        [OperationContract]
        TahsilatKasaTeminatType OkuId(TahsilatKasaTeminatType pType);

        [OperationContract]
        TahsilatKasaTeminatType OkuKey(TahsilatKasaTeminatType pType);

        [OperationContract]
        TahsilatKasaTeminatType Kayit(TahsilatKasaTeminatType pType);

        [OperationContract]
        TahsilatKasaTeminatType Iptal(TahsilatKasaTeminatType pType);

        [OperationContract]
        TahsilatKasaTeminatType KayitKonumlan(string pKomut, TahsilatKasaTeminatType pType);

        /// <summary>
        /// AlindiBelgesi also appears on the desk receipt transfer contract, each with its own
        /// type.
        /// </summary>
        [OperationContract]
        TahsilatKasaTeminatType AlindiBelgesi(TahsilatKasaTeminatType pType);

        [OperationContract]
        TahsilatKasaTeminatType TeminatListe(TahsilatKasaTeminatType pType);
    }
}
