/*
 * BvkBeyanListe is a serializable holder for listing criteria such as BolgeId, BvkSicilId,
 * BvkSicilKodu, BeyanTipi and BeyanTipleri, BolumTipi, NumBagimsizBolumId, AdresNo, SiralamaTipi,
 * ListeFocus and KesinlesmemisMi, plus a ServisIstek; it has no logic of its own.
 * BvkBeyanListeType bundles one such criteria object with a separate ServisIstek and two DataSets.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Data;

namespace BireyKurum.Lib.CLib
{
    [Serializable()]
    public class BvkBeyanListe
    {
        private long _bvkSicilKodu = 0;
        private long _bolgeID = 0, _bvkSicilID = 0, _beyanTipi = 0, _bolumTipi = 0;
        private string _beyanTipleri = "";
        private int _listeFocus = 0;
        private Boolean _kesinlesmemisMi = false;
        private long _numBagimsizBolumID = 0;
        private long _adresNo = 0;
        private int _siralamaTipi = 0;
        /// <summary>
        /// Created here and again in the constructor, so a new instance starts with a ServisIstek
        /// rather than null.
        /// </summary>
        private ServisIstek _servisKontrol = new ServisIstek();

        public BvkBeyanListe()
        {
            ServisKontrol = new ServisIstek();
        }
        public ServisIstek ServisKontrol
        {
            get { return _servisKontrol; }
            set { _servisKontrol = value; }
        }
        public long BolgeId
        {
            get { return _bolgeID; }
            set { _bolgeID = value; }
        }
        public long BeyanTipi
        {
            get { return _beyanTipi; }
            set { _beyanTipi = value; }
        }
        /// <summary>
        /// Kept as a string beside the single BeyanTipi number. Nothing here parses it or keeps the
        /// two consistent.
        /// </summary>
        public string BeyanTipleri
        {
            get { return _beyanTipleri; }
            set { _beyanTipleri = value; }
        }
        public long BolumTipi
        {
            get { return _bolumTipi; }
            set { _bolumTipi = value; }
        }
        public long NumBagimsizBolumId
        {
            get { return _numBagimsizBolumID; }
            set { _numBagimsizBolumID = value; }
        }
        public long BvkSicilId
        {
            get { return _bvkSicilID; }
            set { _bvkSicilID = value; }
        }
        public long AdresNo
        {
            get { return _adresNo; }
            set { _adresNo = value; }
        }
        public int SiralamaTipi
        {
            get { return _siralamaTipi; }
            set { _siralamaTipi = value; }
        }
        public long BvkSicilKodu
        {
            get { return _bvkSicilKodu; }
            set { _bvkSicilKodu = value; }
        }
        public int ListeFocus
        {
            get { return _listeFocus; }
            set { _listeFocus = value; }
        }
        public Boolean KesinlesmemisMi
        {
            get { return _kesinlesmemisMi; }
            set { _kesinlesmemisMi = value; }
        }
    }
    /// <summary>
    /// Its ServisKontrol is a different object from BeyanListe.ServisKontrol, so changing one
    /// leaves the other as it was.
    /// </summary>
    public class BvkBeyanListeType
    {
        public BvkBeyanListe BeyanListe = new BvkBeyanListe();
        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// dsBeyanListesi and Data are two independent DataSets, each starting empty.
        /// </summary>
        public DataSet dsBeyanListesi = new DataSet();
        public DataSet Data = new DataSet();
        public BvkBeyanListeType()
        {
            BeyanListe = new BvkBeyanListe();
            ServisKontrol = new ServisIstek();
        }
    }
}
