/*
 * WCF contract for cash box definitions in which all five operations, KasaList included, send and
 * return one TahsilatKasaTanitimiType, so a list comes back inside that type rather than on its
 * own.
 */
using System;
using System.ServiceModel;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Cash box definitions: read, save, cancel and list.
    /// </summary>
    [ServiceContract]
    public interface ITahsilatKasaTanitimiSV
    {
        [OperationContract]
        TahsilatKasaTanitimiType OkuId(TahsilatKasaTanitimiType pType);

        [OperationContract]
        TahsilatKasaTanitimiType OkuKey(TahsilatKasaTanitimiType pType);

        [OperationContract]
        TahsilatKasaTanitimiType Kayit(TahsilatKasaTanitimiType pType);

        [OperationContract]
        TahsilatKasaTanitimiType Iptal(TahsilatKasaTanitimiType pType);

        [OperationContract]
        TahsilatKasaTanitimiType KasaList(TahsilatKasaTanitimiType pType);
    }
}
