/*
 * Carries the ids for a log query or entry together with the result of the call, and a DataSet for
 * rows returned by methods.
 */
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;

namespace GenThk.Lib.CInterface
{
    /// <summary>
    /// This class is not marked [Serializable], so formatters that require the attribute will not
    /// accept it.
    /// </summary>
    public class GenThkHasarBedeliLogType
    {
        /// <summary>
        /// parametreler
        /// </summary>
        #region parametreler
        public long BeyanId = 0;
        public long BeyanTipi = 0;
        public long GenThkHasarBedeliId = 0;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        /// <summary>
        /// metodlardan dönen datalar
        /// </summary> 
        public DataSet Data = new DataSet();

        /// <summary>
        /// servis modül kontrolü
        /// </summary> 
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public GenThkHasarBedeliLogType()
        {
            // Resets the outcome to false and "" after the field initializers have already done
            // the same.
            IslemSonuc = false;
            IslemSonucAciklama = "";
        }
    }
}
