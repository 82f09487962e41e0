/*
 * Plays the same role as BvkTebligatOdemeBaslikType but is built around
 * BvkTebligatOdemeyeCagriBaslikCL and BvkTebligatOdemeyeCagriDetayCL. One mutable object holds
 * search values, parameter objects, header and detail objects, result DataSets and an IslemSonuc
 * flag with text. The constructor is the only method, and every instance gets its own fresh
 * objects and lists. Unlike that type, it has no PostaTahakkukType, HacizBaslik or
 * PostaUcretiTutari.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using System.Data;
using BelmeRo.Lib.CIstek;
using Tebligat.Lib.CLib;
using Tebligat.Lib.CInterface;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    public class BvkTebligatOdemeyeCagriBaslikType
    {
        public bool IslemSonuc { set; get; }
        /// <summary>
        /// Neither result auto-property has an initializer. The constructor sets them to false and
        /// an empty string, so IslemSonucAciklama starts as "" rather than null.
        /// </summary>
        public string IslemSonucAciklama { set; get; }
        public bool IlkKayitMi = false;
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaID = 0;
        public long BeyanId = 0;
        public long BvkTahakkukDetayId = 0;
        public long aramaYil = 0;
        public long aramaSicilNo = 0;
        public string aramaSonOdemeTarih = "";
        public string aramaTablo = "";
        public string aramaBalikIdler = "";
        public string aramaTahakkukDetayIdler = "";
        public long aramaGonderim = 0;
        public int aramaBelgeTipi = 0;
        public long aramaKullaniciID = 0;
        public long butonId = 0;
        public long TebligatTekrari = 0;
        public long MaxTebligatNo = 0;
      

        public List<SbtSicilGrupCL> SicilGrubuListesi = new List<SbtSicilGrupCL>();
      
        public BvkTebligatOdemeyeCagriBaslikCL odemeyeCagriBaslik = new BvkTebligatOdemeyeCagriBaslikCL();

        public List<BvkTebligatOdemeyeCagriBaslikCL> Liste = new List<BvkTebligatOdemeyeCagriBaslikCL>();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet dsTebligatBaslikListesi = new DataSet();

        public DataSet Data = new DataSet();

        public BvkTebligatOdemeyeCagriDetayCL odemeyeCagriDetay = new BvkTebligatOdemeyeCagriDetayCL();

        public TebligatBorcListesiSorguKriteri BorcListesiSorguKriteri = new TebligatBorcListesiSorguKriteri();

        /// <summary>
        /// odeme uses the same BvkTebligatOdemeCL type as BvkTebligatOdemeBaslikType, so both carry
        /// an object of the same shape.
        /// </summary>
        public BvkTebligatOdemeCL odeme = new BvkTebligatOdemeCL();
        public BvkTebligatKullaniciParametreCL ParametreBilgi = new BvkTebligatKullaniciParametreCL();
        public BvkTebligatGenelParametreCL GenelParametre = new BvkTebligatGenelParametreCL();

        public BvkTebligatOdemeyeCagriParametreCL OdemeyeCagriParametre = new BvkTebligatOdemeyeCagriParametreCL();

        /// <summary>
        /// This is a separate instance from ParametreBilgi even though both are
        /// BvkTebligatKullaniciParametreCL, so changes to one are not seen through the other.
        /// </summary>
        public BvkTebligatKullaniciParametreCL KullaniciParametreCL = new BvkTebligatKullaniciParametreCL();
        public BorcOkuType DetayliAramaType = new BorcOkuType();
        public List<BvkTebligatOdemeyeCagriDetayCL> DetayList = new List<BvkTebligatOdemeyeCagriDetayCL>();

       
        /// <summary>
        /// Reassigns default values and replaces OdemeyeCagriParametre, odemeyeCagriBaslik, Liste,
        /// ServisKontrol, DetayliAramaType and DetayList with new objects. Fields it does not
        /// mention, such as aramaTahakkukDetayIdler, MaxTebligatNo, SicilGrubuListesi,
        /// odemeyeCagriDetay and the DataSets, keep their initializer values.
        /// </summary>
        public BvkTebligatOdemeyeCagriBaslikType()
        {
            IlkKayitMi = false;
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaID = 0;
            BeyanId = 0;
            BvkTahakkukDetayId = 0;
            aramaYil = 0;
            aramaSicilNo = 0;
            aramaSonOdemeTarih = "";
            aramaBalikIdler = "";
            aramaTablo = "";
            butonId = 0;
            TebligatTekrari = 0;
            OdemeyeCagriParametre = new BvkTebligatOdemeyeCagriParametreCL();
            odemeyeCagriBaslik = new BvkTebligatOdemeyeCagriBaslikCL();
            Liste = new List<BvkTebligatOdemeyeCagriBaslikCL>();
            ServisKontrol = new ServisIstek();
            DetayliAramaType = new BorcOkuType();
            DetayList = new List<BvkTebligatOdemeyeCagriDetayCL>();
            IslemSonuc = false;
            IslemSonucAciklama = "";
        }
    }
}
