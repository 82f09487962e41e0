/*
 * Carrier for ITntRhIsyeriSinifiSV. It holds search values, a DataSet named dsIsyeriSinifi, a
 * result flag and text, a TntRhIsyeriSinifiCL record and a ServisIstek.
 */
using System.Data;
namespace ZabitaRuhsat.Lib.CInterface
{
    public class TntRhIsyeriSinifiType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public DataSet dsIsyeriSinifi = new DataSet();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public ZabitaRuhsat.Lib.CLib.TntRhIsyeriSinifiCL IsyeriSinifiBilgisi = new Lib.CLib.TntRhIsyeriSinifiCL();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        /// <summary>
        /// Repeats the initializer values, so with new both dsIsyeriSinifi and IsyeriSinifiBilgisi
        /// are non-null.
        /// </summary>
        public TntRhIsyeriSinifiType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            dsIsyeriSinifi = new DataSet();
            IsyeriSinifiBilgisi = new Lib.CLib.TntRhIsyeriSinifiCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
