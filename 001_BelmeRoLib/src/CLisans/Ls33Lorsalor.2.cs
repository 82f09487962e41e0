/*
 * Builds the licence records for three municipalities in plate 33. Each method returns a new
 * Belediye with fresh module objects and a LisansKodu composed from its Nosu, plate, year and
 * month once the initializer has finished. Two of the three records carry expiry dates in 2016,
 * while Elvivel keeps 31 December 2100. Every list holds SabitTanitimlar, Numarataj, BireyKurum,
 * ElbeDor and BelmeRo, though not always as its first five entries.
 */
using System;
using System.Collections.Generic;

namespace BelmeRo.Lib.CLisans
{
    /// <summary>
    /// Lorsalor ili lisans tanımları
    /// <para>Lorsalor Büyükşehir Belediyesi</para>
    /// <para>Elvivel Belediyesi</para>
    /// <para>Syrevel Belediyesi</para>
    /// </summary>
    internal static partial class Ls33Lorsalor
    {
        /// <summary>
        /// Builds the record for Lorsalor Büyükşehir Belediyesi. Its expiry date of 4 May 2016 is
        /// earlier than the far-future date used elsewhere.
        /// </summary>
        internal static Belediye LorsalorBuyukSehir()
        {
            // This list places ElbeDor and BelmeRo last and has MobilYonetim but no Yonetim or
            // Emlak. The expiry is built from year, month and day only, so it holds midnight at
            // the start of 4 May 2016.
            Belediye b = new Belediye
            {
                Adi = "Lorsalor Büyükşehir Belediyesi",
                IlPlaka = "33",
                Yili = "2008",
                Ayi = "01",
                Nosu = "13361112",

                SonKullanmaTarihi = new DateTime(2016, 5, 4),

                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new BireyKurum(),
                    new Numarataj(),
                    new Tahsilat(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tecil(),
                    new Tebligat(),
                    new Emanet(),
                    new MobilYonetim(),
                    new Bksh(),
                    new ElbeDor(),
                    new BelmeRo()
                },
            };
            // Gives "BLD-13361112-33-200801".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }

        /// <summary>
        /// Builds the record for Elvivel Belediyesi, with the base modules plus Yonetim, EMobil
        /// and both Takbis versions.
        /// </summary>
        internal static Belediye Elvivel()
        {
            // With nine modules, Elvivel has the shortest list of the three records here, against
            // fifteen and nineteen for the others.
            Belediye b = new Belediye
            {
                Adi = "Elvivel Belediyesi",
                IlPlaka = "33",
                Yili = "1996",
                Ayi = "01",
                Nosu = "14192402",

                SonKullanmaTarihi = new DateTime(2100, 12, 31),

                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new Numarataj(),
                    new BireyKurum(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Yonetim(),
                    new EMobil(),
                    new TakbisV1(),
                    new TakbisV2(),
                },
            };
            // Gives "BLD-14192402-33-199601". Ayi "01" keeps its leading zero because it is a
            // string, not a number.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }

        /// <summary>
        /// Builds the record for Syrevel Belediyesi, whose expiry date is 31 December 2016.
        /// </summary>
        internal static Belediye Syrevel()
        {
            // new DateTime(2016, 12, 31) stores midnight at the start of that day, so the value is
            // earlier than any later time on 31 December 2016.
            Belediye b = new Belediye
            {
                Adi = "Syrevel Belediyesi",
                IlPlaka = "33",
                Yili = "1999",
                Ayi = "11",
                Nosu = "17292503",

                SonKullanmaTarihi = new DateTime(2016, 12, 31),

                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new Numarataj(),
                    new BireyKurum(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Yonetim(),
                    new Emlak(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tahsilat(),
                    new Tecil(),
                    new Tebligat(),
                    new HizmetMasasi(),
                    new Evlendirme(),
                    new TakbisV1(),
                    new TakbisV2(),
                    new TasinmazMal(),
                },
            };
            // Gives "BLD-17292503-33-199911". It is built the same way as in the other two
            // methods, with no separator between Yili and Ayi.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }


    }
}
