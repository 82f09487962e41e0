/*
 * Carries a kesinlesmemis para cezalari request and its result. Scalar inputs are mostly
 * auto-properties, and the outcome is IslemSonuc and IslemSonucAciklama. Related records are
 * pre-built objects and lists, alongside a DataSet, an optional logo as bytes, and a
 * RaporFormatType. It is marked Serializable, so every field type it holds must also be
 * serializable for the whole object to serialize.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using System.Data;
using GenThk.Lib.CLib;
using BireyKurum.Lib.CLib;
using Numarataj.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using BelmeRo.Lib.CInterface;


namespace GenThk.Lib.CInterface
{
    /// <summary>
    /// For Serializable types, the backing fields of auto-properties are serialized along with the
    /// plain public fields.
    /// </summary>
    [Serializable]
    public class GenThkKesinlesmemisParaCezalariType
    {
        /// <summary>
        /// An auto-property with no initializer, which is non-null only because the constructor
        /// assigns it.
        /// </summary>
        public ServisIstek ServisKontrol { get; set; }
        public Int64 SicilKodu { get; set; }
        public Int64 SicilId { get; set; }
        public Int64 BagimsizBolumId { get; set; }
        public Int64 AdresNo { get; set; }
        public Int64 BolgeId { get; set; }
        public int BeyanSekli { get; set; }
        public int BeyanTipi { get; set; }
        public Int64 BeyanSira { get; set; }
        public Int64 GenThkKesinlesmemisParaCezalariId { get; set; }
        public Int64 SonBeyanSira { get; set; }
        public Int64 SonSicilBeyanSira { get; set; }
        public Int64 VergiKalemiId { get; set; }
        public Int64 VergiKalemiKodu { get; set; }
        public int BeyanYili { get; set; }
        /// <summary>
        /// ModulKodu and TahakkukDetayKayitEdilsinmi are plain fields among auto-properties, so
        /// code that reflects over properties only will not see them.
        /// </summary>
        public int ModulKodu = 0;
        public Int64 CezaMaddesiId { get; set; }
        public Int64 CezaMaddesiKodu { get; set; }
        public DateTime? TahakkukTarihi { get; set; }
        public bool TahakkukDetayKayitEdilsinmi = false;

        /// <summary>
        /// IslemSonuc starts false. IslemSonucAciklama has no initializer and starts null here, not
        /// empty.
        /// </summary>
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }

        /// <summary>
        /// Null until assigned; nothing in this type fills it.
        /// </summary>
        public byte[] KurumAmblemi { get; set; }

        //tablolar
        public DataSet Data = new DataSet();
        public BvkSicilCL Sicil = new BvkSicilCL();
        public GenThkKesinlesmemisParaCezalariCL GenThkKesinlesmemisParaCezalari = new GenThkKesinlesmemisParaCezalariCL();
        public BvkBeyanCL BvkBeyan = new BvkBeyanCL();
        public NumBagimsizBolumCL BagimsizBolum = new NumBagimsizBolumCL();

        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
        public SbtCezaMaddesiCL SbtCezaMaddesi = new SbtCezaMaddesiCL();
        public BvkBeyanDetayParaCezalariCL BvkBeyanDetayParaCezalari = new BvkBeyanDetayParaCezalariCL();
        public List<BvkTahakkukDetayCL> TahakkukDetayList = new List<BvkTahakkukDetayCL>();
        public GenThkKesinlesmemisParaCezalariDetayCL GenThkKesinlesmemisParaCezalariDetay = new GenThkKesinlesmemisParaCezalariDetayCL();
        public List<GenThkKesinlesmemisParaCezalariDetayCL> GenThkKesinlesmemisParaCezalariDetayList = new List<GenThkKesinlesmemisParaCezalariDetayCL>();
        public List<SbtBeyanTipiVergiKalemiCL> BeyanTipiVergiListe = new List<SbtBeyanTipiVergiKalemiCL>();

        public RaporFormatType RaporFormatType = new RaporFormatType();
        /// <summary>
        /// Only ServisKontrol needs assigning here, because the other reference members get their
        /// objects from field initializers.
        /// </summary>
        public GenThkKesinlesmemisParaCezalariType()
        {
            ServisKontrol = new ServisIstek();
        }
    }
}
