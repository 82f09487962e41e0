/*
 * Declares a WCF service contract for ZabitaCezaDetayType records, with one command operation and
 * one list operation.
 */
using System.Data;
using System.ServiceModel;

 
namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface IZabitaCezaDetaySV
    {
        #region ZabitaCezaDetay Islemler

        [OperationContract]
        ZabitaCezaDetayType Islem(string komut, ZabitaCezaDetayType pType);

        /// <summary>
        /// The DataSet is untyped, so the contract does not fix its column layout.
        /// </summary>
        [OperationContract]
        DataSet ZabitaCezaDEtayListesi(ZabitaCezaDetayType pType);

        #endregion ZabitaCezaDetay Islemler
    }
}
