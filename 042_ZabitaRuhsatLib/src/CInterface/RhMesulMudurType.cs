/*
 * Holds one request or response for IRhMesulMudurSV: search values, a result flag with its text,
 * an RhMesulMudurCL record, a ServisIstek and a DataSet, all as public fields.
 */
using System.Data;
namespace ZabitaRuhsat.Lib.CInterface
{
    public class RhMesulMudurType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public int aramaHerYilArtisOlmasin = 0;
        public ZabitaRuhsat.Lib.CLib.RhMesulMudurCL MesulMudurBilgisi = new Lib.CLib.RhMesulMudurCL();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public DataSet dsListe = new DataSet();
        /// <summary>
        /// Resets the same defaults as the initializers, so an instance made with new has non-null
        /// dsListe, MesulMudurBilgisi and ServisKontrol. IslemSonuc and IslemSonucAciklama keep
        /// their initializer values, false and empty.
        /// </summary>
        public RhMesulMudurType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaHerYilArtisOlmasin = 0;
            dsListe = new DataSet();
            MesulMudurBilgisi = new Lib.CLib.RhMesulMudurCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
