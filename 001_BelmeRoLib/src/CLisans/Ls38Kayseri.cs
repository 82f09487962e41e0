/*
 * Defines Develi, the only plate-38 entry, whose modules come from ModullerinHepsi with no
 * argument.
 */
using System;

namespace BelmeRo.Lib.CLisans
{
    internal static partial class Ls38Kayseri
    {
        internal static Belediye Develi()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Develi Belediyesi",
                IlPlaka = "38",
                Yili = "2012",
                Ayi = "06",
                Nosu = "11461206",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-11461206-38-201206".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
    }
}
