/*
 * Defines a WCF service contract whose six operations each take one request object, with Islem
 * also taking a command string. Each operation returns an EvlendirmeType, a DataSet, a number or a
 * flag.
 */
using BelmeRo.Lib.CIstek;
using Evlendirme.WS.CLib;
using System.Data;
using System.ServiceModel;

namespace Evlendirme.Lib.CInterface
{
    [ServiceContract]
    public interface IEvlendirme
    {
        /// <summary>
        /// WCF serializes arguments into the message, so changes the service makes to paramIslem
        /// reach the caller only through the returned EvlendirmeType.
        /// </summary>
        [OperationContract]
       EvlendirmeType Islem(string komut,EvlendirmeType paramIslem);
        [OperationContract]
        EvlendirmeType Liste(EvlendirmeType paramIslem);
        /// <summary>
        /// GridListe takes EvlendirmeRaporType, not EvlendirmeType like the other five operations.
        /// </summary>
        [OperationContract]
        System.Data.DataSet GridListe(EvlendirmeRaporType paramIslem);
        [OperationContract]
        long DefterSonSiraNo(EvlendirmeType paramIslem);
        [OperationContract]
        bool DefterSonSiraKontrol(EvlendirmeType paramIslem);
        [OperationContract]
        System.Data.DataSet Formlar(EvlendirmeType paramIslem);        
    }
}
