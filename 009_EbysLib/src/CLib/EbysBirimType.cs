using System;
using System.Data;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Request and response container for units (EBYSBIRIM): the caller fills the arama fields and
    /// ServisKontrol, the service fills the result, the record and the grids.
    /// </summary>
    public class EbysBirimType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public EbysBirimBean EbysBirimBilgisi = new EbysBirimBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public int aramaAktif = 0;
        public long aramalogID = 0;
        public DateTime? aramaLogTarih1;
        public DateTime? aramaLogTarih2;
        public long aramaLogKullaniciID = 0;

        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();

        public EbysBirimType()
        {
            EbysBirimBilgisi = new EbysBirimBean();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
