/*
 * Defines Aslanapa, the only plate-43 entry, with nineteen modules listed explicitly. It is the
 * same list as Ulubey in plate 64, except that it has ZabitaRuhsat where Ulubey has Bksh.
 */
using System;
using System.Collections.Generic;

namespace BelmeRo.Lib.CLisans
{
    /// <summary>
    /// Declared as a non-static class, unlike most plate classes, but its only member is static, so
    /// callers use it without an instance.
    /// </summary>
    internal class Ls43Kütahya
    {
        internal static Belediye Aslanapa()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Aslanapa Belediyesi",
                IlPlaka = "43",
                Yili = "2015",
                Ayi = "10",
                Nosu = "14340510",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new BireyKurum(),
                    new Numarataj(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Emlak(),
                    new Su(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tahsilat(),
                    new Tecil(),
                    new Tebligat(),
                    new ZabitaRuhsat(),
                    new Yonetim(),
                    new EncumenMeclis(),
                    new EMobil(),
                    new Evlendirme()
                }
            };
            // Gives "BLD-14340510-43-201510".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
    }
}
