/*
 * Pairs one EbysKurumSikKullanimlaraBean with an outcome flag and message, a ServisIstek and two
 * DataSets, without the list or search fields its sibling Type classes carry.
 */
using BelmeRo.Lib.CIstek;
using System.Data;

namespace Ebys.Lib.CLib
{
    public class EbysKurumSikKullanimlaraType
    {
        public EbysKurumSikKullanimlaraBean EbysKurumSikullanimalarBilgisi = new EbysKurumSikKullanimlaraBean();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();

        /// <summary>
        /// Gives each instance its own bean and ServisIstek.
        /// </summary>
        public EbysKurumSikKullanimlaraType()
        {
            EbysKurumSikullanimalarBilgisi = new EbysKurumSikKullanimlaraBean();
            ServisKontrol = new ServisIstek();
        }
    }
}
