/*
 * Holds a fixed catalogue of UI theme entries, each pairing an external name (OrjinalAd) with a
 * local name (TemaAd), a caption and a group number, and lets callers find an entry by its
 * external name. The static constructor fills the shared Tema list once, before DorlezaTemalari is
 * first used. TemaSecOrjinalAd searches that same list, so anything later added to, removed from
 * or swapped into Tema changes what the lookup can find.
 */
using System.Collections.Generic;
using System.Linq;

namespace Kent.Common
{
    /// <summary>
    /// Plain data holder for one theme entry. It does no validation, so any field stays null or
    /// zero unless whoever creates the entry fills it.
    /// </summary>
    public class DorlezaTema
    {
        /// <summary>
        /// Numeric identifier. The built-in list assigns 1 through 47 in insertion order, with no
        /// gaps.
        /// </summary>
        private int _temaId;
        /// <summary>
        /// Group number. The built-in entries use only 0, 1 and 2.
        /// </summary>
        private short _grupId;
        private string _temaAd;
        private string _temaCaptions;
        /// <summary>
        /// External name. TemaSecOrjinalAd matches against this field, not against TemaAd or
        /// TemaCaptions.
        /// </summary>
        private string _orjinalAd;

        public int TemaId { get => _temaId; set => _temaId = value; }
        public short GrupId { get => _grupId; set => _grupId = value; }
        public string TemaAd { get => _temaAd; set => _temaAd = value; }
        public string TemaCaptions { get => _temaCaptions; set => _temaCaptions = value; }
        public string OrjinalAd { get => _orjinalAd; set => _orjinalAd = value; }
    }

