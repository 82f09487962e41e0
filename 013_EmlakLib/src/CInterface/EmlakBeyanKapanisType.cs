/*
 * Carries the identifiers for closing a property declaration (region, declaration, registry, unit
 * and type codes) and the objects that describe the result. Those objects are the registry
 * records, the closing header and detail, the accrual-cancellation header and detail, the
 * declaration and a DataSet. The constructor allocates only some of the object members.
 * BvkBeyanKapanisDetay, BvkTahakkukIptalBaslik and BvkTahakkukIptalDetay remain null until
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using Kent.Common;
using BireyKurum.Lib.CLib;


namespace Emlak.Lib.CInterface
{
    public class EmlakBeyanKapanisType
    {
        //Dışardan Gelecekler
        public Int32 BolgeId { get; set; }
        public long BeyanId { get; set; }
        public long SicilKodu { get; set; }
        public Int32 BolumTipi { get; set; }
        public long SicilId { get; set; }
        public long SicilBeyanSira { get; set; }
        public Int32 BeyanSekli { get; set; }
        public Int32 BeyanTipi { get; set; }
        public long BagimsizBolumId { get; set; }

        //Dışarıya Gidecekler
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }

        /// <summary>
        /// Sicil and SicilKapanis receive two separate BvkSicilCL instances, so a change made
        /// through one is not seen through the other.
        /// </summary>
        public BireyKurum.Lib.CLib.BvkSicilCL Sicil { get; set; }
        public BireyKurum.Lib.CLib.BvkSicilCL SicilKapanis { get; set; }
        public Numarataj.Lib.CLib.NumBagimsizBolumCL BagimsizBolum { get; set; }
        public BireyKurum.Lib.CLib.BvkBeyanKapanisBaslikCL BeyanKapanisBaslik { get; set; }
        public BireyKurum.Lib.CLib.BvkBeyanKapanisDetayCL BvkBeyanKapanisDetay { get; set; }
        public BireyKurum.Lib.CLib.BvkTahakkukIptalBaslikCL BvkTahakkukIptalBaslik { get; set; }
        public BireyKurum.Lib.CLib.BvkTahakkukIptalDetayCL BvkTahakkukIptalDetay { get; set; }
        public BireyKurum.Lib.CLib.BvkBeyanCL Beyan { get; set; }
        public System.Data.DataSet Data { get; set; }
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }

        /// <summary>
        /// This is a public field rather than a property. Its initializer runs before the
        /// constructor body, so the list exists and is empty on every new instance.
        /// </summary>
        public List<BireyKurum.Lib.CLib.BvkBeyanKapanisDetayCL> BeyanKapanisDetayList = new List<BireyKurum.Lib.CLib.BvkBeyanKapanisDetayCL>();

        /// <summary>
        /// The result flag starts false with an empty message, so a caller that reads them without
        /// any processing sees an unsuccessful result.
        /// </summary>
        public EmlakBeyanKapanisType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";

            Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
            SicilKapanis = new BireyKurum.Lib.CLib.BvkSicilCL();
            BagimsizBolum = new Numarataj.Lib.CLib.NumBagimsizBolumCL();
            BeyanKapanisBaslik = new BireyKurum.Lib.CLib.BvkBeyanKapanisBaslikCL();
            Beyan = new BireyKurum.Lib.CLib.BvkBeyanCL();
            Data = new System.Data.DataSet();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        }
    }
}
