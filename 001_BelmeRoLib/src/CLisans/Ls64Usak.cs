/*
 * Defines four plate-64 entries with explicit module lists. Belediyeler adds them in the order
 * Ulubey, Esme, Yelegen, EsmeSu when its filter is 0 or 64. The first three share one core list
 * and differ only in Bksh and YatKatilim. EsmeSu carries a reduced eleven-module set centred on Su
 * and GenelTahakkuk.
 */
using System;
using System.Collections.Generic;

namespace BelmeRo.Lib.CLisans
{
    /// <summary>
    /// A non-static class whose members are all static, so callers never need an instance.
    /// </summary>
    internal class Ls64Usak
    {
        /// <summary>
        /// Nineteen modules with Bksh but no YatKatilim; the list otherwise matches Esme's in
        /// order.
        /// </summary>
        internal static Belediye Ulubey()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Ulubey Belediyesi",
                IlPlaka = "64",
                Yili = "2020",
                Ayi = "10",
                Nosu = "14410810",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new BireyKurum(),
                    new Numarataj(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Emlak(),
                    new Su(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tahsilat(),
                    new Tecil(),
                    new Tebligat(),
                    new Bksh(),
                    new Yonetim(),
                    new EncumenMeclis(),
                    new EMobil(),
                    new Evlendirme()
                }
            };
            // Gives "BLD-14410810-64-202010".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }

        /// <summary>
        /// Twenty modules: Ulubey's list with YatKatilim inserted after Tebligat, so ModulNameList
        /// returns YatKatilim's names between Tebligat's and Bksh's.
        /// </summary>
        internal static Belediye Esme()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Eşme Belediyesi",
                IlPlaka = "64",
                Yili = "2011",
                Ayi = "10",
                Nosu = "17480810",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new BireyKurum(),
                    new Numarataj(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Emlak(),
                    new Su(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tahsilat(),
                    new Tecil(),
                    new Tebligat(),
                    new YatKatilim(),
                    new Bksh(),
                    new Yonetim(),
                    new EncumenMeclis(),
                    new EMobil(),
                    new Evlendirme()
                }
            };
            // Gives "BLD-17480810-64-201110".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
        /// <summary>
        /// Nineteen modules: Esme's list without Bksh. Ulubey and Yelegen therefore have the same
        /// count but differ in one module.
        /// </summary>
        internal static Belediye Yelegen()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Yeleğen Belediyesi",
                IlPlaka = "64",
                Yili = "2017",
                Ayi = "11",
                Nosu = "17464810",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new BireyKurum(),
                    new Numarataj(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Emlak(),
                    new Su(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tahsilat(),
                    new Tecil(),
                    new Tebligat(),
                    new YatKatilim(),
                    new Yonetim(),
                    new EncumenMeclis(),
                    new EMobil(),
                    new Evlendirme()
                }
            };
            // Gives "BLD-17464810-64-201711".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
        /// <summary>
        /// Eleven modules. It has none of Emlak, Ctv, Reklam, Kira, Yonetim, EncumenMeclis or
        /// Evlendirme, so ModulNameList returns far fewer names for this code than for the other
        /// plate-64 entries.
        /// </summary>
        internal static Belediye EsmeSu()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Eşme Su Birliği",
                IlPlaka = "64",
                Yili = "2015",
                Ayi = "11",
                Nosu = "17460010",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new BireyKurum(),
                    new Numarataj(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new GenelTahakkuk(),
                    new Su(),
                    new Tahsilat(),
                    new Tecil(),
                    new Tebligat(),
                    new EMobil()
                }
            };
            // Gives "BLD-17460010-64-201511".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
    }
}
