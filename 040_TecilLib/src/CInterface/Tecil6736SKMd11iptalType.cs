/*
 * Single object passed to and returned from every ITecil6736SKMd11iptalSV operation. It holds
 * scalar fields, IslemSonuc with its text, an IptalBaslik with IptalDetayListe, and a GridListe
 * DataSet.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using System.Data;


namespace Tecil.Lib.CInterface
{
    public class Tecil6736SKMd11iptalType
    {
        /// <summary>
        /// Nullable, so an unset date stays null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? IslemTarihi = null;
        public DateTime? TahakkukTarihi = null;
        public long BslSicilKodu = 0;
        public long BtsSicilKodu = 0;
        public long Yili = 0;
        public long Taksitno = 0;
        public long Vergikodu = 0;
        public string Beyantipiler = "";
        public string Ay = "";
        public int Bolumtipiler = 0;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public BvkTahakkukIptalBaslikCL IptalBaslik = new BvkTahakkukIptalBaslikCL();
        public List<BvkTahakkukIptalDetayCL> IptalDetayListe = new List<BvkTahakkukIptalDetayCL>();
        public DataSet GridListe = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek(); //Servis için gerekli sınama bilgileri
        /// <summary>
        /// Field initializers run before this body, so these assignments only repeat the same
        /// starting values, and IptalBaslik and IptalDetayListe keep their initializer instances.
        /// </summary>
        public Tecil6736SKMd11iptalType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            GridListe = new DataSet();
            ServisKontrol = new ServisIstek(); //Servis için gerekli sınama bilgileri
        }
    }
}
