/*
 * Holder pairing search values with a DataSet named dsVerilisNeden, a result flag and text, a
 * TntRhVerilisNedenCL record and a ServisIstek.
 */
using System.Data;
namespace ZabitaRuhsat.Lib.CInterface
{
    public class TntRhVerilisNedenType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public DataSet dsVerilisNeden = new DataSet();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public ZabitaRuhsat.Lib.CLib.TntRhVerilisNedenCL VerilisNedenBilgisi = new Lib.CLib.TntRhVerilisNedenCL();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        /// <summary>
        /// Resets the search fields and creates fresh dsVerilisNeden, VerilisNedenBilgisi and
        /// ServisKontrol objects; IslemSonuc stays false from its initializer.
        /// </summary>
        public TntRhVerilisNedenType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            dsVerilisNeden = new DataSet();
            VerilisNedenBilgisi = new Lib.CLib.TntRhVerilisNedenCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
