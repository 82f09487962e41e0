/*
 * Defines Ceylanpinar, the only plate-63 entry, whose modules come from ModullerinHepsi with no
 * argument.
 */
using System;

namespace BelmeRo.Lib.CLisans
{
    internal static partial class Ls63Urfa
    {
        internal static Belediye Ceylanpinar()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Ceylanpinar Belediyesi",
                IlPlaka = "63",
                Yili = "2017",
                Ayi = "11",
                Nosu = "15481711",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-15481711-63-201711".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
    }
}
