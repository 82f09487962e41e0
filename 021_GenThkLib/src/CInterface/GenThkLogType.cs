/*
 * Holds a declaration id and type for a log call, the call's result flag and text, and a DataSet
 * for returned rows.
 */
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;

namespace GenThk.Lib.CInterface
{
    /// <summary>
    /// This class has no [Serializable] attribute, unlike most types beside it.
    /// </summary>
    public class GenThkLogType
    {
        /// <summary>
        /// parametreler
        /// </summary>
        #region parametreler
        public long BeyanId = 0;
        public long BeyanTipi = 0;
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
        public GenThkLogType()
        {
            // The constructor resets the outcome to false and "" after the initializers have done
            // the same.
            IslemSonuc = false;
            IslemSonucAciklama = "";
        }
    }
}
