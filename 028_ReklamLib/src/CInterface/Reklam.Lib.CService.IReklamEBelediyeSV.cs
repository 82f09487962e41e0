/*
 * WCF contract of nine operations, each taking and returning ReklamEBelediyeType, so every call
 * reads its inputs from that type and writes its outputs back into it.
 */
using BelmeRo.Lib.CIstek;
using System.ServiceModel;
using System.ServiceModel.Web;


namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IReklamEBelediyeSV
    {
        [OperationContract]
        ReklamEBelediyeType ReklamBeyanOku(ReklamEBelediyeType pType);
        [OperationContract]
        ReklamEBelediyeType Guncelle(ReklamEBelediyeType pType);
       [OperationContract]
        ReklamEBelediyeType SabitYukleme(ReklamEBelediyeType pType);
        [OperationContract]
        ReklamEBelediyeType TabloKontrol(ReklamEBelediyeType pType);
        [OperationContract]
        ReklamEBelediyeType YetkiKontrol(ReklamEBelediyeType pType);
        [OperationContract]
        ReklamEBelediyeType SabitYuklemeIlce(ReklamEBelediyeType pType);
        [OperationContract]
        ReklamEBelediyeType KayitOku(ReklamEBelediyeType pType);
        [OperationContract]
        ReklamEBelediyeType KayitYaz(ReklamEBelediyeType pType);
        /// <summary>
        /// Returns the whole ReklamEBelediyeType rather than a bool, so the caller must read the
        /// answer from a field of the returned object.
        /// </summary>
        [OperationContract]
        ReklamEBelediyeType SicilKayitliMi(ReklamEBelediyeType pType);
    }
}
