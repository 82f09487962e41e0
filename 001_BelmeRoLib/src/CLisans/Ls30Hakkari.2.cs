/*
 * Builds the licence records for three municipalities in plate 30, one method each, and returns a
 * new Belediye from every call. Each method fills the same fields in the same way: name, plate,
 * year, month, Nosu, an expiry of 31 December 2100 and a list of newly created module objects. It
 * then derives LisansKodu from those fields. Nothing is cached or shared between calls, so a
 * caller can change a returned record or its list without affecting later calls. Renmetec and
 * Jalrevio carry the same module list written out twice, so a change meant for both must be made
 * in both places.
 */
using System;
using System.Collections.Generic;

namespace BelmeRo.Lib.CLisans
{
    /// <summary>
    /// Hakkari ili Lisans bitlerinin oluşturulmasından sorumludur. 
    /// <para>Sylara Belediyesi</para>
    /// <para>Renmetec Belediyesi</para>
    /// <para>Jalrevio Belediyesi</para>
    /// </summary>
    internal static partial class Ls30Hakkari
    {

        /// <summary>
        /// Builds the record named "Sylara Belediyesi". It has the largest module list in this
        /// file, twenty-seven entries.
        /// </summary>
        internal static Belediye Prilavia()
        {
            // The list begins with the same five entries as the other two records here, and a List
            // keeps them in the order written.
            Belediye b = new Belediye
            {
                Adi = "Sylara Belediyesi",
                IlPlaka = "30",
                Yili = "2001",
                Ayi = "06",
                Nosu = "12442411",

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
                    new TasinmazMal(),
                    new Evlendirme(),
                    new Emlak(),
                    new Su(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tahsilat(),
                    new Tecil(),
                    new Tebligat(),
                    new TakbisV1(),
                    new TakbisV2(),
                    new ImarRuhsat(),
                    new Ebys(),
                    new ZabitaRuhsat(),
                    new SosyalYardim(),
                    new EncumenMeclis(),
                    new MakinaIkmal(),
                    new Bksh(),
                },
            };
            // Gives "BLD-12442411-30-200106". Ayi is a string, so the leading zero of "06" carries
            // into the code.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }

        /// <summary>
        /// Builds the record for Renmetec Belediyesi with twenty-one modules, including Emanet.
        /// </summary>
        internal static Belediye Renmetec()
        {
            // Renmetec's Nosu "15580603" differs from Jalrevio's "15580103" in one digit, and
            // their year and month also differ, so the two codes do not collide.
            Belediye b = new Belediye
            {
                Adi = "Renmetec Belediyesi",
                IlPlaka = "30",
                Yili = "2007",
                Ayi = "03",
                Nosu = "15580603",

                SonKullanmaTarihi = new DateTime(2100, 12,31),

                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new Numarataj(),
                    new BireyKurum(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Yonetim(),
                    new Evlendirme(),
                    new Su(),
                    new Emlak(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tahsilat(),
                    new Tecil(),
                    new Tebligat(),
                    new Emanet(),
                    new EMobil(),
                    new Bksh(),
                    new Ebys(),
                    new ZabitaRuhsat(),
                },
            };
            // Gives "BLD-15580603-30-200703". This line must follow the initializer, because a C#
            // object initializer cannot read the variable it is being assigned to.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }

        /// <summary>
        /// Builds the record for Jalrevio Belediyesi. Its module list is the same as Renmetec's, but
        /// Nosu and the year-month differ.
        /// </summary>
        internal static Belediye Jalrevio()
        {
            // SonKullanmaTarihi is built with the date-only DateTime constructor, so it holds
            // midnight at the start of 31 December 2100.
            Belediye b = new Belediye
            {
                Adi = "Jalrevio Belediyesi",
                IlPlaka = "30",
                Yili = "2025",
                Ayi = "01",
                Nosu = "15580103",

                SonKullanmaTarihi = new DateTime(2100, 12, 31),

                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new Numarataj(),
                    new BireyKurum(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Yonetim(),
                    new Evlendirme(),
                    new Su(),
                    new Emlak(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tahsilat(),
                    new Tecil(),
                    new Tebligat(),
                    new Emanet(),
                    new EMobil(),
                    new Bksh(),
                    new Ebys(),
                    new ZabitaRuhsat(),
                },
            };
            // Gives "BLD-15580103-30-202501". In this file the last part is six characters, since
            // every Yili has four digits and every Ayi has two.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }
    }
}
