/*
 * Carries search values, one EvlendirmeSaglikOcagiBean, a list of such beans, a ServisIstek and
 * two DataSets as public fields. Every IEvlenmeSaglikOcagi operation takes this type, and Islem
 * and Liste also return it.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Collections.Generic;
using System.Data;

namespace Evlendirme.Lib.CInterface
{
    /// <summary>
    /// Marked [Serializable], so serializers that honor the attribute write all of its fields.
    /// </summary>
    [Serializable]
    public class EvlendirmeSaglikOcagiType
    {
        public EvlendirmeSaglikOcagiType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            SaglikOcagiBean = new Evlendirme.WS.CLib.EvlendirmeSaglikOcagiBean();
            Liste = new List<Evlendirme.WS.CLib.EvlendirmeSaglikOcagiBean>();
            ServisKontrol = new ServisIstek();
        }

        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        /// <summary>
        /// aramaKullaniciId is the only search field the constructor leaves alone; it keeps 0 from
        /// its initializer.
        /// </summary>
        public long aramaKullaniciId = 0;

        public Evlendirme.WS.CLib.EvlendirmeSaglikOcagiBean SaglikOcagiBean = new Evlendirme.WS.CLib.EvlendirmeSaglikOcagiBean();

        public List<Evlendirme.WS.CLib.EvlendirmeSaglikOcagiBean> Liste = new List<Evlendirme.WS.CLib.EvlendirmeSaglikOcagiBean>();

        public ServisIstek ServisKontrol = new ServisIstek();

        public DataSet gridListe = new DataSet();
        public DataSet grid = new DataSet();
    }
}
