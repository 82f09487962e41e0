/*
 * Defines the single plate-04 entry, Patnos, which Belediyeler adds when its filter is 0 or 4; its
 * eight modules are listed explicitly rather than taken from ModullerinHepsi.
 */
using System;
using System.Collections.Generic;

namespace BelmeRo.Lib.CLisans
{
    internal static class Ls04Agri
    {
        internal static Belediye Patnos()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Patnos Belediyesi",
                IlPlaka = "04",
                Yili = "2014",
                Ayi = "05",
                Nosu = "13242105",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new Numarataj(),
                    new BireyKurum(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Yonetim(),
                    new EMobil(),
                    new HizmetMasasi()
                }
            };
            // Gives "BLD-13242105-04-201405", whose characters 13 and 14 read "04".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
    }
}
