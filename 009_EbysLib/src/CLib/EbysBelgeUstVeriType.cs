/*
 * Follows the same shape for document metadata: one EbysBelgeUstVeriBean, a list of them, a result
 * flag and message, two DataSets and name, code, user and type search values. Unlike the
 * archive-location type, it has no active-state or unit filter.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace Ebys.Lib.CLib
{
    public class EbysBelgeUstVeriType
    {
        public EbysBelgeUstVeriBean EbysBelgeUstVeriBilgisi = new EbysBelgeUstVeriBean();
        public List<EbysBelgeUstVeriBean> Liste = new List<EbysBelgeUstVeriBean>();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();
        public String aramaAdi = "";
        public long aramaKodu = 0;
        public long aramaKullaniciId = 0;
        public int aramaTuru = 0;
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        /// <summary>
        /// Sets the search values back to zero or empty and builds a new bean, list and
        /// ServisKontrol, repeating the field initializers.
        /// </summary>
        public EbysBelgeUstVeriType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            this.EbysBelgeUstVeriBilgisi = new EbysBelgeUstVeriBean();
            this.Liste = new List<EbysBelgeUstVeriBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
