/*
 * Defines the three plate-23 entries, which Belediyeler adds when its filter is 0 or 23. Each gets
 * its modules from Projeler.ModullerinHepsi; Keban passes a one-element string array and the other
 * two pass nothing.
 */
using System;

namespace BelmeRo.Lib.CLisans
{
    internal static partial class Ls23Elazig
    {
        internal static Belediye Sivrice()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Sivrice Belediyesi",
                IlPlaka = "23",
                Yili = "2018",
                Ayi = "11",
                Nosu = "14372311",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-14372311-23-201811".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }

        internal static Belediye YurtBasi()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Yurtbaşı Belediyesi",
                IlPlaka = "23",
                Yili = "2019",
                Ayi = "12",
                Nosu = "14362312",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-14362312-23-201912"; this Nosu differs from Sivrice's, so the two codes
            // never collide.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
        /// <summary>
        /// Passes a one-element string array to ModullerinHepsi, so this list can differ from
        /// Sivrice's and YurtBasi's depending on how that method treats the argument.
        /// </summary>
        internal static Belediye Keban()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Keban Belediyesi",
                IlPlaka = "23",
                Yili = "2019",
                Ayi = "06",
                Nosu = "14162106",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi(new string[] { "Mbs" })
            };
            // Gives "BLD-14162106-23-201906".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
    }
}
