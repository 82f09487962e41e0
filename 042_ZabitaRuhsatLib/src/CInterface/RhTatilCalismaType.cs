/*
 * Carrier for IRhTatilCalismaSV calls. It holds search values, a result flag and text, an
 * RhTatilCalismaCL record, a ServisIstek, and two DataSets, dsListe and dsVize.
 */
using System.Data;
namespace ZabitaRuhsat.Lib.CInterface
{
    public class RhTatilCalismaType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public int aramaHerYilArtisOlmasin = 0;
        public ZabitaRuhsat.Lib.CLib.RhTatilCalismaCL TatilCalismaBilgisi = new Lib.CLib.RhTatilCalismaCL();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public DataSet dsListe = new DataSet();
        /// <summary>
        /// Not reset in the constructor below, but its initializer still makes it an empty DataSet
        /// on every new instance.
        /// </summary>
        public DataSet dsVize = new DataSet();
        /// <summary>
        /// Sets the search fields, dsListe, TatilCalismaBilgisi and ServisKontrol again; the result
        /// fields and dsVize rely on their initializers.
        /// </summary>
        public RhTatilCalismaType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaHerYilArtisOlmasin = 0;
            dsListe = new DataSet();
            TatilCalismaBilgisi = new Lib.CLib.RhTatilCalismaCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
