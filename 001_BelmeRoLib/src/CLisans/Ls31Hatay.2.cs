/*
 * Builds the licence records for five municipalities in plate 31, one method each, all with an
 * expiry of midnight at the start of 31 December 2100. Each method creates a new Belediye and new
 * module instances on every call and sets its name, year, month and Nosu. It then composes
 * LisansKodu as "BLD-", Nosu, "-", plate, "-", and then year and month run together. No module
 * list is derived from another, so each one must be edited on its own, and a List keeps its
 * entries in the order written.
 */
using System;
using System.Collections.Generic;

namespace BelmeRo.Lib.CLisans
{
    /// <summary>
    /// Hatay ili lisans bitlerinin oluşturulmasından sorumludur.
    /// <para>Lansatro Belediyesi</para>
    /// <para>Zenlera Belediyesi</para>
    /// <para>Fenvilix Belediyesi</para>
    /// <para>Pellerel Belediyesi</para>
    /// <para>Bravavan Belediyesi</para>
    /// </summary>
    internal static partial class Ls31Hatay
    {

        /// <summary>
        /// Builds the record named "Lansatro Belediyesi", including HizmetMasasi and AdresEtiket.
        /// </summary>
        internal static Belediye Elredor()
        {
            // Lansatro's Yili of "1996" is the earliest year among the five records here. Its
            // twenty-three modules include HizmetMasasi and AdresEtiket, which Bravavan also
            // lists.
            Belediye b = new Belediye
            {
                Adi = "Lansatro Belediyesi",
                IlPlaka = "31",
                Yili = "1996",
                Ayi = "01",
                Nosu = "16122912",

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
                    new HizmetMasasi(),
                    new Evlendirme(),
                    new AdresEtiket(),
                    new Bksh(),
                    new TakbisV1(),
                    new TakbisV2(),
                    new TasinmazMal(),
                    new EMobil(),
                    new Ebys()
                },
            };
            // Traced: "BLD-" + "16122912" + "-" + "31" + "-" + "1996" + "01" gives
            // "BLD-16122912-31-199601". It has to run after the initializer, because the
            // initializer cannot read b.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }

        /// <summary>
        /// Builds the record for Zenlera Belediyesi. Its list of twenty-six modules includes
        /// YasliBakim and AracGorevTakip.
        /// </summary>
        internal static Belediye Zenlera()
        {
            // Unlike Lansatro, this list has Mezarlik, Emanet and SosyalYardim but no HizmetMasasi
            // or AdresEtiket. Mezarlik sits directly after Yonetim, and that order is kept as
            // written.
            Belediye b = new Belediye
            {
                Adi = "Zenlera Belediyesi",
                IlPlaka = "31",
                Yili = "2005",
                Ayi = "08",
                Nosu = "17322710",

                SonKullanmaTarihi = new DateTime(2100, 12, 31),

                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new Numarataj(),
                    new BireyKurum(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Yonetim(),
                    new Mezarlik(),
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
                    new Ebys(),
                    new Evlendirme(),
                    new TakbisV1(),
                    new TakbisV2(),
                    new TasinmazMal(),
                    new YasliBakim(),
                    new AracGorevTakip(),
                    new SosyalYardim(),
                    new Bksh(),
                },
            };
            // Gives "BLD-17322710-31-200508". The month "08" stays two characters because Ayi is a
            // string.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }

        /// <summary>
        /// Builds the record named "Fenvilix Belediyesi", with twenty-four modules.
        /// </summary>
        internal static Belediye Lannevo()
        {
            // Compared with Lansatro, this list adds Emanet, EncumenMeclis and ZabitaRuhsat and
            // drops HizmetMasasi and AdresEtiket. The rest of its entries overlap.
            Belediye b = new Belediye
            {
                Adi = "Fenvilix Belediyesi",
                IlPlaka = "31",
                Yili = "2003",
                Ayi = "05",
                Nosu = "13371002",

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
                    new Ebys(),
                    new TakbisV1(),
                    new TakbisV2(),
                    new EMobil(),
                    new Evlendirme(),
                    new EncumenMeclis(),
                    new ZabitaRuhsat(),
                    new TasinmazMal(),
                    new Bksh()
                },
            };
            // Gives "BLD-13371002-31-200305".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }

        /// <summary>
        /// Builds the record for Pellerel Belediyesi, with twenty-one modules.
        /// </summary>
        internal static Belediye Pellerel()
        {
            // Pellerel's list has no TasinmazMal, unlike the three records above it. It keeps both
            // TakbisV1 and TakbisV2.
            Belediye b = new Belediye
            {
                Adi = "Pellerel Belediyesi",
                IlPlaka = "31",
                Yili = "2009",
                Ayi = "06",
                Nosu = "16450106",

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
                    new Evlendirme(),
                    new TakbisV1(),
                    new TakbisV2(),
                    new Bksh(),
                    new Ebys(),
                    new EMobil(),
                    new EncumenMeclis(),
                },
            };
            // Gives "BLD-16450106-31-200906". Bravavan's Nosu "16450121" shares its first six
            // digits, but the codes differ in the last Nosu digits and in year and month.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }

        /// <summary>
        /// Builds the record for Bravavan Belediyesi. It includes modules not seen elsewhere in this
        /// file, such as OtoGar, Itfaiye and Aykome.
        /// </summary>
        internal static Belediye Bravavan()
        {
            // The list holds thirty-one entries because AdresEtiket, Mezarlik and Yonetim are each
            // written twice. List<Moduller> keeps every entry, so any code that counts or walks
            // the modules sees both copies. Emlak, Ctv and Tahsilat, present in the other four
            // records, are not listed here.
            Belediye b = new Belediye
            {
                Adi = "Bravavan Belediyesi",
                IlPlaka = "31",
                Yili = "2022",
                Ayi = "11",
                Nosu = "16450121",

                SonKullanmaTarihi = new DateTime(2100, 12, 31),

                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new Numarataj(),
                    new BireyKurum(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Yonetim(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tecil(),
                    new ZabitaRuhsat(),
                    new AdresEtiket(),
                    new Mezarlik(),
                    new HizmetMasasi(),
                    new Evlendirme(),
                    new AracCalismaRuhsati(),
                    new Tebligat(),
                    new Aykome(),
                    new AdresEtiket(),
                    new Mezarlik(),
                    new OtoGar(),
                    new MakinaIkmal(),
                    new MobilReklam(),
                    new MobilYonetim(),
                    new Itfaiye(),
                    new Yonetim(),
                    new TasinmazMal(),
                    new Bksh(),
                    new TasinirMal(),
                    new SosyalYardim(),
                    new EMobil(),
                },
            };
            // Gives "BLD-16450121-31-202211". This is the latest Yili among the five records.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }
    }
}
