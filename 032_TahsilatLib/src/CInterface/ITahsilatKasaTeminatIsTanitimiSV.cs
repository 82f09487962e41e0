/*
 * WCF contract for guarantee work definitions, each operation sending and returning one
 * TahsilatKasaTeminatIsTanitimiType.
 */
using System;
using System.ServiceModel;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Definitions of the works that guarantees are taken for.
    /// </summary>
    [ServiceContract]
    public interface ITahsilatKasaTeminatIsTanitimiSV
    {
        [OperationContract]
        TahsilatKasaTeminatIsTanitimiType OkuId(TahsilatKasaTeminatIsTanitimiType pType);

        [OperationContract]
        TahsilatKasaTeminatIsTanitimiType OkuKey(TahsilatKasaTeminatIsTanitimiType pType);

        [OperationContract]
        TahsilatKasaTeminatIsTanitimiType Kayit(TahsilatKasaTeminatIsTanitimiType pType);

        [OperationContract]
        TahsilatKasaTeminatIsTanitimiType Iptal(TahsilatKasaTeminatIsTanitimiType pType);

        /// <summary>
        /// String and string are the same type, so this signature matches the KayitKonumlan
        /// operations of the other cash box contracts.
        /// </summary>
        [OperationContract]
        TahsilatKasaTeminatIsTanitimiType KayitKonumlan(String pKomut, TahsilatKasaTeminatIsTanitimiType pType);

        /// <summary>
        /// IsTable also returns its list inside the same type.
        /// </summary>
        [OperationContract]
        TahsilatKasaTeminatIsTanitimiType IsTable(TahsilatKasaTeminatIsTanitimiType pType);
    }
}
