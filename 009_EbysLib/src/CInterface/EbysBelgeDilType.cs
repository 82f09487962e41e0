/*
 * Holds one document language record for a service call, along with search filters, an outcome
 * flag and message, and a DataSet for grid results.
 */
using System;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    /// <summary>
    /// Request and response container for document languages (EBYSBELGEDIL).
    /// </summary>
    public class EbysBelgeDilType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public EbysBelgeDilBean EbysBelgeDilBilgisi = new EbysBelgeDilBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramalogID = 0;
        /// <summary>
        /// Both log dates are nullable, so either bound can be left unset instead of carrying a
        /// placeholder date.
        /// </summary>
        public DateTime? aramaLogTarih1;
        public DateTime? aramaLogTarih2;
        public long aramaLogKullaniciID = 0;

        public DataSet gridListe = new DataSet();

        public EbysBelgeDilType()
        {
            EbysBelgeDilBilgisi = new EbysBelgeDilBean();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
