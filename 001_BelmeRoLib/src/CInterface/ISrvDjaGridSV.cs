/*
 * WCF contract for document records: add, update, delete and read, each taking a DjaBelgeType;
 * Ekle returns the stored document.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace BelmeRo.Lib.CInterface
{
    [ServiceContract()]
    public interface ISrvDjaGridSV
    {
        [OperationContract()]
        Lib.CLib.DjaBelgeCL Ekle(DjaBelgeType gType);
        [OperationContract()]
        void Guncelle(DjaBelgeType gType);
        [OperationContract()]
        void KayitSil(DjaBelgeType gType);
        [OperationContract()]
        List<Lib.CLib.DjaBelgeCL> KayitOku(DjaBelgeType gType);

    }
}
