/*
 * Holds three request objects. VtOlusturType carries only a ServisIstek. TakbisBaglantiType ties
 * SicilKodu, HisseId and BeyanId to two TakbisAdaParselBilgiCL records plus declaration and
 * building records. TurksatBeyanlariType holds a date pair, an id and TasinmazBeyanCL records.
 * Each constructor creates its DataSet and ServisIstek where the type has them.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Data;
using BelmeRo.Lib.CIstek;
using Emlak.Lib.CLib;
using BireyKurum.Lib.CLib;
using BireyKurum.Lib;
using Numarataj.Lib;
using Numarataj.Lib.CLib;
using BireyKurum.Lib.CInterface;
using Emlak.Lib.CInterface;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using TakbisV1.Lib.CLib;

namespace Emlak.Lib.CInterface
{
    /// <summary>
    /// ServisKontrol is the only member, and the constructor recreates it after its initializer.
    /// </summary>
    public class VtOlusturType
    {
        public ServisIstek ServisKontrol = new ServisIstek();
        public VtOlusturType()
        {
            ServisKontrol = new ServisIstek();
        }
    }
    [Serializable]
    public class TakbisBaglantiType
    {
        public long SicilKodu { get; set; }
        public long HisseId { get; set; }
        public long BeyanId { get; set; }
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        public string UyariMesaji { get; set; }
        /// <summary>
        /// TakbisAdaParselBilgi and TakbisAdaParselBilgiV2 share one type, and the constructor
        /// creates neither, so both are null until filled.
        /// </summary>
        public TakbisAdaParselBilgiCL TakbisAdaParselBilgi { get; set; }
        public TakbisAdaParselBilgiCL TakbisAdaParselBilgiV2 { get; set; }
        public DataSet Data { get; set; }
        public ServisIstek ServisKontrol { get; set; }
        /// <summary>
        /// These four records come from field initializers rather than the constructor, so each
        /// instance still gets its own copies.
        /// </summary>
        public BvkBeyanDetayEmlakCL EmlakDetay = new BvkBeyanDetayEmlakCL();
        public BvkBeyanHesapEmlakCL EmlakHesap = new BvkBeyanHesapEmlakCL();
        public NumBagimsizBolumCL BagimsizBolum = new NumBagimsizBolumCL();
        public NumBinaCL BinaBilgi = new NumBinaCL();
        public TakbisBaglantiType()
        {
            // The outcome strings are set to empty here, while the numeric keys keep 0.
            IslemSonuc = false;
            IslemSonucAciklama = "";
            UyariMesaji = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
    [Serializable]
    public class TurksatBeyanlariType
    {
        
        /// <summary>
        /// The date pair is nullable and stays null, because the constructor creates only Data,
        /// ServisKontrol, the single TasinmazBeyan record and an empty list.
        /// </summary>
        public DateTime? BslTarih { get; set; }
        public DateTime? BtsTarih { get; set; }
        /// <summary>
        /// The property is named in lower case, so name-matching serializers and reflection see it
        /// as id, not Id.
        /// </summary>
        public long id { get; set; }
        public TasinmazBeyanCL TasinmazBeyan { get; set; }
        public List<TasinmazBeyanCL> TasinmazBeyanListe { get; set; }
        public DataSet Data { get; set; }
        public ServisIstek ServisKontrol { get; set; }
        public TurksatBeyanlariType()
        {
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
            TasinmazBeyan = new TasinmazBeyanCL();
            TasinmazBeyanListe = new List<TasinmazBeyanCL>();
        }
    }
}
