/*
 * Holds a flat set of settable values with no logic of its own; callers fill and read them. The
 * values are amounts before the process, five series of decimal amounts keyed by the suffixes 1,
 * 2, 6, 9, 12, 18, 24, 36 and 48, an instalment count, application and SMS numbers, personal name
 * fields and an EMobilHataCL. After construction every decimal and int is 0, every string is
 * empty, TecilVarmi is false and HataCLib refers to a new EMobilHataCL.
 */
using System;

namespace EMobil.Lib.Type
{
    public class EMobilYapilandirmaCType
    {
        /// <summary>
        /// Created in the constructor, so a new instance never exposes a null HataCLib, though the
        /// public setter can still replace or clear it.
        /// </summary>
        public BelmeRo.Lib.EMobil.Lib.EMobilHataCL HataCLib { get; set; }
        /// <summary>
        /// The YapilandirmaOncesi amounts and nBorcToplam are independent stored values; nothing
        /// here computes YapilandirmaOncesiToplam from the Borc and Gecikme amounts, so a caller
        /// that sets one must keep the others consistent itself.
        /// </summary>
        public decimal YapilandirmaOncesiBorc { get; set; } = 0;
        public decimal YapilandirmaOncesiGecikme { get; set; } = 0;
        public decimal YapilandirmaOncesiToplam { get; set; } = 0;
        public decimal nBorcToplam { get; set; } = 0;
        /// <summary>
        /// First of five series that share the suffixes 1, 2, 6, 9, 12, 18, 24, 36 and 48
        /// (nHesaplananTefeUfe, nGenelToplam, nTaksitTutari, nTaksitTefeUfeTutari, nTaksitToplami);
        /// each value is reached by property name, not by index, so supporting another suffix means
        /// adding one property to every series.
        /// </summary>
        public decimal nHesaplananTefeUfe1 { get; set; } = 0;
        public decimal nHesaplananTefeUfe2 { get; set; } = 0;
        public decimal nHesaplananTefeUfe6 { get; set; } = 0;
        public decimal nHesaplananTefeUfe9 { get; set; } = 0;
        public decimal nHesaplananTefeUfe12 { get; set; } = 0;
        public decimal nHesaplananTefeUfe18 { get; set; } = 0;
        public decimal nHesaplananTefeUfe24 { get; set; } = 0;
        public decimal nHesaplananTefeUfe36 { get; set; } = 0;
        public decimal nHesaplananTefeUfe48 { get; set; } = 0;
        public decimal nGenelToplam1 { get; set; } = 0;
        public decimal nGenelToplam2 { get; set; } = 0;
        public decimal nGenelToplam6 { get; set; } = 0;
        public decimal nGenelToplam9 { get; set; } = 0;
        public decimal nGenelToplam12 { get; set; } = 0;
        public decimal nGenelToplam18 { get; set; } = 0;
        public decimal nGenelToplam24 { get; set; } = 0;
        public decimal nGenelToplam36 { get; set; } = 0;
        public decimal nGenelToplam48 { get; set; } = 0;
        public decimal nTaksitTutari1 { get; set; } = 0;
        public decimal nTaksitTutari2 { get; set; } = 0;
        public decimal nTaksitTutari6 { get; set; } = 0;
        public decimal nTaksitTutari9 { get; set; } = 0;
        public decimal nTaksitTutari12 { get; set; } = 0;
        public decimal nTaksitTutari18 { get; set; } = 0;
        public decimal nTaksitTutari24 { get; set; } = 0;
        public decimal nTaksitTutari36 { get; set; } = 0;
        public decimal nTaksitTutari48 { get; set; } = 0;
        /// <summary>
        /// Stored apart from the suffixed series; no code here ties its value to one of the
        /// suffixes, so it can hold a count that has no matching properties.
        /// </summary>
        public int TaksitSayisi { get; set; } = 0;
        public string Aciklama { get; set; } = "";
        public bool TecilVarmi { get; set; } = false;
        public decimal nTaksitTefeUfeTutari1 { get; set; } = 0;
        public decimal nTaksitTefeUfeTutari2 { get; set; } = 0;
        public decimal nTaksitTefeUfeTutari6 { get; set; } = 0;
        public decimal nTaksitTefeUfeTutari9 { get; set; } = 0;
        public decimal nTaksitTefeUfeTutari12 { get; set; } = 0;
        public decimal nTaksitTefeUfeTutari18 { get; set; } = 0;
        public decimal nTaksitTefeUfeTutari24 { get; set; } = 0;
        public decimal nTaksitTefeUfeTutari36 { get; set; } = 0;
        public decimal nTaksitTefeUfeTutari48 { get; set; } = 0;
        public decimal nTaksitToplami1 { get; set; } = 0;
        public decimal nTaksitToplami2 { get; set; } = 0;
        public decimal nTaksitToplami6 { get; set; } = 0;
        public decimal nTaksitToplami9 { get; set; } = 0;
        public decimal nTaksitToplami12 { get; set; } = 0;
        public decimal nTaksitToplami18 { get; set; } = 0;
        public decimal nTaksitToplami24 { get; set; } = 0;
        public decimal nTaksitToplami36 { get; set; } = 0;
        public decimal nTaksitToplami48 { get; set; } = 0;
        /// <summary>
        /// BasvuruId and SmsKodu are plain ints defaulting to 0, so a caller cannot tell an unset
        /// value from a real 0 by the value alone.
        /// </summary>
        public int BasvuruId { get; set; } = 0;
        public int SmsKodu { get; set; } = 0;
        /// <summary>
        /// The personal name fields start as empty strings rather than null, so reading Length or
        /// concatenating them on a fresh instance does not throw.
        /// </summary>
        public string Adi { get; set; } = "";
        public string Soyadi { get; set; } = "";
        public string Baba { get; set; } = "";
        public string Ana { get; set; } = "";
        public string DogumYeri { get; set; } = "";

