/*
 * Declares a set of holder classes that, apart from a year on two of them, carry nothing but a
 * public ServisIstek named ServisKontrol. Each instance gets its own ServisIstek from the field
 * initializer, which runs before any constructor body. That includes the compiler-supplied default
 * constructor of the classes that declare none. Only UnvanListesiType and VtOlusturType declare a
 * constructor, and only VtOlusturType is marked [Serializable]. ResmiTatilListesiType keeps its
 * year as a short named Yil, while InsaatMaliyetBedelleriListesiType keeps an int named Yili.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using BelmeRo.Lib.CIstek;
using Kent;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.Lib.CInterface
{
    /// <summary>
    /// Carries only ServisKontrol; its explicit constructor adds nothing to what the initializer
    /// already does.
    /// </summary>
    public class UnvanListesiType
    {
        #region Servis Baglantisi
        /// <summary>
        /// As a public field it can be replaced by a caller at any time, so code reading it later
        /// cannot assume it is still the object the initializer made.
        /// </summary>
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion

        public UnvanListesiType()
        {
        }
    }

    /// <summary>
    /// This is the first of the classes with no declared constructor. new GorevListesiType() still
    /// yields a non-null ServisKontrol, because the initializer runs inside the implicit
    /// constructor.
    /// </summary>
    public class GorevListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }

    public class GorevYeriListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }

    public class GorevSinifListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }

    public class FaaliyetTuruListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }

    public class MeslekListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }

    public class SicilGrupListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }

    public class SikayetTuruListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }

    public class UyrukListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }

    public class CezaMaddesiListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }

    public class KabahatlerMaddesiListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }


    public class AracMarkaListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }


    public class MeslekOdaListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }
    /// <summary>
    /// One of two classes here with a year field; its only other member is ServisKontrol.
    /// </summary>
    public class ResmiTatilListesiType
    {
        /// <summary>
        /// Declared short, which holds values up to 32767, so any four-digit year fits. Assigning
        /// an int such as DateTime.Now.Year needs an explicit (short) cast.
        /// </summary>
        public short Yil { get; set; }

        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }
    public class BolgeListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }
    public class BankaListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }
    public class FiyatGrubuListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }
    public class VergiKalemiListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }
    public class BeyanTipiVergiKalemiListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }
    public class InsaatTuruSabitleriListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }
    public class InsaatSinifiSabitleriListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }
    public class KullanimTuruSabitleriListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }
    public class AsinmaPayiCetveliSabitleriListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }
    public class AraziTipiSabitleriListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }
    public class YapiSinifiSabitleriListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }
    public class YapiGrubuSabitleriListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }
    /// <summary>
    /// Like ResmiTatilListesiType it adds a year, but as an int named Yili, so the two year fields
    /// are not interchangeable without conversion.
    /// </summary>
    public class InsaatMaliyetBedelleriListesiType
    {
        /// <summary>
        /// Nothing here assigns it, so it stays 0 until a caller sets it.
        /// </summary>
        public int Yili { get; set; }
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }
    public class YapiSinifiGrubuFiyatListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }
    public class GecikmeOranlariListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }
    public class VergiKalemiFiyatlariListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }
    public class VergiKalemiOdemePlaniListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }

    public class YillikOranListesiType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
    }

    /// <summary>
    /// The only class in this file marked [Serializable]. Binary runtime serialization walks all
    /// its fields, so the ServisIstek in ServisKontrol must itself be serializable for that to
    /// succeed.
    /// </summary>
    [Serializable]
    public class VtOlusturType
    {
        #region Instance
        #endregion

        #region Property
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion

        /// <summary>
        /// Runs after the field initializer, so the ServisIstek created here replaces the
        /// initializer's object. Binary deserialization does not call this constructor, so
        /// ServisKontrol then comes from the stream instead.
        /// </summary>
        public VtOlusturType()
        {
            ServisKontrol = new ServisIstek();
        }
    }
}
