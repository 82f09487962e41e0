/*
 * Carries one user group record with its ServisIstek, a result flag and message, search and log
 * filter fields, and a DataSet for list results.
 */
using System;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    /// <summary>
    /// Request and response container for user groups (EBYSKULLANICIGRUP).
    /// </summary>
    public class EbysKullaniciGrupType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public EbysKullaniciGrupBean EbysKullaniciGrupBilgisi = new EbysKullaniciGrupBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        /// <summary>
        /// aramaGecerlilikTarihiKontrol is an int rather than a bool and defaults to 0; among its
        /// sibling types only this one has it.
        /// </summary>
        public int aramaGecerlilikTarihiKontrol = 0;
        public long aramalogID = 0;
        public DateTime? aramaLogTarih1;
        public DateTime? aramaLogTarih2;
        public long aramaLogKullaniciID = 0;

        public DataSet gridListe = new DataSet();

        public EbysKullaniciGrupType()
        {
            EbysKullaniciGrupBilgisi = new EbysKullaniciGrupBean();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
