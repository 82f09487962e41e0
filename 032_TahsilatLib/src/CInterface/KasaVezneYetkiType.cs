/*
 * Carries a KasaId into a service call and the outcome back: IslemSonuc starts false,
 * IslemSonucAciklama empty, and Data as an empty DataSet.
 */
using System.Data;

namespace Tahsilat.Lib.CInterface
{
    public class KasaVezneYetkiType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public long KasaId = 0;
        public DataSet Data = new DataSet();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public KasaVezneYetkiType()
        {
            this.ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
