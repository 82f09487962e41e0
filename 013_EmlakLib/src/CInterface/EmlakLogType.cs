/*
 * A minimal request keyed by one BeyanId, carrying the outcome pair, a DataSet and ServisKontrol.
 */
using System.ServiceModel;
using System.Data;
using BelmeRo.Lib.CIstek;


namespace Emlak.Lib.CInterface
{
    public class EmlakLogType
    {
        public long BeyanId = 0;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// Repeats the field initializer values, so a new instance has BeyanId 0 and an unset
        /// outcome.
        /// </summary>
        public EmlakLogType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            BeyanId = 0;
        }
    }
}
