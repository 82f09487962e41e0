/*
 * Puts TakbisGenelParametreCI behind two service operations. OkuId reads a general parameter by
 * the Id in the request, and Kayit saves the request's parameter together with its ServisKontrol.
 * Each operation returns a new TakbisParametreType whose genelParametre holds the helper's result.
 */
using System.ServiceModel;

using TakbisV1.Lib.CInterface;

using TakbisV1.WS.CIslem;
using TakbisV1.WS.CVt;

namespace TakbisV1.WS.TakbisV1Servis
{
    public class TakbisGenelParametreSV : ITakbisGenelParametreSV
    {
        public TakbisParametreType OkuId(TakbisParametreType pType)
        {
            TakbisParametreType tType = new TakbisParametreType();
            {
                TakbisGenelParametreCI CI = new TakbisGenelParametreCI();
                // A request with a null genelParametre fails here with a NullReferenceException.
                tType.genelParametre = CI.OkuId(pType.genelParametre.Id);
            }
            return tType;
        }

        public TakbisParametreType Kayit(TakbisParametreType pType)
        {
            TakbisParametreType tType = new TakbisParametreType();
            {
                TakbisGenelParametreCI CI = new TakbisGenelParametreCI();
                tType.genelParametre = CI.Kayit(pType.genelParametre, pType.ServisKontrol);
            }
            return tType;
        }
    }
}
