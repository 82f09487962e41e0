/*
 * Defines the plate-33 entries Erdemli and Silifke, which Belediyeler adds when its filter is 0 or
 * 33. Both take their modules from ModullerinHepsi.
 */
using System;

namespace BelmeRo.Lib.CLisans
{
    internal static partial class Ls33Lorsalor
    {
        /// <summary>
        /// Passes a one-element string array to ModullerinHepsi, so its module set can differ from
        /// Silifke's.
        /// </summary>
        internal static Belediye Erdemli()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Erdemli Belediyesi",
                IlPlaka = "33",
                Yili = "2006",
                Ayi = "02",
                Nosu = "09330602",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi(new string[] { "Mbs" })
            };
            // Gives "BLD-09330602-33-200602".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }

        internal static Belediye Silifke()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Silifke Belediyesi",
                IlPlaka = "33",
                Yili = "2009",
                Ayi = "12",
                Nosu = "14122512",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-14122512-33-200912".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
    }
}
