/*
 * Vezne search request and reply. aramaTuru, aramaKodu and aramaAdi carry the search; one record
 * can come back in Vezne, several in Liste, and the outcome in IslemSonuc and IslemSonucAciklama.
 */
using System.Collections.Generic;

namespace Tahsilat.Lib.CInterface
{
    public class TahsilatVezneType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public CLib.TahsilatVezneCL Vezne = new CLib.TahsilatVezneCL();
        public List<CLib.TahsilatVezneCL> Liste = new List<CLib.TahsilatVezneCL>();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        /// <summary>
        /// Recreates Vezne and ServisKontrol, replacing the objects from their initializers.
        /// </summary>
        public TahsilatVezneType()
        {
            this.Vezne = new CLib.TahsilatVezneCL();
            this.ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }

    }
}
