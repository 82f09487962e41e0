/*
 * Carries the data of one role-authorization operation: a single
 * EbysKullaniciRolYetkilendirmeBean, a list of them, a result flag and message, a ServisIstek,
 * search criteria and two DataSets. It has no methods beyond the constructor, so callers fill and
 * read its public fields directly.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;
namespace Ebys.Lib.CLib
{
    public class EbysKullaniciRolYetkilendirmeType
    {

        public EbysKullaniciRolYetkilendirmeBean EbysKullaniciRolYetkilendirmeBilgisi = new EbysKullaniciRolYetkilendirmeBean();
        public System.Collections.Generic.List<EbysKullaniciRolYetkilendirmeBean> Liste = new System.Collections.Generic.List<EbysKullaniciRolYetkilendirmeBean>();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public ServisIstek ServisKontrol = new ServisIstek();
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";


        public long aramaKullaniciId = 0;
        public long aramaRolId = 0;

        /// <summary>
        /// Resets most search fields and replaces the bean, list and ServisIstek with new
        /// instances. aramaKullaniciId and the log search fields are not touched here and keep
        /// their initializer values.
        /// </summary>
        public EbysKullaniciRolYetkilendirmeType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaRolId = 0;

            EbysKullaniciRolYetkilendirmeBilgisi = new EbysKullaniciRolYetkilendirmeBean();
            Liste = new System.Collections.Generic.List<EbysKullaniciRolYetkilendirmeBean>();
            ServisKontrol = new ServisIstek();
        }

        public System.Data.DataSet grid = new System.Data.DataSet();
        public System.Data.DataSet gridListe = new System.Data.DataSet();

        public System.DateTime? aramaLogTarih1;
        public System.DateTime? aramaLogTarih2;
        public long aramalogID = 0;
        public long aramaLogKullaniciID = 0;

    }
}
