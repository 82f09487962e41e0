/*
 * Reads or saves the general parameter record by passing it to TakbisGenelParametreV2CI. The
 * result is wrapped in a new TakbisParametreType whose only set field is genelParametre.
 */
using TakbisV2.Lib.CInterface;
using BelmeRo.WS.CIslem;

namespace TakbisV2.WS.TakbisV2Servis
{
    public class TakbisGenelParametreSV : ITakbisGenelParametreSV
    {
        public TakbisParametreType OkuId(TakbisParametreType pType)
        {
            TakbisParametreType dondur = new TakbisParametreType();
            // pType.genelParametre must be non-null, or reading its Id throws
            // NullReferenceException.
            dondur.genelParametre = new CIslem.TakbisGenelParametreV2CI().OkuId(pType.genelParametre.Id);
            return dondur;
        }

        public TakbisParametreType Kayit(TakbisParametreType pType)
        {
            TakbisParametreType dondur = new TakbisParametreType();
            // Unlike OkuId, saving also passes the request's ServisKontrol along with the record.
            dondur.genelParametre = new CIslem.TakbisGenelParametreV2CI().Kayit(pType.genelParametre, pType.ServisKontrol);
            return dondur;
        }
    }
}
