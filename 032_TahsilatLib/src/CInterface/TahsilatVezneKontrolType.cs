/*
 * Carries a vezne's id, code and name with a VezneKontrol string, and returns the check result in
 * IslemSonuc and IslemSonucAciklama.
 */
namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Vezne Kontrolü
    /// </summary>
    public class TahsilatVezneKontrolType
    {

        public long VezneId = 0;
        public long VezneKodu = 0;
        public string VezneAdi = "";
        public string VezneKontrol = "";
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        /// <summary>
        /// Replaces the ServisKontrol object created by the field initializer.
        /// </summary>
        public TahsilatVezneKontrolType()
        {
            this.ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
