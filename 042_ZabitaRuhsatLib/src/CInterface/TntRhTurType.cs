/*
 * Carrier for ITntRhTurSV. It is also the argument of every RuhsatTurListe operation in the ruhsat
 * contracts. It holds search values, a DataSet named dsRuhsatTur, a result flag and text, a
 * TntRhTurCL record and a ServisIstek.
 */
using System.Data;
namespace ZabitaRuhsat.Lib.CInterface
{
    public class TntRhTurType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public DataSet dsRuhsatTur = new DataSet();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public ZabitaRuhsat.Lib.CLib.TntRhTurCL RuhsatTurBilgisi = new Lib.CLib.TntRhTurCL();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        /// <summary>
        /// Repeats the initializer defaults, so no object field is null after new.
        /// </summary>
        public TntRhTurType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            dsRuhsatTur = new DataSet();
            RuhsatTurBilgisi = new Lib.CLib.TntRhTurCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
