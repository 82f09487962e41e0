/*
 * Defines seven plate-44 entries. Belediyeler adds them in the order Battalgazi, Akcadag, Puturge,
 * Arguvan, Darende, Maski, Doganyol when its filter is 0 or 44. Every one takes its modules from
 * ModullerinHepsi. Maski and Doganyol pass the same one-element string array, so those two get the
 * same module set as each other, which can differ from the other five.
 */
using System;

namespace BelmeRo.Lib.CLisans
{
    internal static partial class Ls44Jalberex
    {
        internal static Belediye Battalgazi()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Battalgazi Belediyesi",
                IlPlaka = "44",
                Yili = "2010",
                Ayi = "09",
                Nosu = "06250909",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-06250909-44-201009".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }

        internal static Belediye Akcadag()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Akçadağ Belediyesi",
                IlPlaka = "44",
                Yili = "2015",
                Ayi = "09",
                Nosu = "13420909",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-13420909-44-201509".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }

        internal static Belediye Puturge()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Pütürge Belediyesi",
                IlPlaka = "44",
                Yili = "2019",
                Ayi = "08",
                Nosu = "11610819",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-11610819-44-201908".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
        internal static Belediye Arguvan()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Arguvan Belediyesi",
                IlPlaka = "44",
                Yili = "2019",
                Ayi = "01",
                Nosu = "10431901",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-10431901-44-201901".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
        internal static Belediye Darende()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Darende Belediyesi",
                IlPlaka = "44",
                Yili = "2021",
                Ayi = "08",
                Nosu = "01502108",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // Gives "BLD-01502108-44-202108".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
        /// <summary>
        /// Passes the same one-element array to ModullerinHepsi as Doganyol, so a change to how
        /// that argument is handled affects both entries.
        /// </summary>
        internal static Belediye Maski()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Maski Belediyesi",
                IlPlaka = "44",
                Yili = "2023",
                Ayi = "01",
                Nosu = "02462301",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi(new string[] {"Hzf" })
            };
            // Gives "BLD-02462301-44-202301".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
        internal static Belediye Doganyol()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Doğanyol Belediyesi",
                IlPlaka = "44",
                Yili = "2023",
                Ayi = "02",
                Nosu = "02442302",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi(new string[] { "Hzf" })
            };
            // Gives "BLD-02442302-44-202302"; it differs from Maski's code in Nosu and month.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
    }
}
