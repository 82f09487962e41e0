/*
 * Request and response object for IRhSabitler.Islem. It holds search values, a result flag and
 * text, an RhSabitlerCL record in ParametreBilgisi, a ServisIstek and a DataSet.
 */
using System.Data;
namespace ZabitaRuhsat.Lib.CInterface
{
    public class RhSabitlerType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public ZabitaRuhsat.Lib.CLib.RhSabitlerCL ParametreBilgisi = new Lib.CLib.RhSabitlerCL();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public DataSet dsListe = new DataSet();
        /// <summary>
        /// Repeats the initializer defaults. An object made with new never holds null in its object
        /// fields, so ParametreBilgisi can be filled in directly.
        /// </summary>
        public RhSabitlerType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            dsListe = new DataSet();
            ParametreBilgisi = new Lib.CLib.RhSabitlerCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
