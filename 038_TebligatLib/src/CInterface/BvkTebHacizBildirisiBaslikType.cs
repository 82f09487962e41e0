/*
 * Serializable carrier for a ServisIstek, a BvkSicilCL, a result flag with its text, a DataSet,
 * and haciz bildiri header, detail, haciz header and detail list objects. It has no logic of its
 * own, and every reference field starts as a new object, so a fresh instance exposes no null
 * members.
 */
using System;
using System.Data;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using Tebligat.Lib.CLib;
namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class BvkTebHacizBildirisiBaslikType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
        public bool IslemSonuc { get; set; } = false;
        public string IslemSonucAciklama { get; set; } = "";
        public DataSet data = new DataSet();

        /// <summary>
        /// Runs after the field initializers, so each assignment here replaces an already created
        /// object with another new one. Sicil is not reassigned and keeps its initializer instance.
        /// </summary>
        public BvkTebHacizBildirisiBaslikType()
        {
            BvkTebHacizBildirisiBaslik = new BvkTebligatHacizBildiriBaslikCL();
            BvkTebHacizBildirisiDetay = new BvkTebligatHacizBildiriDetayCL();
            HacizBaslik = new BvkTebligatHacizBaslikCL();
            TekliDetayList = new List<BvkTebligatHacizBildiriDetayCL>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            data = new DataSet();
        }
        public BvkTebligatHacizBildiriBaslikCL BvkTebHacizBildirisiBaslik = new BvkTebligatHacizBildiriBaslikCL();
        public BvkTebligatHacizBildiriDetayCL BvkTebHacizBildirisiDetay = new BvkTebligatHacizBildiriDetayCL();
        public BvkTebligatHacizBaslikCL HacizBaslik = new BvkTebligatHacizBaslikCL();
        public List<BvkTebligatHacizBildiriDetayCL> TekliDetayList = new List<BvkTebligatHacizBildiriDetayCL>();
    }
}
