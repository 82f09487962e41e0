using System.ServiceModel;
using TakbisV1.Lib.CLib;
using BelmeRo.Lib.CIstek;

namespace TakbisV2.Lib.CInterface
{
    /// <summary>
    /// Settings service for saving and for reading by id.
    /// </summary>
    [ServiceContract]
    public interface ITakbisGenelParametreSV
    {
        [OperationContract]
        TakbisParametreType Kayit(TakbisParametreType pType);
        [OperationContract]
        TakbisParametreType OkuId(TakbisParametreType pType);
    }

    /// <summary>
    /// The record travels in genelParametre, with the service request data beside it.
    /// </summary>
    public class TakbisParametreType
    {
        public TakbisParametreCL genelParametre = new TakbisParametreCL();
        public ServisIstek ServisKontrol = new ServisIstek();
    }
}
