/*
 * Carrier for ITntRhTurBelgeSV. Besides the usual search fields, it has aramaRuhsatTurID, a
 * DataSet dsTurBelge, a result flag and text, a TntRhTurBelgeCL record and a ServisIstek.
 */
using System.Data;
namespace ZabitaRuhsat.Lib.CInterface
{
    public class TntRhTurBelgeType
    {
        public long aramaRuhsatTurID = 0;
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public DataSet dsTurBelge = new DataSet();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public ZabitaRuhsat.Lib.CLib.TntRhTurBelgeCL RuhsatTurBelgeBilgisi = new Lib.CLib.TntRhTurBelgeCL();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        /// <summary>
        /// Resets aramaRuhsatTurID and the other search fields to 0 or empty and creates new
        /// dsTurBelge, RuhsatTurBelgeBilgisi and ServisKontrol objects.
        /// </summary>
        public TntRhTurBelgeType()
        {
            aramaRuhsatTurID = 0;
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            dsTurBelge = new DataSet();
            RuhsatTurBelgeBilgisi = new Lib.CLib.TntRhTurBelgeCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
