using System;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    /// <summary>
    /// Request and response container for digital archive files (DJAARSIVDOSYALAR); paramBelge
    /// carries the file content saved with KAYIT.
    /// </summary>
    public class DjaArsivDosyalarType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public DjaArsivDosyalarBean DjaArsivDosyalarBilgisi = new DjaArsivDosyalarBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public int aramaTuru = 0;
        public long aramaBelgeId = 0;
        public string aramaTabloAdi = "";
        public long aramaIptalGetir = 0;
        public byte[] paramBelge;

        public DataSet gridListe = new DataSet();

        public DjaArsivDosyalarType()
        {
            DjaArsivDosyalarBilgisi = new DjaArsivDosyalarBean();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
