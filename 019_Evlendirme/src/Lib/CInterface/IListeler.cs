/*
 * WCF contract with three command operations, each returning its own request type, and nine list
 * operations returning DataSets. Eight of those take ListelerType as pType, and NikahYeriListesi
 * takes it as paramIslem.
 */
using BelmeRo.Lib.CIstek;
using Evlendirme.WS.CLib;
using System.ServiceModel;
using System.Data;

namespace Evlendirme.Lib.CInterface
{
    [ServiceContract]
	public interface IListeler
	{		
        /// <summary>
        /// Islem, IslemDogumYeri and IslemUyruk use SicilType, SbtDogumYeriType and UyrukType.
        /// Their names differ because WCF does not allow two operations with one name in a
        /// contract.
        /// </summary>
        [OperationContract]
        SicilType Islem(string komut, SicilType paramIslem);
        [OperationContract]
        SbtDogumYeriType IslemDogumYeri(string komut, SbtDogumYeriType paramIslem);
        [OperationContract]
        UyrukType IslemUyruk(string komut, UyrukType paramIslem);
        [OperationContract]
        DataSet ILIlceUlkeListe(ListelerType pType);
        [OperationContract]
        DataSet ILListe(ListelerType pType);
        [OperationContract]
        DataSet IlceListe(ListelerType pType);
        [OperationContract]
        DataSet UyrukListe(ListelerType pType);
        [OperationContract]
        DataSet UyrukGridListe(ListelerType pType);
        [OperationContract]
        DataSet DuzenleyenOnaylayanListe(ListelerType pType);
        [OperationContract]
        DataSet SaglikOcagiListe(ListelerType pType);
        [OperationContract]
        DataSet SbtBirimListe(ListelerType pType);
        [OperationContract]
        System.Data.DataSet NikahYeriListesi(ListelerType paramIslem);
    }
}