    /// <summary>
    /// Static registry of theme entries. Every caller in the application domain shares the one list
    /// held in Tema.
    /// </summary>
    public static class DorlezaTemalari
    {
        /// <summary>
        /// Runs once, before the first access to Tema or TemaSecOrjinalAd. A lookup therefore
        /// always sees the populated list unless a caller has reassigned Tema.
        /// </summary>
        static DorlezaTemalari()
        {
            // A fresh list is created and filled by appending in TemaId order. That is also the
            // order callers get when they enumerate Tema.
            Tema = new List<DorlezaTema>();
            // Group 0 entries sit at ids 1–8 and again at 43–47, while groups 1 and 2 are
            // interleaved between 9 and 42. Any grouping has to be done by GrupId, not by position
            // in the list.
            Tema.Add(new DorlezaTema { TemaId = 1, GrupId = 0, OrjinalAd = "DevExpress Style", TemaAd = "Dorleza", TemaCaptions = "Dorleza" });
            // Here TemaCaptions is a shorter display text than TemaAd. For most later entries the
            // two strings are identical.
            Tema.Add(new DorlezaTema { TemaId = 2, GrupId = 0, OrjinalAd = "DevExpress Dark Style", TemaAd = "Dorleza Siyah Sitil", TemaCaptions = "Siyah Sitil" });
            Tema.Add(new DorlezaTema { TemaId = 3, GrupId = 0, OrjinalAd = "Visual Studio 2010", TemaAd = "Dorleza2010", TemaCaptions = "Dorleza 2010" });
            Tema.Add(new DorlezaTema { TemaId = 4, GrupId = 0, OrjinalAd = "Seven Classic", TemaAd = "Dorleza Win7 Klasik", TemaCaptions = "Win7 Klasik" });
            Tema.Add(new DorlezaTema { TemaId = 5, GrupId = 0, OrjinalAd = "Office 2010 Blue", TemaAd = "Dorleza Office 2010 Mavi", TemaCaptions = "Office 2010 Mavi" });
            Tema.Add(new DorlezaTema { TemaId = 6, GrupId = 0, OrjinalAd = "Office 2010 Black", TemaAd = "Dorleza Office 2010 Siyah", TemaCaptions = "Office 2010 Siyah" });
            Tema.Add(new DorlezaTema { TemaId = 7, GrupId = 0, OrjinalAd = "Office 2010 Silver", TemaAd = "Dorleza Office 2010 Gumus", TemaCaptions = "Office 2010 Gümüş" });
            Tema.Add(new DorlezaTema { TemaId = 8, GrupId = 0, OrjinalAd = "Office 2013", TemaAd = "Dorleza Office 2013", TemaCaptions = "Office 2013" });
            Tema.Add(new DorlezaTema { TemaId = 9, GrupId = 1, OrjinalAd = "Coffee", TemaAd = "Dorleza Coffee", TemaCaptions = "Dorleza Coffee" });
            Tema.Add(new DorlezaTema { TemaId = 10, GrupId = 1, OrjinalAd = "Liquid Sky", TemaAd = "Dorleza Liquid Sky", TemaCaptions = "Dorleza Liquid Sky" });
            Tema.Add(new DorlezaTema { TemaId = 11, GrupId = 1, OrjinalAd = "London Liquid Sky", TemaAd = "Dorleza Selvalio Liquid Sky", TemaCaptions = "Dorleza Selvalio Liquid Sky" });
            Tema.Add(new DorlezaTema { TemaId = 12, GrupId = 1, OrjinalAd = "Glass Oceans", TemaAd = "Dorleza Glass Oceans", TemaCaptions = "Dorleza Glass Oceans" });
            Tema.Add(new DorlezaTema { TemaId = 13, GrupId = 1, OrjinalAd = "Stardust", TemaAd = "Dorleza Stardust", TemaCaptions = "Dorleza Stardust" });
            Tema.Add(new DorlezaTema { TemaId = 14, GrupId = 2, OrjinalAd = "Xmas 2008 Blue", TemaAd = "Dorleza Xmas 2008 Blue", TemaCaptions = "Dorleza Xmas 2008 Blue" });
            Tema.Add(new DorlezaTema { TemaId = 15, GrupId = 2, OrjinalAd = "Valentine", TemaAd = "Dorleza Valentine", TemaCaptions = "Dorleza Valentine" });
            Tema.Add(new DorlezaTema { TemaId = 16, GrupId = 2, OrjinalAd = "McSkin", TemaAd = "Dorleza McSkin", TemaCaptions = "Dorleza McSkin" });
            // The external and local names carry different years here. Lookups use OrjinalAd, so
            // searching for the text of TemaAd finds nothing.
            Tema.Add(new DorlezaTema { TemaId = 17, GrupId = 2, OrjinalAd = "Summer 2008", TemaAd = "Dorleza Summer 2014", TemaCaptions = "Dorleza Summer 2014" });
            Tema.Add(new DorlezaTema { TemaId = 18, GrupId = 2, OrjinalAd = "Pumpkin", TemaAd = "Dorleza Pumpkin", TemaCaptions = "Dorleza Pumpkin" });
            Tema.Add(new DorlezaTema { TemaId = 19, GrupId = 1, OrjinalAd = "Dark Side", TemaAd = "Dorleza Dark Side", TemaCaptions = "Dorleza Dark Side" });
            Tema.Add(new DorlezaTema { TemaId = 20, GrupId = 2, OrjinalAd = "Springtime", TemaAd = "Dorleza Springtime", TemaCaptions = "Dorleza Springtime" });
            Tema.Add(new DorlezaTema { TemaId = 21, GrupId = 1, OrjinalAd = "Foggy", TemaAd = "Dorleza Foggy", TemaCaptions = "Dorleza Foggy" });
            Tema.Add(new DorlezaTema { TemaId = 22, GrupId = 1, OrjinalAd = "High Contrast", TemaAd = "Dorleza High Contrast", TemaCaptions = "Dorleza High Contrast" });
            Tema.Add(new DorlezaTema { TemaId = 23, GrupId = 1, OrjinalAd = "Seven", TemaAd = "Dorleza Seven", TemaCaptions = "Dorleza Seven" });
            Tema.Add(new DorlezaTema { TemaId = 24, GrupId = 1, OrjinalAd = "Sharp", TemaAd = "Dorleza Sharp", TemaCaptions = "Dorleza Sharp" });
            Tema.Add(new DorlezaTema { TemaId = 25, GrupId = 1, OrjinalAd = "Sharp Plus", TemaAd = "Dorleza Sharp Plus", TemaCaptions = "Dorleza Sharp Plus" });
            Tema.Add(new DorlezaTema { TemaId = 26, GrupId = 1, OrjinalAd = "The Asphalt World", TemaAd = "Dorleza The Asphalt World", TemaCaptions = "Dorleza The Asphalt World" });
            Tema.Add(new DorlezaTema { TemaId = 27, GrupId = 2, OrjinalAd = "Whiteprint", TemaAd = "Dorleza Whiteprint", TemaCaptions = "Dorleza Whiteprint" });
            Tema.Add(new DorlezaTema { TemaId = 28, GrupId = 1, OrjinalAd = "Caramel", TemaAd = "Dorleza Caramel", TemaCaptions = "Dorleza Caramel" });
            Tema.Add(new DorlezaTema { TemaId = 29, GrupId = 1, OrjinalAd = "Money Twins", TemaAd = "Dorleza Money Twins", TemaCaptions = "Dorleza Money Twins" });
            Tema.Add(new DorlezaTema { TemaId = 30, GrupId = 1, OrjinalAd = "Lilian", TemaAd = "Dorleza Lilian", TemaCaptions = "Dorleza Lilian" });
            Tema.Add(new DorlezaTema { TemaId = 31, GrupId = 1, OrjinalAd = "iMaginary", TemaAd = "Dorleza iMaginary", TemaCaptions = "Dorleza iMaginary" });
            Tema.Add(new DorlezaTema { TemaId = 32, GrupId = 1, OrjinalAd = "Black", TemaAd = "Dorleza Black", TemaCaptions = "Dorleza Black" });
            Tema.Add(new DorlezaTema { TemaId = 33, GrupId = 1, OrjinalAd = "Office 2007 Blue", TemaAd = "Dorleza Office 2007 Blue", TemaCaptions = "Dorleza Office 2007 Blue" });
            Tema.Add(new DorlezaTema { TemaId = 34, GrupId = 1, OrjinalAd = "Office 2007 Black", TemaAd = "Dorleza Office 2007 Black", TemaCaptions = "Dorleza Office 2007 Black" });
            Tema.Add(new DorlezaTema { TemaId = 35, GrupId = 1, OrjinalAd = "Office 2007 Silver", TemaAd = "Dorleza Office 2007 Silver", TemaCaptions = "Dorleza Office 2007 Silver" });
            Tema.Add(new DorlezaTema { TemaId = 36, GrupId = 1, OrjinalAd = "Office 2007 Green", TemaAd = "Dorleza Office 2007 Green", TemaCaptions = "Dorleza Office 2007 Green" });
            Tema.Add(new DorlezaTema { TemaId = 37, GrupId = 1, OrjinalAd = "Office 2007 Pink", TemaAd = "Dorleza Office 2007 Pink", TemaCaptions = "Dorleza Office 2007 Pink" });
            Tema.Add(new DorlezaTema { TemaId = 38, GrupId = 1, OrjinalAd = "Blue", TemaAd = "Dorleza Blue", TemaCaptions = "Dorleza Blue" });
            Tema.Add(new DorlezaTema { TemaId = 39, GrupId = 1, OrjinalAd = "Darkroom", TemaAd = "Dorleza Darkroom", TemaCaptions = "Dorleza Darkroom" });
            Tema.Add(new DorlezaTema { TemaId = 40, GrupId = 2, OrjinalAd = "Blueprint", TemaAd = "Dorleza Blueprint", TemaCaptions = "Dorleza Blueprint" });
            Tema.Add(new DorlezaTema { TemaId = 41, GrupId = 1, OrjinalAd = "Metropolis Dark", TemaAd = "Dorleza Metropolis Dark", TemaCaptions = "Dorleza Metropolis Dark" });
            Tema.Add(new DorlezaTema { TemaId = 42, GrupId = 1, OrjinalAd = "Metropolis", TemaAd = "Dorleza Metropolis", TemaCaptions = "Dorleza Metropolis" });
            Tema.Add(new DorlezaTema { TemaId = 43, GrupId = 0, OrjinalAd = "Office 2013 Dark Gray", TemaAd = "Dorleza Office 2013 Siyah Sitil", TemaCaptions = "Dorleza Office 2013 Siyah Sitil" });
            Tema.Add(new DorlezaTema { TemaId = 44, GrupId = 0, OrjinalAd = "Office 2013 Light Gray", TemaAd = "Dorleza Office 2013 Acik Gri", TemaCaptions = "Dorleza Office 2013 Acik Gri" });
            Tema.Add(new DorlezaTema { TemaId = 45, GrupId = 0, OrjinalAd = "Visual Studio 2013 Blue", TemaAd = "Dorleza 2013 Mavi", TemaCaptions = "Dorleza 2013 Mavi" });
            Tema.Add(new DorlezaTema { TemaId = 46, GrupId = 0, OrjinalAd = "Visual Studio 2013 Light", TemaAd = "Dorleza 2013 Acik", TemaCaptions = "Dorleza 2013 Acik" });
            Tema.Add(new DorlezaTema { TemaId = 47, GrupId = 0, OrjinalAd = "Visual Studio 2013 Dark", TemaAd = "Dorleza 2013 Karanlik", TemaCaptions = "Dorleza 2013 Karanlik" });
        }

        /// <summary>
        /// The setter is public, so a caller may replace the list. If it is set to null,
        /// TemaSecOrjinalAd throws ArgumentNullException from FirstOrDefault.
        /// </summary>
        public static List<DorlezaTema> Tema { get; set; }

        /// <summary>
        /// Returns the first entry whose OrjinalAd equals the argument, or null when none does. The
        /// comparison is ordinal and case-sensitive string equality, so "office 2013" does not
        /// match "Office 2013". A null argument only matches an entry whose OrjinalAd is null, and
        /// no built-in entry has one.
        /// </summary>
        public static DorlezaTema TemaSecOrjinalAd(string orjinalAd)
        {
            // This is a linear scan, so with the 47 built-in entries the worst case is 47
            // comparisons. If duplicate names are ever added, the earliest one in the list wins.
            return Tema.FirstOrDefault(p => p.OrjinalAd == orjinalAd);
        }
    }
}
