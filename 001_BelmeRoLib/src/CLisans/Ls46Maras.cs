/*
 * Defines five plate-46 entries, which Belediyeler adds when its filter is 0 or 46. All take their
 * modules from ModullerinHepsi; only Caglayan passes a one-element string array, so its list can
 * differ from the other four.
 */
using System;

namespace BelmeRo.Lib.CLisans
{
    internal static partial class Ls46Maras
    {
        internal static Belediye Elbistan()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Elbistan Belediyesi",
                IlPlaka = "46",
                Yili = "2021",
                Ayi = "02",
                Nosu = "02462102",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-02462102-46-202102".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
        internal static Belediye Afsin()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Afşin Belediyesi",
                IlPlaka = "46",
                Yili = "2016",
                Ayi = "06",
                Nosu = "10461606",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-10461606-46-201606".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
        internal static Belediye Nurhak()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Nurhak Belediyesi",
                IlPlaka = "46",
                Yili = "2021",
                Ayi = "02",
                Nosu = "08432102",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-08432102-46-202102". It ends in the same "202102" as Elbistan, so these
            // two codes differ only in Nosu.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
        internal static Belediye Ekinozu()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Ekinözü Belediyesi",
                IlPlaka = "46",
                Yili = "2023",
                Ayi = "03",
                Nosu = "07452303",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-07452303-46-202303".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
        /// <summary>
        /// The argument passed to ModullerinHepsi here is what sets this entry's modules apart from
        /// Elbistan, Afsin, Nurhak and Ekinozu.
        /// </summary>
        internal static Belediye Caglayan()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Çağlayan Belediyesi",
                IlPlaka = "46",
                Yili = "2024",
                Ayi = "03",
                Nosu = "03302403",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi(new string[] { "Mbs" })
            };
            // Gives "BLD-03302403-46-202403".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
    }
}
