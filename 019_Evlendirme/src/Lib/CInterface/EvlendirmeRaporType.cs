/*
 * Carries one EvlendirmeRaporBean, a ServisIstek and two DataSets as public fields.
 * IEvlendirme.GridListe and IEvlendirmeRapor.Islem take this type as their argument.
 */
using BelmeRo.Lib.CIstek;
using System.Data;

namespace Evlendirme.Lib.CInterface
{
    public class EvlendirmeRaporType
    {
        public EvlendirmeRaporType()
        {
            raporDegisken = new Evlendirme.WS.CLib.EvlendirmeRaporBean();
            ServisKontrol = new ServisIstek();
        }

        public Evlendirme.WS.CLib.EvlendirmeRaporBean raporDegisken = new Evlendirme.WS.CLib.EvlendirmeRaporBean();

        public ServisIstek ServisKontrol = new ServisIstek();

        public DataSet gridListe = new DataSet();

        public DataSet yilAnaliz = new DataSet();
    }
}
