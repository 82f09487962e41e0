/*
 * Carries one archive format record between caller and service, together with search fields, a
 * result flag with its message, and a DataSet for list results.
 */
using System;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    /// <summary>
    /// Request and response container for archive file formats (EBYSARSIVFORMAT).
    /// </summary>
    public class EbysArsivFormatType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public EbysArsivFormatBean EbysArsivFormatBilgisi = new EbysArsivFormatBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramalogID = 0;
        public DateTime? aramaLogTarih1;
        public DateTime? aramaLogTarih2;
        public long aramaLogKullaniciID = 0;

        public DataSet gridListe = new DataSet();

        /// <summary>
        /// The constructor replaces the bean and ServisIstek built by the initializers with fresh
        /// ones, so every instance owns its own and neither starts null.
        /// </summary>
        public EbysArsivFormatType()
        {
            EbysArsivFormatBilgisi = new EbysArsivFormatBean();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
