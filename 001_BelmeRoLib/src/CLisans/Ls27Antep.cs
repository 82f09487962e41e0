/*
 * Defines Nizip, the only plate-27 entry, whose modules come from ModullerinHepsi with no
 * argument.
 */
using System;

namespace BelmeRo.Lib.CLisans
{
    internal static partial class Ls27Antep
    {
        internal static Belediye Nizip()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Nizip Belediyesi",
                IlPlaka = "27",
                Yili = "2010",
                Ayi = "09",
                Nosu = "12265409",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-12265409-27-201009".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
    }
}
