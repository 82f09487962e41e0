/*
 * Builds the licence records for seven bodies in plate 44, six municipalities and one water and
 * sewerage administration, each in its own method. Every method creates a new Belediye, fills in
 * name, plate, year, month and Nosu, sets an expiry and creates a fresh list of module objects. It
 * then composes LisansKodu from the fields it has just set. Nothing is cached, so each call
 * returns independent objects that a caller may change freely. Every list starts with
 * SabitTanitimlar, Numarataj, BireyKurum, ElbeDor and BelmeRo, in that order.
 */
using System;
using System.Collections.Generic;

namespace BelmeRo.Lib.CLisans
{
    /// <summary>
    /// Jalberex ili lisans tanımları
    /// <para>Garrovio Belediyesi</para>
    /// <para>Brinemex Belediyesi</para>
    /// <para>Elvino Belediyesi</para>
    /// <para>Valrelor Belediyesi</para>
    /// <para>Teltavan Belediyesi</para>
    /// <para>Jalberex Su Kanalizasyon idaresi</para>
    /// <para>Fenvimex Belediyesi</para>
    /// </summary>
    internal static partial class Ls44Jalberex
    {
        /// <summary>
        /// Builds the record for Garrovio Belediyesi. Its twenty-seven modules include Muhasebe and
        /// Personel, which appear only here.
        /// </summary>
        internal static Belediye Garrovio()
        {
            // At twenty-seven entries this is the largest list of the seven. It is the only one
            // here with TasinirMal alongside TasinmazMal, and it shares MakinaIkmal only with the
            // sewerage administration's record.
            Belediye b = new Belediye
            {
                Adi = "Garrovio Belediyesi",
                IlPlaka = "44",
                Yili = "2012",
                Ayi = "06",
                Nosu = "13371112",

                SonKullanmaTarihi = new DateTime(2100, 12, 31),

                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new Numarataj(),
                    new BireyKurum(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Yonetim(),
                    new Evlendirme(),
                    new Emlak(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tecil(),
                    new Tebligat(),
                    new Tahsilat(),
                    new AdresEtiket(),
                    new Bksh(),
                    new Emanet(),
                    new ZabitaRuhsat(),
                    new EMobil(),
                    new TakbisV1(),
                    new TakbisV2(),
                    new TasinirMal(),
                    new TasinmazMal(),
                    new Muhasebe(),
                    new Personel(),
                    new MakinaIkmal(),
                },
            };
            // Gives "BLD-13371112-44-201206". The year and month run together as six characters.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }

        /// <summary>
        /// Builds the record named "Brinemex Belediyesi".
        /// </summary>
        internal static Belediye Cylevan()
        {
            // Like the Elvino, Fenvimex and sewerage administration records, this list has no
            // Yonetim entry. It does include Ebys and TasinmazMal.
            Belediye b = new Belediye
            {
                Adi = "Brinemex Belediyesi",
                IlPlaka = "44",
                Yili = "2015",
                Ayi = "06",
                Nosu = "10560806",

                SonKullanmaTarihi = new DateTime(2100, 12, 31),

                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new Numarataj(),
                    new BireyKurum(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Emlak(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tecil(),
                    new Tebligat(),
                    new Tahsilat(),
                    new Ebys(),
                    new EMobil(),
                    new Emanet(),
                    new Evlendirme(),
                    new TasinmazMal(),
                    new TakbisV1(),
                    new TakbisV2(),
                },
            };
            // Gives "BLD-10560806-44-201506".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }

        /// <summary>
        /// Builds the record named "Elvino Belediyesi". Its Nosu is written with a leading zero.
        /// </summary>
        internal static Belediye Nornelor()
        {
            // Compared with Brinemex, this list adds ZabitaRuhsat and EncumenMeclis and drops
            // TasinmazMal. Fenvimex reuses this Nosu.
            Belediye b = new Belediye
            {
                Adi = "Elvino Belediyesi",
                IlPlaka = "44",
                Yili = "2002",
                Ayi = "07",
                Nosu = "09172109",

                SonKullanmaTarihi = new DateTime(2100, 12, 31),

                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new Numarataj(),
                    new BireyKurum(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Emlak(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tecil(),
                    new Tebligat(),
                    new Tahsilat(),
                    new ZabitaRuhsat(),
                    new EMobil(),
                    new Ebys(),
                    new EncumenMeclis(),
                    new Emanet(),
                    new Evlendirme(),
                    new TakbisV1(),
                    new TakbisV2(),
                },
            };
            // Gives "BLD-09172109-44-200207". Nosu keeps its leading zero because it is a string,
            // so the Nosu part stays eight characters long.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }

        /// <summary>
        /// Builds the record for Valrelor Belediyesi, with eighteen modules.
        /// </summary>
        internal static Belediye Valrelor()
        {
            // Valrelor has Yonetim and both Takbis modules but no Ebys, ZabitaRuhsat or
            // Evlendirme, which most of the other municipalities here carry.
            Belediye b = new Belediye
            {
                Adi = "Valrelor Belediyesi",
                IlPlaka = "44",
                Yili = "2009",
                Ayi = "08",
                Nosu = "15511603",

                SonKullanmaTarihi = new DateTime(2100, 12, 31),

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
                    new Emanet(),
                    new EMobil(),
                    new TakbisV1(),
                    new TakbisV2(),
                },
            };
            // Gives "BLD-15511603-44-200908".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }

        /// <summary>
        /// Builds the record for Teltavan Belediyesi. Its expiry date is 31 July 2100 rather than
        /// the year-end date used elsewhere.
        /// </summary>
        internal static Belediye Teltavan()
        {
            // The expiry is midnight at the start of 31 July 2100, five months earlier than the 31
            // December 2100 set in the other six methods.
            Belediye b = new Belediye
            {
                Adi = "Teltavan Belediyesi",
                IlPlaka = "44",
                Yili = "2006",
                Ayi = "12",
                Nosu = "14041705",

                SonKullanmaTarihi = new DateTime(2100, 7, 31),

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
                    new Evlendirme(),
                    new TakbisV1(),
                    new TakbisV2(),
                    new Ebys(),
                    new EMobil(),
                    new ZabitaRuhsat(),
                    new Emanet(),
                },
            };
            // Gives "BLD-14041705-44-200612". The expiry date plays no part in the code.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }

        /// <summary>
        /// Builds the record for the water and sewerage administration named in Adi. Its list has
        /// only six modules, the five common ones plus MakinaIkmal. Its LisansKodu still uses the
        /// same "BLD-" prefix as the municipalities.
        /// </summary>
        internal static Belediye Talnovio()
        {
            Belediye b = new Belediye
            {
                Adi = "Jalberex Su Kanalizasyon idaresi",
                IlPlaka = "44",
                Yili = "2020",
                Ayi = "03",
                Nosu = "16141903",

                SonKullanmaTarihi = new DateTime(2100, 12, 31),

                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new Numarataj(),
                    new BireyKurum(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new MakinaIkmal(),
                },
            };
            // Gives "BLD-16141903-44-202003". The prefix is fixed text in every method and does
            // not depend on what kind of body Adi names.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }

        /// <summary>
        /// Builds the record named "Fenvimex Belediyesi". Its Nosu is the same as Elvino's, so
        /// the code differs only in year and month.
        /// </summary>
        internal static Belediye Dorritec()
        {
            // This list matches Elvino's except that it has no Ebys, TakbisV1 or TakbisV2, which
            // leaves eighteen entries.
            Belediye b = new Belediye
            {
                Adi = "Fenvimex Belediyesi",
                IlPlaka = "44",
                Yili = "2012",
                Ayi = "01",
                Nosu = "09172109",

                SonKullanmaTarihi = new DateTime(2100, 12, 31),

                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new Numarataj(),
                    new BireyKurum(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Emlak(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tecil(),
                    new Tebligat(),
                    new Tahsilat(),
                    new ZabitaRuhsat(),
                    new EMobil(),
                    new EncumenMeclis(),
                    new Emanet(),
                    new Evlendirme(),
                },
            };
            // Gives "BLD-09172109-44-201201", which differs from Elvino's "…-200207" only in the
            // last six characters.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            // The returned record and its module list belong to the caller alone, since they are
            // created fresh on every call.
            return b;
        }
    }
}
