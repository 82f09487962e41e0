/*
 * Carries one saved search criteria record with its ServisIstek, a result flag and message, and a
 * DataSet for list results. Its search fields are aramaTuru, aramaKullaniciId and aramaAdi, which
 * default to zero or empty.
 */
using System;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    /// <summary>
    /// Request and response container for saved document search criteria (EBYSEVRAKARAMAKRITERLERI).
    /// </summary>
    public class EbysEvrakAramaKriterleriType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public EbysEvrakAramaKriterleriBean EbysEvrakAramaKriterleriBilgisi = new EbysEvrakAramaKriterleriBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public int aramaTuru = 0;
        public long aramaKullaniciId = 0;
        public string aramaAdi = "";

        /// <summary>
        /// gridListe starts as an empty DataSet, so readers can check its Tables without a null
        /// check.
        /// </summary>
        public DataSet gridListe = new DataSet();

        public EbysEvrakAramaKriterleriType()
        {
            EbysEvrakAramaKriterleriBilgisi = new EbysEvrakAramaKriterleriBean();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
