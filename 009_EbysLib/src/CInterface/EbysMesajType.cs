/*
 * Public fields that other code fills and reads: seven arama* fields, IslemSonuc and its text, a
 * bean, a ServisIstek and two empty DataSets, with no list field.
 */
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
   public class EbysMesajType
    {        
        public bool IslemSonuc=false;
        public string IslemSonucAciklama = "";        

        public EbysMesajBean EbysMesajBilgisi = new EbysMesajBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public string aramaAdi = "";
        /// <summary>
        /// aramaBirim and aramaBirimID are separate fields, so a value set in one does not appear
        /// in the other.
        /// </summary>
        public long aramaBirim = 0;
        public long aramaBirimID = 0;
        public long aramaEvrakID = 0;
        public long aramaKodu = 0;
        public int aramaTuru=0;
        public long aramaYil = 0;

        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();


        /// <summary>
        /// Resets every arama* field to 0 or empty and builds a new bean and ServisIstek; grid and
        /// gridListe stay as initialized.
        /// </summary>
        public EbysMesajType()
        {           
            aramaTuru = 0;
            aramaBirim = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaYil = 0;
            aramaEvrakID = 0;
            aramaBirimID = 0;

            EbysMesajBilgisi = new EbysMesajBean();            
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }



    }
}
