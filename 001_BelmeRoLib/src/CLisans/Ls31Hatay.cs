/*
 * Defines five plate-31 entries. Belediyeler adds them in the order Dortyol, Payas, Reyhanli,
 * Hassa, Antakya when its filter is 0 or 31. Every one takes its modules from ModullerinHepsi with
 * no argument, so they differ only in identity fields and licence code.
 */
using System;

namespace BelmeRo.Lib.CLisans
{
    internal static partial class Ls31Hatay
    {
        internal static Belediye Dortyol()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Dörtyol Belediyesi",
                IlPlaka = "31",
                Yili = "2011",
                Ayi = "03",
                Nosu = "13480903",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-13480903-31-201103".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }

        internal static Belediye Payas()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Payas Belediyesi",
                IlPlaka = "31",
                Yili = "2015",
                Ayi = "08",
                Nosu = "05325208",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-05325208-31-201508".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
        internal static Belediye Reyhanli()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Reyhanlı Belediyesi",
                IlPlaka = "31",
                Yili = "2021",
                Ayi = "12",
                Nosu = "02233112",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-02233112-31-202112".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
        internal static Belediye Hassa()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Hassa Belediyesi",
                IlPlaka = "31",
                Yili = "2019",
                Ayi = "07",
                Nosu = "10091907",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-10091907-31-201907".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
        internal static Belediye Antakya()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Antakya Belediyesi",
                IlPlaka = "31",
                Yili = "2022",
                Ayi = "08",
                Nosu = "02513108",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-02513108-31-202208".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
    }
}
