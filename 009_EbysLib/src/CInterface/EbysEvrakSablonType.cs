/*
 * Carries one document template record with its ServisIstek, a result flag and message, three long
 * search fields that default to 0, and a DataSet for list results.
 */
using System;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    /// <summary>
    /// Request and response container for document templates (EBYSEVRAKSABLON).
    /// </summary>
    public class EbysEvrakSablonType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public EbysEvrakSablonBean EbysEvrakSablonBilgisi = new EbysEvrakSablonBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public long aramaBirimID = 0;
        public long aramaEvrakTipi = 0;
        public long aramaKullaniciId = 0;

        public DataSet gridListe = new DataSet();

        /// <summary>
        /// Both objects are created again here after their initializers have run, so each new
        /// instance gets its own bean and request object.
        /// </summary>
        public EbysEvrakSablonType()
        {
            EbysEvrakSablonBilgisi = new EbysEvrakSablonBean();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
