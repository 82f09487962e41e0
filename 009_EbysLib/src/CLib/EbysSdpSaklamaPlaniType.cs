/*
 * Bundles one EbysSdpSaklamaPlaniBean, a list of them, a ServisIstek, a result flag with
 * description, two DataSets and search fields as public fields, with no logic beyond the
 * constructor. The constructor resets the search values and creates a new bean, list and
 * ServisIstek, so instances share nothing. aramaKullaniciId stays at its initializer value of 0.
 */
using System.Collections.Generic;
using System.Web;
using System.Data;
using Kent.Common;

namespace Ebys.Lib.CLib
{
    public class EbysSdpSaklamaPlaniType
    {
        public EbysSdpSaklamaPlaniBean EbysSdpSaklamaPlaniBilgisi = new EbysSdpSaklamaPlaniBean();
        public List<EbysSdpSaklamaPlaniBean> Liste = new List<EbysSdpSaklamaPlaniBean>();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public System.Data.DataSet grid = new System.Data.DataSet();
        public System.Data.DataSet gridListe = new System.Data.DataSet();
        public long aramaKullaniciId=0;
        public long aramaKodu=0;
        public string aramaAdi="";
        public int aramaTuru=0;


        public EbysSdpSaklamaPlaniType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            EbysSdpSaklamaPlaniBilgisi = new EbysSdpSaklamaPlaniBean();
            Liste = new List<EbysSdpSaklamaPlaniBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
