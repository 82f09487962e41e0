/*
 * Carries search values, one EvlendirmePersonelBean, a ServisIstek and a DataSet as public fields.
 * IEvlendirmePersonel's Islem takes and returns this type, and its GridListe takes it.
 */
using BelmeRo.Lib.CIstek;
using System.Data;

namespace Evlendirme.Lib.CInterface
{
    public class EvlendirmePersonelType
    {
        public EvlendirmePersonelType()
        {
            // The field initializers have already set these values, so the constructor repeats
            // them and builds a second bean and ServisIstek.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            PersonelBean = new Evlendirme.WS.CLib.EvlendirmePersonelBean();
            ServisKontrol = new ServisIstek();
        }

        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";

        public Evlendirme.WS.CLib.EvlendirmePersonelBean PersonelBean = new Evlendirme.WS.CLib.EvlendirmePersonelBean();

        public ServisIstek ServisKontrol = new ServisIstek();

        public DataSet gridListe = new DataSet();
    }
}
