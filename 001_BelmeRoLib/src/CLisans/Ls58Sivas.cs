/*
 * Defines Hafik, the only plate-58 entry, whose modules come from ModullerinHepsi with no
 * argument.
 */
using System;

namespace BelmeRo.Lib.CLisans
{
    internal static partial class Ls58Sivas
    {
        internal static Belediye Hafik()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Hafik Belediyesi",
                IlPlaka = "58",
                Yili = "2011",
                Ayi = "01",
                Nosu = "09581001",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-09581001-58-201101".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
    }
}
