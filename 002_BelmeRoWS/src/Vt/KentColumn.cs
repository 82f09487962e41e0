/*
 * Pairs a column name with the value to write or match, as passed in the key and value lists of
 * VtIslem.VtDorlezaId.
 */
using System.Web;

namespace BelmeRo.WS.Vt
{
    public class KentColumn
    {
        private string _colAd;
        public string ColAd
        {
            get { return _colAd; }
            set { _colAd = value; }
        }
        private object _colValue;
        public object ColValue
        {
            get { return _colValue; }
            set { _colValue = value; }
        }
    }
}
