/*
 * Serializable object for header and detail operations. It holds search fields (aramaTuru,
 * aramaKodu, year, registry number, id lists kept as strings, a table name), single and list
 * holders for header and detail records, a payment record, several parameter records, a DataSet
 * and a ServisIstek. IslemSonuc and IslemSonucAciklama hold an outcome flag and a message.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Kent.Common;
using BelmeRo.Lib.Vt;
using System.Data;
using BelmeRo.Lib.CIstek;
using Tebligat.Lib.CInterface;
using Tebligat.Lib.CLib;
using BireyKurum.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class BvkTebligatBeyanaCagriBaslikType
    {
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }

        //Sql vt arama kritelerleri

        public int aramaTuru = 0; //0-Raporlama için sabit kodları, 1 kodlar, 2 adlar, 
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaID = 0;

        public long BeyanId = 0;
        public long aramaYil = 0;
        public long aramaSicilNo = 0;
        public string aramaSonOdemeTarih = "";
        public string aramaTablo = "";
        /// <summary>
        /// aramaBalikIdler and aramaTahakkukDetayIdler each hold several ids in one string, not in
        /// a list; the constructor resets the first to empty but leaves the second to its
        /// initializer.
        /// </summary>
        public string aramaBalikIdler = "";
        public string aramaTahakkukDetayIdler = "";
        public long aramaGonderim = 0; // 1matbu 2 Mukerrer
        public int aramaBelgeTipi = 0;
        public long aramaKullaniciID = 0;
        public long butonId = 0;

        public BvkTebligatBeyanaCagriBaslikCL beyanaCagriBaslik = new BvkTebligatBeyanaCagriBaslikCL();
        public List<BvkTebligatBeyanaCagriBaslikCL> Liste = new List<BvkTebligatBeyanaCagriBaslikCL>();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet dsTebligatBaslikListesi = new DataSet();

        public BvkTebligatBeyanaCagriDetayCL beyanaCagriDetay = new BvkTebligatBeyanaCagriDetayCL();
        public List<BvkTebligatBeyanaCagriDetayCL> DetayList = new List<BvkTebligatBeyanaCagriDetayCL>();
        public BvkTebligatOdemeCL odeme = new BvkTebligatOdemeCL();

        public BvkTebligatKullaniciParametreCL ParametreBilgi = new BvkTebligatKullaniciParametreCL();

        public BvkTebligatBeyanaCagriParametreCL BeyanaCagriParametre = new BvkTebligatBeyanaCagriParametreCL();
        public BvkTebligatGenelParametreCL GenelParametre = new BvkTebligatGenelParametreCL();

        /// <summary>
        /// The constructor resets only some fields. aramaGonderim, aramaBelgeTipi,
        /// aramaKullaniciID, butonId, aramaTahakkukDetayIdler and the detail, payment, parameter
        /// and DataSet members keep their field-initializer values, which are the same defaults.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaID = 0;
            BeyanId = 0;
            aramaYil = 0;
            aramaSicilNo = 0;
            aramaSonOdemeTarih = "";
            aramaBalikIdler = "";
            aramaTablo = "";
            GenelParametre = new BvkTebligatGenelParametreCL();
            beyanaCagriBaslik = new BvkTebligatBeyanaCagriBaslikCL();
            Liste = new List<BvkTebligatBeyanaCagriBaslikCL>();
            ServisKontrol = new ServisIstek();
            // A new instance has IslemSonuc false and an empty message until a caller sets them.
            IslemSonuc = false;
            IslemSonucAciklama = "";
        }
    }
}
