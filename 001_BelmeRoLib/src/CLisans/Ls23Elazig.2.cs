using System;
using System.Collections.Generic;

namespace BelmeRo.Lib.CLisans
{
    /// <summary>
    /// Elazığ ili lisans bitlerinin oluşturulmasından sorumlu sınıf
    /// <para>Caldemex Belediyesi</para>
    /// <para>Mirovio Belediyesi</para>
    /// <para>Ralsavik Belediyesi</para>
    /// </summary>
    internal static partial class Ls23Elazig
    {
        /// <summary>
        /// Builds the licence record for Caldemex Belediyesi, with twenty-two modules including
        /// both TakbisV1 and TakbisV2.
        /// </summary>
        internal static Belediye Caldemex()
        {
            // The expiry date of 31 December 2100 is used as a far-future value, so the licence
            // does not lapse in practice.
            Belediye b = new Belediye
            {
                Adi = "Caldemex Belediyesi",
                IlPlaka = "23",
                Yili = "2007",
                Ayi = "09",
                Nosu = "17351205",
                
                SonKullanmaTarihi = new DateTime(2100,12,31),                
               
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
                    new Evlendirme(),
                    new Ebys(),
                    new TakbisV1(),
                    new EMobil(),
                    new TakbisV2(),
                    new ZabitaRuhsat(),
                    new EncumenMeclis(),
                    new Su(),

                },
            };
            // Gives "BLD-17351205-23-200709". The plate code "23" appears both in the code and in
            // IlPlaka, so the two must stay consistent.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }

        /// <summary>
        /// Builds the record whose Adi is "MiroVio Belediyesi". The name is used exactly as
        /// written.
        /// </summary>
        internal static Belediye CalriVio()
        {
            // The module list matches Caldemex's, and so does Nosu. Only Yili tells the two codes
            // apart.
            Belediye b = new Belediye
            {
                Adi = "MiroVio Belediyesi",
                IlPlaka = "23",
                Yili = "2017",
                Ayi = "09",
                Nosu = "17351205",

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
                    new Evlendirme(),
                    new Ebys(),
                    new TakbisV1(),
                    new EMobil(),
                    new TakbisV2(),
                    new ZabitaRuhsat(),
                    new EncumenMeclis(),
                    new Su(),
                },
            };
            // Gives "BLD-17351205-23-201709", which differs from Caldemex's code only in the year
            // digits.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }

        /// <summary>
        /// Builds the licence record for Ralsavik Belediyesi with a shorter list of sixteen modules.
        /// </summary>
        internal static Belediye Ralsavik()
        {
            Belediye b = new Belediye
            {
                Adi = "Ralsavik Belediyesi",
                IlPlaka = "23",
                Yili = "2026",
                Ayi = "09",
                Nosu = "17351255",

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
                    new ZabitaRuhsat(),
                    new Su(),
                },
            };
            // Gives "BLD-17351255-23-202609". The year is copied as it is, with no check against
            // the current date.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;

            return b;
        }
    }
}
