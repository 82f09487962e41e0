/*
 * Carries search values, including a year and a nullable date pair, along with one RandevuBean, a
 * list of them, a ServisIstek and three DataSets as public fields. Every IRandevu operation except
 * RandevuListe takes this type.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Collections.Generic;
using System.Data;

namespace Evlendirme.Lib.CInterface
{
    public class RandevuType
    {
        public RandevuType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaYil = 0;            
            // Nullable dates let a search leave either bound unset; null is also their default, so
            // these two lines match the field declarations.
            aramaRandevuTarih1 = null;
            aramaRandevuTarih2 = null;
            aramaEvlenmeDurumu = 0;
            randevuBean = new Evlendirme.WS.CLib.RandevuBean();
            Liste = new List<Evlendirme.WS.CLib.RandevuBean>();
            ServisKontrol = new ServisIstek();
        }

        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public long aramaYil = 0;        
        public string aramaAdi = "";
        public DateTime? aramaRandevuTarih1;
        public DateTime? aramaRandevuTarih2;        
        /// <summary>
        /// aramaKullaniciId is the only search field the constructor does not reset; it keeps 0
        /// from its initializer.
        /// </summary>
        public long aramaKullaniciId = 0;
        public long aramaEvlenmeDurumu = 0;

        public Evlendirme.WS.CLib.RandevuBean randevuBean = new Evlendirme.WS.CLib.RandevuBean();

        public List<Evlendirme.WS.CLib.RandevuBean> Liste = new List<Evlendirme.WS.CLib.RandevuBean>();

        public ServisIstek ServisKontrol = new ServisIstek();

        public DataSet RandevuListe = new DataSet();

        public DataSet gridListe = new DataSet();

        public DataSet formlar = new DataSet();
    }
}
