/*
 * Defines the two plate-10 entries, which Belediyeler adds when its filter is 0 or 10; both take
 * their module lists from Projeler.ModullerinHepsi.
 */
using System;

namespace BelmeRo.Lib.CLisans
{
    internal static partial class Ls10Balikesir
    {
        internal static Belediye Gomec()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Gömeç Belediyesi",
                IlPlaka = "10",
                Yili = "2013",
                Ayi = "08",
                Nosu = "06411708",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-06411708-10-201308".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }

        /// <summary>
        /// Differs from Gomec only in the one-element string array passed to ModullerinHepsi, so
        /// its module set is whatever that method yields for that argument.
        /// </summary>
        internal static Belediye SavasTepe()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Savaştepe Belediyesi",
                IlPlaka = "10",
                Yili = "2013",
                Ayi = "01",
                Nosu = "04391701",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi(new string[] { "Kad" })
            };
            // Gives "BLD-04391701-10-201301".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
    }
}
