/*
 * Carries search values, one ListelerBean, a list of them, a ServisIstek and nine DataSets as
 * public fields. Every IListeler list operation takes this type.
 */
using BelmeRo.Lib.CIstek;
using System.Collections.Generic;
using System.Data;

namespace Evlendirme.Lib.CInterface
{
    public class ListelerType
    {
        public ListelerType()
        {
            // The constructor resets only the first three search fields and recreates the bean,
            // list and ServisIstek. aramaKullaniciId, aramaMezarlikId, islemYili and the DataSets
            // keep their initializer values.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            listBean = new Evlendirme.WS.CLib.ListelerBean();
            Liste = new List<Evlendirme.WS.CLib.ListelerBean>();
            ServisKontrol = new ServisIstek();
        }

        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaKullaniciId = 0;
        public long aramaMezarlikId = 0;               
        public long islemYili = 0;

        public Evlendirme.WS.CLib.ListelerBean listBean = new Evlendirme.WS.CLib.ListelerBean();

        public List<Evlendirme.WS.CLib.ListelerBean> Liste = new List<Evlendirme.WS.CLib.ListelerBean>();

        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>
        /// Each DataSet starts empty rather than null, so a serialized instance carries all nine
        /// DataSets even when the call fills none of them.
        /// </summary>
        public DataSet ilListesi = new DataSet();
        public DataSet ilceListesi = new DataSet();
        public DataSet uyrukListesi = new DataSet();
        public DataSet olumturListesi = new DataSet();        
        public DataSet ilIlceUlkeDoldur = new DataSet();
        public DataSet uyrukGridDoldur = new DataSet();
        public DataSet duzenleyenOnaylayanDoldur = new DataSet();
        public DataSet saglikOcagiDoldur = new DataSet();
        public DataSet sbtBirimDoldur = new DataSet();
    }
}