        /// <summary>
        /// Sets HataCLib and writes defaults again over most properties; the property initializers
        /// above run before this body and assign the same values, so the resulting state is
        /// identical either way.
        /// </summary>
        public EMobilYapilandirmaCType()
        {
            HataCLib = new BelmeRo.Lib.EMobil.Lib.EMobilHataCL();

            YapilandirmaOncesiBorc = 0;
            YapilandirmaOncesiGecikme = 0;
            YapilandirmaOncesiToplam = 0;
            nBorcToplam = 0;
            SmsKodu = 0;

            nHesaplananTefeUfe1 = 0;
            nHesaplananTefeUfe2 = 0;
            nHesaplananTefeUfe6 = 0;
            nHesaplananTefeUfe9 = 0;
            nHesaplananTefeUfe12 = 0;
            nHesaplananTefeUfe18 = 0;
            nHesaplananTefeUfe24 = 0;
            nHesaplananTefeUfe36 = 0;
            nHesaplananTefeUfe48 = 0;
            nGenelToplam1 = 0;
            nGenelToplam2 = 0;
            nGenelToplam6 = 0;
            nGenelToplam9 = 0;
            nGenelToplam12 = 0;
            nGenelToplam18 = 0;
            nTaksitTutari1 = 0;
            nTaksitTutari2 = 0;
            nTaksitTutari6 = 0;
            nTaksitTutari9 = 0;
            nTaksitTutari12 = 0;
            nTaksitTutari18 = 0;
            nTaksitTutari24 = 0;
            nTaksitTutari36 = 0;
            nTaksitTutari48 = 0;
            nTaksitTefeUfeTutari1 = 0;
            nTaksitTefeUfeTutari2 = 0;
            nTaksitTefeUfeTutari6 = 0;
            nTaksitTefeUfeTutari9 = 0;
            nTaksitTefeUfeTutari12 = 0;
            nTaksitTefeUfeTutari18 = 0;
            nTaksitTefeUfeTutari24 = 0;
            nTaksitTefeUfeTutari36 = 0;
            nTaksitTefeUfeTutari48 = 0;
            nTaksitToplami1 = 0;
            nTaksitToplami2 = 0;
            nTaksitToplami6 = 0;
            nTaksitToplami9 = 0;
            nTaksitToplami12 = 0;
            nTaksitToplami18 = 0;
            nTaksitToplami24 = 0;
            nTaksitToplami36 = 0;
            nTaksitToplami48 = 0;
            TaksitSayisi = 0;
            Aciklama = "";
            TecilVarmi = false;
            BasvuruId = 0;
            Adi = "";
            Soyadi = "";
            Baba = "";
            Ana = "";
            DogumYeri = "";
        }
    }
}
