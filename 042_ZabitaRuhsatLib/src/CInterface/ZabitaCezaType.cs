/*
 * Carrier holding a long paramSicilId with search values, a result flag and text, a ZabitaCezaCL
 * record, a ServisIstek and a DataSet.
 */
using System.Data;
namespace ZabitaRuhsat.Lib.CInterface
{
    public class ZabitaCezaType
    {
        public long paramSicilId = 0;
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        /// <summary>
        /// Comes from the ZabitaCeza.WS.CLib namespace, not ZabitaRuhsat.Lib.CLib like the record
        /// fields of the other types here.
        /// </summary>
        public ZabitaCeza.WS.CLib.ZabitaCezaCL ZabitaCezaBilgisi = new ZabitaCeza.WS.CLib.ZabitaCezaCL();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public DataSet dsListe = new DataSet();
        /// <summary>
        /// Puts paramSicilId and the search fields back to defaults and creates fresh object
        /// fields, so ZabitaCezaBilgisi is usable right after new.
        /// </summary>
        public ZabitaCezaType()
        {
            paramSicilId = 0;
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            dsListe = new DataSet();
            ZabitaCezaBilgisi = new ZabitaCeza.WS.CLib.ZabitaCezaCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
