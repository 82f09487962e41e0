/*
 * Carries a declaration and its accrual data for one record: keys for the record, address, unit,
 * region, tax item and penalty item. It also holds detail objects, lists of accrual details and
 * type/tax pairs, an image as bytes, report format settings and the result of the call.
 * [Serializable] copies every field and auto-property backing field, so each referenced class must
 * also be serializable.
 */
using System;
using System.Data;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;
using GenThk.Lib.CLib;
using BireyKurum.Lib.CLib;
using Numarataj.Lib.CLib;
using SabitTanitimlar.Lib.CLib;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class GenThkKesinlesmemisEcrimisilType
    {
        /// <summary>
        /// parametreler
        /// </summary>
        #region Serializable Tanımlar

        public int ModulKodu = 0;
        /// <summary>
        /// The flag defaults to false, so callers must set it explicitly for the object to request
        /// it.
        /// </summary>
        public Boolean TahakkukDetayKayitEdilsinmi = false;

        public System.Data.DataSet Data = new DataSet();
        /// <summary>
        /// The constructor is the only place ServisKontrol gets an object, because the
        /// auto-property has no initializer.
        /// </summary>
        public ServisIstek ServisKontrol { get; set; }
        public long SicilKodu { get; set; }
        public long SicilId { get; set; }
        public long AdresNo { get; set; }
        public long BagimsizBolumId { get; set; }
        public long BolgeId { get; set; }
        /// <summary>
        /// BeyanSekli is int here while GenThkHasarBedeliType declares it as long, so code moving
        /// values between the two needs a cast.
        /// </summary>
        public int BeyanSekli { get; set; }
        public int BeyanTipi { get; set; }
        public long BeyanSira { get; set; }
        public long GenThkKesinlesmemisEcrimisilId { get; set; }
        public long SonBeyanSira { get; set; }
        public long SonSicilBeyanSira { get; set; }
        public long VergiKalemiId { get; set; }
        public long VergiKalemiKodu { get; set; }
        public int BeyanYili { get; set; }
        public long CezaMaddesiId { get; set; }
        public long CezaMaddesiKodu { get; set; }
        public DateTime? TahakkukTarihi { get; set; }
        /// <summary>
        /// The Boolean starts false and the text starts null, because the constructor sets neither.
        /// </summary>
        public Boolean IslemSonuc { get; set; }
        public String IslemSonucAciklama { get; set; }
        /// <summary>
        /// KurumAmblemi is a raw byte array with no initializer, so it is null until assigned and
        /// is copied in full by serialization.
        /// </summary>
        public byte[] KurumAmblemi { get; set; }
        #endregion


        /// <summary>
        /// class değişkenleri ve datateble --> codec dosyasında hata veriyor her biri için serializable tanımlamalar yapılamıyor.
        /// </summary>

        public BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
        public CLib.GenThkKesinlesmemisEcrimisilCL GenThkKesinlesmemisEcrimisil = new CLib.GenThkKesinlesmemisEcrimisilCL();
        /// <summary>
        /// GenThkYanlisKesinlesmemisEcrimisil has the same type as the field above but is a
        /// separate instance, so changes to one do not show in the other.
        /// </summary>
        public CLib.GenThkKesinlesmemisEcrimisilCL GenThkYanlisKesinlesmemisEcrimisil = new CLib.GenThkKesinlesmemisEcrimisilCL();
        public BvkBeyanCL BvkBeyan = new BvkBeyanCL();

        public NumBagimsizBolumCL BagimsizBolum = new NumBagimsizBolumCL();
        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
        public SbtCezaMaddesiCL SbtCezaMaddesi = new SbtCezaMaddesiCL();
        public CLib.BvkBeyanDetayEcrimisilCL BvkBeyanDetayEcrimisil = new CLib.BvkBeyanDetayEcrimisilCL();
        public List<BireyKurum.Lib.CLib.BvkTahakkukDetayCL> TahakkukDetayList = new List<BireyKurum.Lib.CLib.BvkTahakkukDetayCL>();

        public CLib.GenThkKesinlesmemisEcrimisilDetayCL GenThkKesinlesmemisEcrimisilDetay = new CLib.GenThkKesinlesmemisEcrimisilDetayCL();
        public List<CLib.GenThkKesinlesmemisEcrimisilDetayCL> GenThkKesinlesmemisEcrimisilDetayList = new List<CLib.GenThkKesinlesmemisEcrimisilDetayCL>();
        public List<SbtBeyanTipiVergiKalemiCL> BeyanTipiVergiListe = new List<SbtBeyanTipiVergiKalemiCL>();

        /// <summary>
        /// The field has the same name as its type, so inside this class RaporFormatType used as an
        /// expression refers to the field.
        /// </summary>
        public RaporFormatType RaporFormatType = new RaporFormatType();

        /// <summary>
        /// Constructor
        /// </summary>
        public GenThkKesinlesmemisEcrimisilType()
        {
            // Only ServisKontrol is assigned here; every other reference was already created by a
            // field initializer.
            ServisKontrol = new ServisIstek();
        }
    }
}
