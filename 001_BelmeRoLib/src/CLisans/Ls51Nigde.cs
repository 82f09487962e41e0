/*
 * Defines three plate-51 entries with explicit module lists. YesilGolcuk and Degirmenli share both
 * their Nosu and an identical twenty-four-module list in the same order. KılanMuhtarligi has a
 * shorter twelve-module list. Belediyeler adds them in the order YesilGolcuk, KılanMuhtarligi,
 * Degirmenli when its filter is 0 or 51.
 */
using System;
using System.Collections.Generic;

namespace BelmeRo.Lib.CLisans
{
    /// <summary>
    /// A non-static class whose members are all static, so callers never need an instance.
    /// </summary>
    internal class Ls51Nigde
    {
        /// <summary>
        /// Its module list matches Degirmenli's entry for entry, so a change meant for one of them
        /// has to be made in both methods by hand.
        /// </summary>
        internal static Belediye YesilGolcuk()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Yeşilgölcük Belediyesi",
                IlPlaka = "51",
                Yili = "2000",
                Ayi = "07",
                Nosu = "14511806",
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
                    new Emlak(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tahsilat(),
                    new Tecil(),
                    new Tebligat(),
                    new Emanet(),
                    new Personel(),
                    new Evlendirme(),
                    new ZabitaRuhsat(),
                    new Bksh(),
                    new Su(),
                    new Ebys()
                }
            };
            // Gives "BLD-14511806-51-200007". Degirmenli uses the same Nosu, so only the year and
            // month digits separate the two codes.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
        /// <summary>
        /// Twelve modules, including Su and GenelTahakkuk, but no Emlak, Ctv, Reklam, Kira or
        /// Yonetim.
        /// </summary>
        internal static Belediye KılanMuhtarligi()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Kılan Köyü Muhtarligi",
                IlPlaka = "51",
                Yili = "2022",
                Ayi = "05",
                Nosu = "14511205",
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
                    new EMobil(),
                    new Evlendirme()
                }
            };
            // Gives "BLD-14511205-51-202205".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
        /// <summary>
        /// The same Nosu and module list as YesilGolcuk; only Adi, Yili and Ayi differ.
        /// </summary>
        internal static Belediye Degirmenli()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Değirmenli Belediyesi",
                IlPlaka = "51",
                Yili = "2013",
                Ayi = "03",
                Nosu = "14511806",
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
                    new Emlak(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tahsilat(),
                    new Tecil(),
                    new Tebligat(),
                    new Emanet(),
                    new Personel(),
                    new Evlendirme(),
                    new ZabitaRuhsat(),
                    new Bksh(),
                    new Su(),
                    new Ebys()
                }
            };
            // Gives "BLD-14511806-51-201303". BelediyeOku tells this apart from YesilGolcuk's
            // "…-200007" by full-string equality.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
    }
}
