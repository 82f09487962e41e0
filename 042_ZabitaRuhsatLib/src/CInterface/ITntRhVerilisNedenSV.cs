/*
 * Declares a WCF service contract with two operations that exchange TntRhVerilisNedenType values
 * or return DataSet results.
 */
using System.Data;
using System.ServiceModel;

 
namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface ITntRhVerilisNedenSV
    {
        #region TntRhVerilisNeden Islemler

        /// <summary>
        /// The command string is passed along with the record, and the same type comes back.
        /// </summary>
        [OperationContract]
        TntRhVerilisNedenType Islem(string komut, TntRhVerilisNedenType pType);

        [OperationContract]
        DataSet GridListe(TntRhVerilisNedenType paramIslem);
        #endregion TntRhVerilisNeden Islemler
    }
}
