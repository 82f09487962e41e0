/*
 * Carries the state of a beyan kapanis (closing) operation. The inputs are region, beyan, sicil
 * and bagimsiz bolum identifiers and the beyan kind. The related records are a sicil before and
 * after closing, a kapanis header and detail rows, tahakkuk iptal header and detail objects, and
 * the beyan itself. Results come back in IslemSonuc and IslemSonucAciklama, and a DataSet and
 * ServisIstek travel with it.
 */
using SabitTanitimlar.Lib.CLib;
using System;
using System.Collections.Generic;
using BireyKurum.Lib.CLib;
using Numarataj.Lib.CLib;
using System.Data;
using BelmeRo.Lib.CIstek;

namespace GenThk.Lib.CInterface
{
    public class GenThskBeyanKapanisType
    {
        /// <summary>
        /// BolgeId and BolumTipi are int here, while the other identifiers are Int64.
        /// </summary>
        public int BolgeId 
        { 
            get; set;
        }
        public Int64 BeyanId 
        {
            get; set;
        }
        public Int64 SicilKodu 
        {
            get; set;
        }
        public int BolumTipi 
        {
            get;set; 
        }
        public Int64 SicilId
        {
            get; set;
        }
        public Int64 SicilBeyanSira
        {
            get; set;
        }
        public int BeyanSekli 
        {
            get; set;
        }
        public int BeyanTipi 
        {
            get; set;
        }
        public Int64 BagimsizBolumId 
        {
            get;set; 
        }
        public bool IslemSonuc 
        {
            get; set;
        }
        public string IslemSonucAciklama 
        {
            get;set; 
        }
        public BvkSicilCL Sicil 
        {
            get; set;
        }
        /// <summary>
        /// A second BvkSicilCL kept separate from Sicil, and the constructor creates both.
        /// </summary>
        public BvkSicilCL SicilKapanis 
        {
            get; set;
        }
        public NumBagimsizBolumCL BagimsizBolum 
        {
            get; set;
        }
        public BvkBeyanKapanisBaslikCL BeyanKapanisBaslik 
        {
            get; set;
        }
        /// <summary>
        /// The only plain field in this type; its initializer gives it an empty list.
        /// </summary>
        public List<BvkBeyanKapanisDetayCL> BeyanKapanisDetayList = new List<BvkBeyanKapanisDetayCL>();
        /// <summary>
        /// Not set by the constructor, so it stays null until a caller assigns it, like the two
        /// tahakkuk iptal members below.
        /// </summary>
        public BvkBeyanKapanisDetayCL BvkBeyanKapanisDetay 
        {
            get; set;
        }
        public BvkTahakkukIptalBaslikCL BvkTahakkukIptalBaslik 
        {
            get; set;
        }
        public BvkTahakkukIptalDetayCL BvkTahakkukIptalDetay 
        {
            get; set;
        }
        public BvkBeyanCL Beyan 
        {
            get; set;
        }
        public DataSet Data 
        {
            get;set; 
        }
        public ServisIstek ServisKontrol 
        {
            get; set;
        }

        /// <summary>
        /// Creates every reference member except BvkBeyanKapanisDetay, BvkTahakkukIptalBaslik and
        /// BvkTahakkukIptalDetay. Code reading those three must check for null or assign them
        /// first.
        /// </summary>
        public GenThskBeyanKapanisType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";

            Sicil = new BvkSicilCL();
            SicilKapanis = new BvkSicilCL();
            BagimsizBolum = new NumBagimsizBolumCL();

            BeyanKapanisBaslik = new BvkBeyanKapanisBaslikCL();
            Beyan = new BvkBeyanCL();

            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }


    }
}
