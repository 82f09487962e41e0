/*
 * Carrier holding a long paramZabitaCezaId with search values, a result flag and text, a
 * ZabitaCezaDetayCL record, a ServisIstek and a DataSet.
 */
using System.Data;
namespace ZabitaRuhsat.Lib.CInterface
{
    public class ZabitaCezaDetayType
    {
        public long paramZabitaCezaId = 0;
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public ZabitaRuhsat.Lib.CLib.ZabitaCezaDetayCL ZabitaCezaDetayBilgisi = new Lib.CLib.ZabitaCezaDetayCL();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public DataSet dsListe = new DataSet();
        /// <summary>
        /// Puts paramZabitaCezaId and the search fields at 0 or empty and creates new dsListe,
        /// ZabitaCezaDetayBilgisi and ServisKontrol objects, so none of them is null after new.
        /// </summary>
        public ZabitaCezaDetayType()
        {
            paramZabitaCezaId = 0;
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            dsListe = new DataSet();
            ZabitaCezaDetayBilgisi = new Lib.CLib.ZabitaCezaDetayCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
