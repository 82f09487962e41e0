/*
 * Carries one content template record with its ServisIstek, a result flag and message, the
 * aramaKullaniciId and aramaTur search fields, and a DataSet for list results.
 */
using System;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    /// <summary>
    /// Request and response container for content templates (EBYSICERIKSABLON).
    /// </summary>
    public class EbysIcerikSablonType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public EbysIcerikSablonBean EbysIcerikSablonBilgisi = new EbysIcerikSablonBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public long aramaKullaniciId = 0;
        /// <summary>
        /// aramaTur is a long here, while the sibling types keep aramaTuru as an int.
        /// </summary>
        public long aramaTur = 0;

        public DataSet gridListe = new DataSet();

        public EbysIcerikSablonType()
        {
            EbysIcerikSablonBilgisi = new EbysIcerikSablonBean();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
