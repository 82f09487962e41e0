using System;

namespace BelmeRo.Lib.CLisans
{
    /// <summary>
    /// Holds the single plate 79 entry. The Belediyeler filter value is 79.
    /// </summary>
    internal static class Ls79Evlavia
    {
        internal static Belediye Evlavia()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Evlavia Belediyesi",
                IlPlaka = "79",
                Yili = "2012",
                Ayi = "05",
                Nosu = "13650512",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // This gives "BLD-13650512-79-201205".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
    }
}
