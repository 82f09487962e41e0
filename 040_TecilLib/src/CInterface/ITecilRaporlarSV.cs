/*
 * WCF service contract for report queries. Every operation takes a TecilRaporlarType, and all but
 * TahakkukIptalListesi also return one, so results come back as fields of a TecilRaporlarType.
 * Each dilekçe-list variant is a separate named operation on the wire rather than one operation
 * with a selector value.
 */
using System.ServiceModel;
using BelmeRo.Lib.CLib;
using System.Data;

namespace Tecil.Lib.CInterface
{
    [ServiceContract]
    public interface ITecilRaporlarSV
    {
        [OperationContract]
        TecilRaporlarType SabitYukleme(TecilRaporlarType pType);
        /// <summary>
        /// Parameter names such as gType, pType and ParamType become element names in the SOAP
        /// message, so renaming one changes the wire format for existing clients.
        /// </summary>
        [OperationContract]
        TecilRaporlarType SicilOkuKey(TecilRaporlarType gType);
        [OperationContract]
        TecilRaporlarType VergiKalemiOkuKey(TecilRaporlarType ParamType);
        [OperationContract]
        TecilRaporlarType SabitYuklemeFaaliyet(TecilRaporlarType gType);

        [OperationContract]
        TecilRaporlarType DilekceSayisi(TecilRaporlarType gType);

        [OperationContract]
        TecilRaporlarType Tecil6552DilekceListesi(TecilRaporlarType gType);
        [OperationContract]
        TecilRaporlarType Tecil6736DilekceListesi(TecilRaporlarType gType);

        [OperationContract]
        TecilRaporlarType Tecil7020DilekceListesi(TecilRaporlarType gType);

        [OperationContract]
        TecilRaporlarType Tecil7143DilekceListesi(TecilRaporlarType gType);
        [OperationContract]
        TecilRaporlarType Tecil7256DilekceListesi(TecilRaporlarType gType);
        [OperationContract]
        TecilRaporlarType Tecil7326DilekceListesi(TecilRaporlarType gType);
        [OperationContract]
        TecilRaporlarType Tecil7440DilekceListesi(TecilRaporlarType gType);
        [OperationContract]
        TecilRaporlarType Tecil6111DilekceListesi(TecilRaporlarType gType);
        [OperationContract]
        TecilRaporlarType Tecil6183DilekceListesi(TecilRaporlarType gType);
        [OperationContract]
        TecilRaporlarType Tecil6183YeniDilekceListesi(TecilRaporlarType gType);
        [OperationContract]
        TecilRaporlarType Tecil6111BolumBazindaTahakkukTahsilatListesi(TecilRaporlarType gType);

        [OperationContract]
        TecilRaporlarType TecilTumTahakkukAnaliz(TecilRaporlarType gType);
        [OperationContract]
        TecilRaporlarType TecilTumBorcAnaliz(TecilRaporlarType gType);
        [OperationContract]
        TecilRaporlarType TecilTumTahsilatAnaliz(TecilRaporlarType gType);
        /// <summary>
        /// Returns a bare DataTable instead of TecilRaporlarType, and WCF fails to serialize a
        /// DataTable whose TableName is empty.
        /// </summary>
        [OperationContract]
        DataTable TahakkukIptalListesi(TecilRaporlarType gType);
        [OperationContract]
        TecilRaporlarType TecilKontrolleri(TecilRaporlarType gType);
    }
}
