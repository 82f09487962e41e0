/*
 * Declares a WCF contract with two operations, Kayit and OkuId, that both take and return a
 * TakbisParametreType. The caller fills its arama search fields or genelParametre and reads the
 * answer from the returned instance.
 */
using TakbisV1.Lib.Takbis;
using System.ServiceModel;
using System.Data;
using TakbisV1.Lib.CLib;
using TakbisV1.Lib.CInterface;
using Kent.Common;
using BelmeRo.Lib.CIstek;

namespace TakbisV1.Lib.CInterface
{
    [ServiceContract]
    public interface ITakbisGenelParametreSV
    {
        [OperationContract]
        TakbisParametreType Kayit(TakbisParametreType pType);
        [OperationContract]
        TakbisParametreType OkuId(TakbisParametreType pType);
    }

    public class TakbisParametreType
    {
        public long aramaId = 0;
        public long aramaKpsKodu = 0;
        public string aramaAdi = "";
        public long aramaTur = 0;
        public long aramaIlId = 0;
        public long aramaIlceId = 0;
        /// <summary>
        /// Besides the single-id fields, aramaIlceIdler and aramaBucakIdler are strings able to
        /// carry several ids; both start empty.
        /// </summary>
        public string aramaIlceIdler = "";
        public long aramaBucakId = 0;
        public string aramaBucakIdler = "";

        public TakbisParametreCL genelParametre = new TakbisParametreCL();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();

        public TakbisParametreType()
        {
            // The constructor resets aramaId and replaces genelParametre and ServisKontrol with
            // new objects, even though the field initializers already set them.
            aramaId = 0;
            genelParametre = new TakbisParametreCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
