/*
 * Carries one user role record with its ServisIstek, a result flag and message, search and log
 * filter fields, and a DataSet for list results.
 */
using System;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    /// <summary>
    /// Request and response container for user roles (EBYSKULLANICIROL).
    /// </summary>
    public class EbysKullaniciRolType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public EbysKullaniciRolBean EbysKullaniciRolBilgisi = new EbysKullaniciRolBean();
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
        /// The constructor builds a second bean and ServisIstek over the ones made by the field
        /// initializers, so no instance shares them with another.
        /// </summary>
        public EbysKullaniciRolType()
        {
            EbysKullaniciRolBilgisi = new EbysKullaniciRolBean();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
