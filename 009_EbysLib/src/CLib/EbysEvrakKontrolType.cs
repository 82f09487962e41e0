/*
 * Bundles one EbysEvrakKontrolBean, a list of such beans, search criteria, an outcome flag with
 * its message, a ServisIstek and two DataSets into one object that callers can fill and pass as a
 * unit.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using System.Data;

namespace Ebys.Lib.CLib
{
    public class EbysEvrakKontrolType
    {
        public EbysEvrakKontrolBean EbysEvrakKontrolBilgisi = new EbysEvrakKontrolBean();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public List<EbysEvrakKontrolBean> Liste = new List<EbysEvrakKontrolBean>();
        public ServisIstek ServisKontrol = new ServisIstek();
        public string aramaAdi = "";
        public Int64 aramaBirim = 0;
        public Int32 aramaTuru = 0;
        public Int64 aramaYil = 0;
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();
        /// <summary>
        /// Gives each instance its own bean, list and ServisIstek, so two instances share none of
        /// them.
        /// </summary>
        public EbysEvrakKontrolType()
        {
            aramaTuru = 0;
            aramaBirim = 0;
            aramaAdi = "";
            aramaYil = 0;
            EbysEvrakKontrolBilgisi = new EbysEvrakKontrolBean();
            Liste = new List<EbysEvrakKontrolBean>();
            ServisKontrol = new ServisIstek();
        }
    }
}
