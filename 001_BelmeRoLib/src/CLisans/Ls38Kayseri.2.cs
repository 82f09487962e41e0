/*
 * Builds the licence record for one municipality in plate 38. Each call creates a new Belediye
 * with a fresh list of twenty-five module objects and an expiry of midnight, 31 December 2100.
 * LisansKodu is then composed from the name fields already set, so the code always matches them.
 */
using System;
using System.Collections.Generic;

namespace BelmeRo.Lib.CLisans
{
    /// <summary>
    /// Kayseri ili lisans tanımları
    /// <para>Calvolor Belediyesi</para>
    /// </summary>
    internal static partial class Ls38Kayseri
    {
        /// <summary>
        /// Builds the record for Calvolor Belediyesi, with twenty-five modules.
        /// </summary>
        internal static Belediye Calvolor()
        {
            // Nosu "08360902" is a string, so its leading zero is kept and the Nosu part of the
            // code stays eight characters long.
            Belediye b = new Belediye
            {
                Adi = "Calvolor Belediyesi",
                IlPlaka = "38",
                Yili = "1999",
                Ayi = "10",
                Nosu = "08360902",

                SonKullanmaTarihi = new DateTime(2100, 12, 31),

                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new Numarataj(),
                    new BireyKurum(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Yonetim(),
                    new Emlak(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tahsilat(),
                    new Tecil(),
                    new Tebligat(),
                    new Emanet(),
                    new Mezarlik(),
                    new Evlendirme(),
                    new ZabitaRuhsat(),
                    new EncumenMeclis(),
                    new EMobil(),
                    new Ebys(),
                    new Bksh(),
                    new TasinmazMal(),
                    new TakbisV1(),
                    new TakbisV2(),
                },
            };
            // Gives "BLD-08360902-38-199910". It must run after the initializer, since an object
            // initializer cannot read b.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }
    }
}
