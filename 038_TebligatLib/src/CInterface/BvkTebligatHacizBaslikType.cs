/*
 * Wide carrier object for haciz header work. It holds a block of arama-prefixed scalar fields,
 * some of which are strings rather than lists, a result flag with text, postage values, header and
 * detail records, lists, parameter objects, a BvkSicilCL, a nested BorcOkuType and a DataSet. No
 * member has behavior. Every field starts at a known default, so callers only need to set the
 * inputs they use.
 */
using System.Data;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using Tebligat.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    public class BvkTebligatHacizBaslikType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public bool IslemSonuc { get; set; } = false;
        public string IslemSonucAciklama { get; set; } = "";
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaID = 0;
        public long BeyanId = 0;
        public long aramaYil = 0;
        public long aramaSicilNo = 0;
        public string aramaSonOdemeTarih = "";
        public string aramaTablo = "";
        public string aramaBalikIdler = "";
        public string aramaTahakkukDetayIdler = "";
        public long aramaGonderim = 0;
        public int aramaBelgeTipi = 0;
        public long aramaKullaniciID = 0;
        public long ReklamDosyaNo = 0;
        public long butonId = 0L;
        public string bildiriVadeYillari = "";
        /// <summary>
        /// Auto-property without an initializer, so it is null until the constructor assigns it;
        /// removing that assignment would leave new instances with a null PostaUcretiTahakkukType.
        /// </summary>
        public PostaUcretiTahakkukType PostaTahakkukType { get; set; }
        /// <summary>
        /// A decimal, so amounts keep exact decimal fractions; the constructor sets it back to
        /// zero.
        /// </summary>
        public decimal PostaUcretiTutari = 0;

        public DataSet dsTebligatBaslikListesi = new DataSet();
        public BvkTebligatHacizBaslikCL tebligatBaslik = new BvkTebligatHacizBaslikCL();
        /// <summary>
        /// Starts empty rather than null, so callers can add to it or enumerate it without a null
        /// check.
        /// </summary>
        public List<BvkTebligatHacizBaslikCL> Liste = new List<BvkTebligatHacizBaslikCL>();
        public List<long> OdemeEmriIdler = new List<long>();

        public BvkTebligatHacizDetayCL hacizDetay = new BvkTebligatHacizDetayCL();
        public BvkTebligatHacizCL haciz = new BvkTebligatHacizCL();
        public BvkTebligatKullaniciParametreCL ParametreBilgi = new BvkTebligatKullaniciParametreCL();
        public BvkTebligatGenelParametreCL GenelParametre = new BvkTebligatGenelParametreCL();
        public BvkTebligatHacizVarakasiParametreCL HacizVarakasiParametre = new BvkTebligatHacizVarakasiParametreCL();
        public BvkSicilCL Sicil = new BvkSicilCL();
        /// <summary>
        /// A whole BorcOkuType nested inside this object; the constructor replaces the initializer
        /// instance with a fresh one.
        /// </summary>
        public BorcOkuType DetayliAramaType = new BorcOkuType();

        public BvkTebligatHacizBildiriBaslikCL HacizBildirisiBaslik = new BvkTebligatHacizBildiriBaslikCL();
        public BvkTebligatHacizBildiriDetayCL HacizBildirisiDetay = new BvkTebligatHacizBildiriDetayCL();
        public List<BvkTebligatHacizDetayCL> DetayList = new List<BvkTebligatHacizDetayCL>();
        /// <summary>
        /// Resets the scalar fields to zero or empty strings and recreates most objects after the
        /// initializers have run. Some members are not touched here and keep their declaration
        /// values, among them hacizDetay, haciz, ParametreBilgi, Sicil, DetayList,
        /// dsTebligatBaslikListesi, aramaGonderim, bildiriVadeYillari and the IslemSonuc pair. A
        /// default for those must therefore be changed at the declaration.
        /// </summary>
        public BvkTebligatHacizBaslikType()
        {
            aramaTuru = 0;
            aramaKodu = 0L;
            aramaAdi = "";
            aramaID = 0L;
            BeyanId = 0L;
            aramaYil = 0L;
            aramaSicilNo = 0L;
            aramaSonOdemeTarih = "";
            aramaBalikIdler = "";
            aramaTahakkukDetayIdler = "";
            aramaBelgeTipi = 0;
            aramaKullaniciID = 0L;
            aramaTablo = "";
            ReklamDosyaNo = 0L;
            butonId = 0L;
            PostaUcretiTutari = 0;

            HacizVarakasiParametre = new BvkTebligatHacizVarakasiParametreCL();
            tebligatBaslik = new BvkTebligatHacizBaslikCL();
            Liste = new List<BvkTebligatHacizBaslikCL>();
            OdemeEmriIdler = new List<long>();
            GenelParametre = new BvkTebligatGenelParametreCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            DetayliAramaType = new BorcOkuType();
            PostaTahakkukType = new PostaUcretiTahakkukType();

            HacizBildirisiBaslik = new BvkTebligatHacizBildiriBaslikCL();
            HacizBildirisiDetay = new BvkTebligatHacizBildiriDetayCL();
        }
    }
}
