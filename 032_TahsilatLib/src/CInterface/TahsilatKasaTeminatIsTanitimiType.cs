/*
 * Search request and reply for teminat work definitions: aramaTuru, aramaKodu and aramaAdi carry
 * the search, while TeminatIs, Data, IslemSonuc and IslemSonucAciklama carry the result.
 */
using System.Data;

namespace Tahsilat.Lib.CInterface
{
    public class TahsilatKasaTeminatIsTanitimiType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public CLib.TahsilatKasaTeminatIsTanitimiCL TeminatIs = new CLib.TahsilatKasaTeminatIsTanitimiCL();
        public DataSet Data = new DataSet();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        /// <summary>
        /// Resets the search fields to the values their initializers already gave.
        /// </summary>
        public TahsilatKasaTeminatIsTanitimiType()
        {
            this.aramaTuru = 0;
            this.aramaKodu = 0;
            this.aramaAdi = "";
        }

    }
}
