/*
 * Exposes WCF operations that, except the last, take and return EmlakBeyanKapanisType.
 * TopluBeyanKopyalama uses RaporAdaPaftaType with the same signature as in IEmlakBeyanAramaSV and
 * IEmlakBeyanTahakkukSV.
 */
using System.ServiceModel;
using Emlak.Lib.CLib;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface IEmlakBeyanKapanisSV
    {
        /// <summary>
        /// Each call returns a fresh copy over WCF, so a caller must pass the returned instance
        /// into the next call rather than reuse its own argument.
        /// </summary>
        [OperationContract]
        EmlakBeyanKapanisType SabitYukleme(EmlakBeyanKapanisType pType);

        [OperationContract]
        EmlakBeyanKapanisType EmlakBeyanOku(EmlakBeyanKapanisType pType);

        [OperationContract]
        EmlakBeyanKapanisType SicilOkuKey(EmlakBeyanKapanisType pType);

        [OperationContract]
        EmlakBeyanKapanisType SicilBeyanSira(EmlakBeyanKapanisType pType);

        [OperationContract]
        EmlakBeyanKapanisType Kayit(EmlakBeyanKapanisType pType);

        [OperationContract]
        EmlakBeyanKapanisType BeyanBorc(EmlakBeyanKapanisType pType);

        [OperationContract]
        EmlakBeyanKapanisType Iptal(EmlakBeyanKapanisType pType);

        [OperationContract]
        RaporAdaPaftaType TopluBeyanKopyalama(RaporAdaPaftaType paramIslem);
    }
}
