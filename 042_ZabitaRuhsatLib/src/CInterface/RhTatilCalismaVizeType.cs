/*
 * Carrier for IRhTatilCalismaVizeSV calls. It holds a long paramRuhsatId, search values, a result
 * flag and text, an RhTatilCalismaVizeCL record, a ServisIstek and a DataSet.
 */
using System.Data;
namespace ZabitaRuhsat.Lib.CInterface
{
    public class RhTatilCalismaVizeType
    {
        public long paramRuhsatId = 0;
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public ZabitaRuhsat.Lib.CLib.RhTatilCalismaVizeCL VizeBilgisi = new Lib.CLib.RhTatilCalismaVizeCL();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public DataSet dsListe = new DataSet();
        /// <summary>
        /// Every field starts at 0, an empty string or a new object, so paramRuhsatId is 0 until
        /// the caller sets it.
        /// </summary>
        public RhTatilCalismaVizeType()
        {
            paramRuhsatId = 0;
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            dsListe = new DataSet();
            VizeBilgisi = new Lib.CLib.RhTatilCalismaVizeCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
