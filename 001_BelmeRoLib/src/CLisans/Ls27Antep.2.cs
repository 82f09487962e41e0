/*
 * Builds one municipality's licence record as a new Belediye with a fresh module list on every
 * call, then derives the licence code from the fields already set on it.
 */
using System;
using System.Collections.Generic;

namespace BelmeRo.Lib.CLisans
{
    internal static partial class Ls27Antep
    {
        /// <summary>
        /// Builds the record for Lanrefen Belediyesi, which has only the seven base modules plus
        /// EMobil and Yonetim.
        /// </summary>
        internal static Belediye Lanrefen()
        {
            Belediye b = new Belediye
            {
                Adi = "Lanrefen Belediyesi",
                IlPlaka = "27",
                Yili = "2011",
                Ayi = "04",
                Nosu = "10410411",

                SonKullanmaTarihi = new DateTime(2100, 12, 31),

                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new Numarataj(),
                    new BireyKurum(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new EMobil(),
                    new Yonetim(),
                },
            };
            // This assignment runs after the initializer because it reads b. With these values it
            // gives "BLD-10410411-27-201104", with year and month joined without a separator.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }
    }
}
