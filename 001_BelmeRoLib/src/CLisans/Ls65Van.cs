/*
 * Defines Gurpinar, the only plate-65 entry, whose modules come from ModullerinHepsi with no
 * argument.
 */
using System;

namespace BelmeRo.Lib.CLisans
{
    internal static partial class Ls65Van
    {
        internal static Belediye Gurpinar()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Gürpınar Belediyesi",
                IlPlaka = "65",
                Yili = "2016",
                Ayi = "10",
                Nosu = "13651610",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-13651610-65-201610".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
    }
}
