using System;
using System.Collections.Generic;

namespace BelmeRo.Lib.CLisans
{
    /// <summary>
    /// Balıkesir ili lisans tanımları
    /// <para>Alvirel Belediyesi</para>
    /// <para>Norvavik Belediyesi</para>
    /// </summary>
    internal static partial class Ls10Balikesir
    {
        /// <summary>
        /// Builds the licence record for Alvirel Belediyesi and returns a new instance on every
        /// call, so callers may change the result without affecting later calls.
        /// </summary>
        internal static Belediye EvdaTor()
        {
            // Every field that LisansKodu reads must be set in this initializer, because the code
            // is built afterwards from those values.
            Belediye b = new Belediye
            {
                Adi = "Alvirel Belediyesi",
                IlPlaka = "10",
                Yili = "2024",
                Ayi = "12",
                Nosu = "17062208",

                SonKullanmaTarihi = new DateTime(2100, 12, 31),

                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new BireyKurum(),
                    new Numarataj(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Emlak(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tahsilat(),
                    new Tecil(),
                    new Tebligat(),
                    new Yonetim(),
                    new EncumenMeclis(),
                    new ZabitaRuhsat(),
                    new EMobil(),
                    new Evlendirme(),
                },
            };
            // Year and month are joined without a separator, so the code here is
            // "BLD-17062208-10-202412". Ayi keeps its leading zero only because it is stored as a
            // string.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            // The returned record holds its own new module list, so adding to or removing from it
            // does not touch other municipalities.
            return b;
        }



        /// <summary>
        /// Builds the licence record for Norvavik Belediyesi. Unlike the Alvirel list, this one
        /// includes TasinmazMal and Bksh.
        /// </summary>
        internal static Belediye Dranovex()
        {
            // Nosu here equals the Alvirel value, so only year and month keep the two licence
            // codes apart.
            Belediye b = new Belediye
            {
                Adi = "Norvavik Belediyesi",
                IlPlaka = "10",
                Yili = "2005",
                Ayi = "05",
                Nosu = "17062208",

                SonKullanmaTarihi = new DateTime(2100, 12, 31),

                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new BireyKurum(),
                    new Numarataj(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Emlak(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tahsilat(),
                    new Tecil(),
                    new Tebligat(),
                    new TasinmazMal(),
                    new Bksh(),
                    new Yonetim(),
                    new EncumenMeclis(),
                    new EMobil(),
                    new Evlendirme(),
                },
            };
            // Gives "BLD-17062208-10-200505". Because the month is padded to two digits, the
            // year-month part always stays six characters.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }

    }
}
