/*
 * Bundles one EbysEvrakPostaBean, a list of such beans, search criteria, an outcome flag with
 * message, a ServisIstek and two DataSets, so callers can fill and pass them as a single object.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using System.Data;

namespace Ebys.Lib.CLib
{
    public class EbysEvrakPostaType
    {
        public EbysEvrakPostaBean EbysEvrakPostaBilgisi = new EbysEvrakPostaBean();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public List<EbysEvrakPostaBean> Liste = new List<EbysEvrakPostaBean>();
        public ServisIstek ServisKontrol = new ServisIstek();
        public string aramaAdi = "";
        public Int64 aramaBirim = 0;
        public Int32 aramaTuru = 0;
        public Int64 aramaYil = 0;
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();
        /// <summary>
        /// Each instance gets its own bean, list and ServisIstek, so instances never share them.
        /// </summary>
        public EbysEvrakPostaType()
        {
            aramaTuru = 0;
            aramaBirim = 0;
            aramaAdi = "";
            aramaYil = 0;
            EbysEvrakPostaBilgisi = new EbysEvrakPostaBean();
            Liste = new List<EbysEvrakPostaBean>();
            ServisKontrol = new ServisIstek();
        }
    }
}
