/*
 * Gathers search values, parameter objects, header and detail objects and result DataSets for work
 * on BvkTebligatOdemeBaslikCL records into one mutable object. An IslemSonuc flag and its text
 * carry the outcome back to the caller. The constructor is the only method, and it gives every
 * instance its own fresh objects and lists. PostaTahakkukType nests a whole
 * PostaUcretiTahakkukType, so one instance also carries all of that type's fields.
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
    public class BvkTebligatOdemeBaslikType
    {
        /// <summary>
        /// This auto-property has no initializer, so it is non-null only because the constructor
        /// assigns a new PostaUcretiTahakkukType.
        /// </summary>
        public PostaUcretiTahakkukType PostaTahakkukType { get; set; }

        public bool IslemSonuc { set; get; }
        /// <summary>
        /// Like IslemSonuc, this auto-property has no initializer. The constructor sets it to an
        /// empty string, so it starts as "" rather than null.
        /// </summary>
        public string IslemSonucAciklama { set; get; }

        public bool IlkKayitMi = false;
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaID = 0;
        public long BeyanId = 0;
        public long OkuBaslikId = 0;
        public long BvkTahakkukDetayId = 0;
        public long aramaYil = 0;
        public long aramaSicilNo = 0;
        /// <summary>
        /// Held as a string, not a DateTime, and starts empty. aramaTablo, aramaBaslikIdler and
        /// aramaTahakkukDetayIdler are strings that also start empty.
        /// </summary>
        public string aramaSonOdemeTarih = "";
        public string aramaTablo = "";
        public string aramaBaslikIdler = "";
        public string aramaTahakkukDetayIdler = "";
        public long aramaGonderim = 0;
        public int aramaBelgeTipi = 0;
        public long aramaKullaniciID = 0;
        public long aramaIlanNo = 0;
        public long TebligatTekrari = 0;
        public long MaxTebligatNo = 0;
        public int aramaOlulereGonderme = 0;
        /// <summary>
        /// Uses decimal, so amounts keep exact base-10 fractions; the value starts at zero.
        /// </summary>
        public decimal PostaUcretiTutari = 0;
        public long butonId = 0;




        public List<SbtSicilGrupCL> SicilGrubuListesi = new List<SbtSicilGrupCL>();

        public BvkTebligatOdemeBaslikCL odemeBaslik = new BvkTebligatOdemeBaslikCL();
        public List<BvkTebligatOdemeBaslikCL> Liste = new List<BvkTebligatOdemeBaslikCL>();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet dsTebligatBaslikListesi = new DataSet();

        public DataSet Data = new DataSet();

        public BvkTebligatOdemeDetayCL odemeDetay = new BvkTebligatOdemeDetayCL();
        public List<BvkTebligatOdemeDetayCL> odemeDetayList = new List<BvkTebligatOdemeDetayCL>();

        public TebligatBorcListesiSorguKriteri BorcListesiSorguKriteri = new TebligatBorcListesiSorguKriteri();

        public BvkTebligatOdemeCL odeme = new BvkTebligatOdemeCL();
        public BvkTebligatKullaniciParametreCL ParametreBilgi = new BvkTebligatKullaniciParametreCL();
        public BvkTebligatGenelParametreCL GenelParametre = new BvkTebligatGenelParametreCL();

        public BvkTebligatOdemeEmriParametreCL OdemeEmriParametre = new BvkTebligatOdemeEmriParametreCL();

        /// <summary>
        /// This is a separate BvkTebligatKullaniciParametreCL instance from ParametreBilgi, so
        /// writing to one does not change the other.
        /// </summary>
        public BvkTebligatKullaniciParametreCL KullaniciParametreCL = new BvkTebligatKullaniciParametreCL();
        public BvkTebligatHacizBaslikCL HacizBaslik = new BvkTebligatHacizBaslikCL();
        public BorcOkuType DetayliAramaType = new BorcOkuType();
        public List<BvkTebligatOdemeDetayCL> DetayList = new List<BvkTebligatOdemeDetayCL>();

        /// <summary>
        /// Resets a subset of fields to the values their initializers already gave and replaces
        /// several objects with new ones. Fields not named here, such as OkuBaslikId,
        /// TebligatTekrari, MaxTebligatNo, aramaOlulereGonderme, odemeDetayList and the DataSets,
        /// keep only their initializer values.
        /// </summary>
        public BvkTebligatOdemeBaslikType()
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
            aramaBaslikIdler = "";
            aramaTablo = "";
            butonId = 0;
            PostaUcretiTutari = 0;
            odemeBaslik = new BvkTebligatOdemeBaslikCL();
            HacizBaslik = new BvkTebligatHacizBaslikCL();
            Liste = new List<BvkTebligatOdemeBaslikCL>();
            GenelParametre = new BvkTebligatGenelParametreCL();
            ServisKontrol = new ServisIstek();
            DetayliAramaType = new BorcOkuType();
            DetayList = new List<BvkTebligatOdemeDetayCL>();

            PostaTahakkukType = new PostaUcretiTahakkukType();

            IslemSonuc = false;
            IslemSonucAciklama = "";
        }
    }
}
