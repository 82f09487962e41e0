/*
 * WCF service contract with five operations; each takes a MaksHaritaType request and returns a
 * MaksHaritaType, so callers put ids into one object and read results and status back from the
 * same type.
 */
using System.Data.Common;
using System.ServiceModel;
using SabitTanitimlar.Lib.CLib;

using Numarataj.Lib.CLib;


namespace Numarataj.Lib.CInterface
{
    [ServiceContract()]
    public interface IMaksHaritaSV
    {
        #region Fonksiyonlar
        [OperationContract]
        MaksHaritaType GenelParametreOkuId(MaksHaritaType pType);
        [OperationContract]
        MaksHaritaType NumCsbmOkuId(MaksHaritaType pType);
        [OperationContract]
        MaksHaritaType NumBinaOkuId(MaksHaritaType pType);
        [OperationContract]
        MaksHaritaType NumagimsizBolumID(MaksHaritaType pType);
        [OperationContract]
        MaksHaritaType NumagimsizBolumAdresno(MaksHaritaType pType);
        #endregion
    }
}
