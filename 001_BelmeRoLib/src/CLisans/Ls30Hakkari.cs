/*
 * Defines the three plate-30 entries, which Belediyeler adds when its filter is 0 or 30; all take
 * their modules from ModullerinHepsi with no argument.
 */
using System;

namespace BelmeRo.Lib.CLisans
{
    internal static partial class Ls30Hakkari
    {
        internal static Belediye Yuksekova()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Yüksekova Belediyesi",
                IlPlaka = "30",
                Yili = "2013",
                Ayi = "11",
                Nosu = "15541711",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-15541711-30-201311".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }

        internal static Belediye Derecik()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Derecik Belediyesi",
                IlPlaka = "30",
                Yili = "2013",
                Ayi = "12",
                Nosu = "15560912",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-15560912-30-201312".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }

        /// <summary>
        /// Uses the same Nosu as Derecik, so the two codes are told apart only by the year digits.
        /// </summary>
        internal static Belediye Esendere()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Esendere Belediyesi",
                IlPlaka = "30",
                Yili = "2014",
                Ayi = "12",
                Nosu = "15560912",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-15560912-30-201412", which differs from Derecik's "…-201312" only at
            // "2014". BelediyeOku's full-string comparison still keeps the two distinct.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
    }
}
