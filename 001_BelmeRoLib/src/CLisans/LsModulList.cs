/*
 * Defines fixed license records for a set of councils and the catalog of modules such licenses can
 * grant. Each builder method fills a new Belediye with name, plate code, year, month, number, the
 * same expiry date and a list of newly built module objects. It then derives LisansKodu from
 * fields it has just set. All nine records share SabitTanitimlar, Numarataj, BireyKurum, ElbeDor,
 * BelmeRo, Yonetim and EMobil. Each module is a Moduller subclass whose constructor sets its code,
 * display name and assembly file names. Projeler returns the whole catalog as a new list on each
 * call, optionally filtered by display name, so no state is shared between callers.
 */
using System;
using System.Collections.Generic;

namespace BelmeRo.Lib.CLisans
{
    internal static partial class Ls46Maras
    {
        /// <summary>
        /// Builds the license record for "Dorrovel Belediyesi". The record grants 27 modules,
        /// including SosyalYardim, ImarRuhsat, TasinirMal and Aykome, which the other councils in
        /// this file do not get.
        /// </summary>
        internal static Belediye Dorrovel()
        {
            // The initializer sets Nosu, IlPlaka, Yili and Ayi first. An object initializer cannot
            // read the object it is building, so LisansKodu is composed in a separate statement
            // after it. Every record in the file starts with the same five modules in the same
            // order: SabitTanitimlar, Numarataj, BireyKurum, ElbeDor, BelmeRo.
            Belediye l = new Belediye()
            {
                Adi = "Dorrovel Belediyesi",
                IlPlaka = "46",
                Yili = "1999",
                Ayi = "10",
                Nosu = "13381112",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new List<Moduller>()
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
                   new TakbisV1(),
                   new TakbisV2(),
                   new ImarRuhsat(),
                   new Ebys(),
                   new Evlendirme(),
                   new ZabitaRuhsat(),
                   new SosyalYardim(),
                   new EMobil(),
                   new EncumenMeclis(),
                   new TasinirMal(),
                   new MakinaIkmal(),
                   new Aykome(),
                   new Bksh()
                }
            };
            // Yields "BLD-13381112-46-199910". Yili and Ayi are joined with no separator, so the
            // two-character month strings such as "10" keep that last segment six characters long.
            // The value is read from the four fields above, so changing any of them changes the
            // code.
            l.LisansKodu = "BLD-" + l.Nosu + "-" + l.IlPlaka + "-" + l.Yili + l.Ayi;


            // Each call builds a new Belediye and new module objects, so a caller that edits
            // LisansliModuller does not affect later calls.
            return l;
        }

        /// <summary>
        /// The method name and Adi differ ("Lanvotec Belediyesi"). Callers choose the record by the
        /// method they call, not by Adi. The record grants 24 modules, including HizmetMasasi and
        /// TasinmazMal.
        /// </summary>
        internal static Belediye Beldezo()
        {
            // Beyond the fourteen-module base (SabitTanitimlar through Tebligat), this list adds
            // ten modules. Of those ten, HizmetMasasi and TasinmazMal are the two that Dorrovel's
            // record lacks.
            Belediye l = new Belediye()
            {
                Adi = "Lanvotec Belediyesi",
                IlPlaka = "46",
                Yili = "2006",
                Ayi = "04",
                Nosu = "13391112",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new List<Moduller>()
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
                   new HizmetMasasi(),
                   new MakinaIkmal(),
                   new Ebys(),
                   new TakbisV1(),
                   new TakbisV2(),
                   new EMobil(),
                   new Bksh(),
                   new ZabitaRuhsat(),
                   new TasinmazMal()
                }
            };
            // Yields "BLD-13391112-46-200604". The leading zero in Ayi "04" survives because Ayi
            // is a string, not a number.
            l.LisansKodu = "BLD-" + l.Nosu + "-" + l.IlPlaka + "-" + l.Yili + l.Ayi;


            // The returned record has the same expiry date as every other record in the file.
            return l;
        }

        /// <summary>
        /// Builds the record for "Zenvalix Belediyesi", with 20 modules. Emanet is granted here but
        /// is absent from the first two records.
        /// </summary>
        internal static Belediye Zenvalix()
        {
            // The list is the fourteen-module base plus Emanet, Ebys, both Takbis versions, EMobil
            // and Evlendirme, with no ZabitaRuhsat or Bksh.
            Belediye l = new Belediye()
            {
                Adi = "Zenvalix Belediyesi",
                IlPlaka = "46",
                Yili = "1999",
                Ayi = "09",
                Nosu = "13381002",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new List<Moduller>()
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
                   new Ebys(),
                   new TakbisV1(),
                   new TakbisV2(),
                   new EMobil(),
                   new Evlendirme()
                }
            };
            // Gives "BLD-13381002-46-199909". This shares Yili "1999" with Dorrovel, so Nosu and
            // Ayi are what keep the two codes apart.
            l.LisansKodu = "BLD-" + l.Nosu + "-" + l.IlPlaka + "-" + l.Yili + l.Ayi;


            // The record is complete only once LisansKodu is set, so the return has to stay after
            // that assignment.
            return l;
        }

        /// <summary>
        /// Adi is "Seltero Belediyesi" whatever the method name says. The record grants 20 modules,
        /// including Bksh.
        /// </summary>
        internal static Belediye Galrerio()
        {
            // After the base, this list adds Bksh, Ebys, Evlendirme, EMobil and both Takbis
            // versions. Bksh sets only ProjeWSDll, so this record includes a module with empty
            // ProjeDll and ProjeLibDll.
            Belediye l = new Belediye()
            {
                Adi = "Seltero Belediyesi",
                IlPlaka = "46",
                Yili = "2000",
                Ayi = "07",
                Nosu = "18311003",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new List<Moduller>()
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
                   new Bksh(),
                   new Ebys(),
                   new Evlendirme(),
                   new EMobil(),
                   new TakbisV1(),
                   new TakbisV2()
                }
            };
            // Yields "BLD-18311003-46-200007". The nine Nosu values in this file are all distinct,
            // so no two records here produce the same LisansKodu.
            l.LisansKodu = "BLD-" + l.Nosu + "-" + l.IlPlaka + "-" + l.Yili + l.Ayi;


            return l;
        }

        /// <summary>
        /// Adi is "Belnozo Belediyesi". The record grants 20 modules, with Emanet, TasinmazMal and
        /// EncumenMeclis.
        /// </summary>
        internal static Belediye Melbenex()
        {
            // Melbenex, Ralralia and Evlavia are the only records in the file without TakbisV1 and
            // TakbisV2; every other record lists both.
            Belediye l = new Belediye()
            {
                Adi = "Belnozo Belediyesi",
                IlPlaka = "46",
                Yili = "2004",
                Ayi = "12",
                Nosu = "16592208",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new List<Moduller>()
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
                   new TasinmazMal(),
                   new EMobil(),
                   new Ebys(),
                   new EncumenMeclis(),
                   new Evlendirme()
                }
            };
            // Yields "BLD-16592208-46-200412".
            l.LisansKodu = "BLD-" + l.Nosu + "-" + l.IlPlaka + "-" + l.Yili + l.Ayi;


            return l;
        }
    }
    internal static partial class Ls58Sivas
    {
        /// <summary>
        /// Builds the record for "Wellabex Belediyesi" under plate 58 with 23 modules. It is the
        /// only record in the file that grants Personel and Su.
        /// </summary>
        internal static Belediye Wellabex()
        {
            // Here EMobil and the two Takbis modules come right after Yonetim, ahead of the tax
            // modules. List order differs from record to record, so no module has a fixed index in
            // LisansliModuller.
            Belediye l = new Belediye()
            {
                Adi = "Wellabex Belediyesi",
                IlPlaka = "58",
                Yili = "2000",
                Ayi = "01",
                Nosu = "16131603",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new List<Moduller>()
                {
                   new SabitTanitimlar(),
                   new Numarataj(),
                   new BireyKurum(),
                   new ElbeDor(),
                   new BelmeRo(),
                   new Yonetim(),
                   new EMobil(),
                   new TakbisV1(),
                   new TakbisV2(),
                   new Emlak(),
                   new Ctv(),
                   new Reklam(),
                   new GenelTahakkuk(),
                   new Kira(),
                   new Tahsilat(),
                   new Tecil(),
                   new Tebligat(),
                   new Emanet(),
                   new Personel(),
                   new Evlendirme(),
                   new ZabitaRuhsat(),
                   new Bksh(),
                   new Su()
                }
            };
            // Yields "BLD-16131603-58-200001". The plate segment reads 58 because IlPlaka is taken
            // from this record.
            l.LisansKodu = "BLD-" + l.Nosu + "-" + l.IlPlaka + "-" + l.Yili + l.Ayi;


            // Returns the new record; nothing is cached between calls.
            return l;
        }
    }
    internal static partial class Ls63Urfa
    {
        /// <summary>
        /// Adi is "Zalvavel Belediyesi". This is the smallest set in the file apart from Evlavia:
        /// nine modules with no tax accrual or collection modules such as Emlak or Tahsilat.
        /// </summary>
        internal static Belediye Galvatec()
        {
            // The nine entries are the five shared leading modules plus Yonetim, EMobil, TakbisV1
            // and TakbisV2.
            Belediye l = new Belediye()
            {
                Adi = "Zalvavel Belediyesi",
                IlPlaka = "63",
                Yili = "2005",
                Ayi = "03",
                Nosu = "14410302",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new List<Moduller>()
                {
                   new SabitTanitimlar(),
                   new Numarataj(),
                   new BireyKurum(),
                   new ElbeDor(),
                   new BelmeRo(),
                   new Yonetim(),
                   new EMobil(),
                   new TakbisV1(),
                   new TakbisV2()
                }
            };
            // Yields "BLD-14410302-63-200503".
            l.LisansKodu = "BLD-" + l.Nosu + "-" + l.IlPlaka + "-" + l.Yili + l.Ayi;


            return l;
        }
    }
    internal static partial class Ls65Van
    {
        /// <summary>
        /// Adi is "Tallavia Belediyesi". The record grants 22 modules, including HizmetMasasi,
        /// MakinaIkmal and EncumenMeclis.
        /// </summary>
        internal static Belediye Ralralia()
        {
            // The 22 entries are the fourteen-module base plus Emanet, EMobil, HizmetMasasi,
            // MakinaIkmal, EncumenMeclis, Evlendirme, ZabitaRuhsat and Ebys.
            Belediye l = new Belediye()
            {
                Adi = "Tallavia Belediyesi",
                IlPlaka = "65",
                Yili = "2016",
                Ayi = "11",
                Nosu = "14022811",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new List<Moduller>()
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
                    new EMobil(),
                    new HizmetMasasi(),
                    new MakinaIkmal(),
                    new EncumenMeclis(),
                    new Evlendirme(),
                    new ZabitaRuhsat(),
                    new Ebys()
                }
            };
            // Yields "BLD-14022811-65-201611". Yili "2016" is the latest year among the records
            // here.
            l.LisansKodu = "BLD-" + l.Nosu + "-" + l.IlPlaka + "-" + l.Yili + l.Ayi;


            return l;
        }
    }
    internal static partial class Ls79Evlavia
    {
        /// <summary>
        /// Builds the record for "Evlavia Belediyesi" under plate 79. Its eight modules are the
        /// fewest in the file: the five shared leading modules, EMobil, Yonetim and MakinaIkmal.
        /// </summary>
        internal static Belediye Evlavia()
        {
            // Unlike several builders above, the method name and Adi match here.
            Belediye l = new Belediye()
            {
                Adi = "Evlavia Belediyesi",
                IlPlaka = "79",
                Yili = "2000",
                Ayi = "06",
                Nosu = "14132402",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new List<Moduller>()
                {
                    new SabitTanitimlar(),
                    new Numarataj(),
                    new BireyKurum(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new EMobil(),
                    new Yonetim(),
                    new MakinaIkmal()
                }
            };
            // Yields "BLD-14132402-79-200006".
            l.LisansKodu = "BLD-" + l.Nosu + "-" + l.IlPlaka + "-" + l.Yili + l.Ayi;


            return l;
        }
    }
    /// <summary>
    /// Base type for every module. Subclasses only set these five properties in their constructors.
    /// The setters are public, so any holder of a module object can change it after construction.
    /// </summary>
    public class Moduller
    {
        /// <summary>
        /// Across the subclasses in this file, no two share a value; codes run from 101 to 999.
        /// </summary>
        public int ModulKodu { get; set; }
        /// <summary>
        /// ModullerinHepsi(string[]) matches this value exactly when excluding modules. It contains
        /// Turkish characters and, for AracGorevTakip, a trailing space.
        /// </summary>
        public string ModulAdi { get; set; }
        /// <summary>
        /// Set to an empty string for ElbeDor, MobilYonetim, MobilReklam and Bksh.
        /// </summary>
        public string ProjeDll { get; set; }
        /// <summary>
        /// Empty for MobilYonetim, MobilReklam and Bksh, but set for ElbeDor.
        /// </summary>
        public string ProjeLibDll { get; set; }
        /// <summary>
        /// Every subclass in this file sets a non-empty file name here.
        /// </summary>
        public string ProjeWSDll { get; set; }
    }
    /// <summary>
    /// Has no fields; each method builds its result from scratch.
    /// </summary>
    public class Projeler
    {
        /// <summary>
        /// Returns all 50 catalogued modules as new objects in a new list, so callers may sort or
        /// remove entries without touching anyone else's copy.
        /// </summary>
        public List<Moduller> ModullerinHepsi()
        {
            // The list is mostly ascending by ModulKodu, with exceptions. YapiBilgi (103) comes
            // after SabitTanitimlar (101), ElbeDor (908) sits among the 900s out of numeric
            // order, and BelmeRo (999) comes last after Bksh (980).
            List<Moduller> liPrj = new List<Moduller>()
                   {
                   new SabitTanitimlar(),
                   new YapiBilgi(),
                   new Numarataj(),
                   new BireyKurum(),
                   new Emlak(),
                   new Su(),
                   new Ctv(),
                   new Reklam(),
                   new Kira(),
                   new YatKatilim(),
                   new GenelTahakkuk(),
                   new AracCalismaRuhsati(),
                   new Hal(),
                   new Aykome(),
                   new Emanet(),
                   new Tebligat(),
                   new ETebligat(),
                   new Tahsilat(),
                   new Tecil(),
                   new Muhasebe(),
                   new TasinirMal(),
                   new TasinmazMal(),
                   new Personel(),
                   new Istihdam(),
                   new STPlan(),
                   new Yonetim(),
                   new Ebys(),
                   new EncumenMeclis(),
                   new DijitalArsiv(),
                   new EMobil(),
                   new MobilYonetim(),
                   new MobilReklam(),
                   new MakinaIkmal(),
                   new Evlendirme(),
                   new HizmetMasasi(),
                   new Mezarlik(),
                   new ZabitaRuhsat(),
                   new Itfaiye(),
                   new ElbeDor(),
                   new Takbis(), 
                   new TakbisV1(),
                   new TakbisV2(),
                   new AdresEtiket(),
                   new Kutuphane(),
                   new SosyalYardim(),
                   new ImarRuhsat(),
                   new YasliBakim(),
                   new AracGorevTakip(),
                   new Bksh(), 
                   new BelmeRo()
                };

            // Order by ModulKodu breaks at SosyalYardim (710) and ImarRuhsat (720), which sit
            // between Kutuphane (922) and YasliBakim (923). A caller that needs numeric order has
            // to sort the list itself.
            return liPrj;
        }

        /// <summary>
        /// Returns the catalog without the modules whose ModulAdi is among the given names.
        /// </summary>
        public List<Moduller> ModullerinHepsi(string[] haricModuller)
        {
            // Starts from a fresh full list, so the removal below never reaches another caller's
            // list.
            List<Moduller> liPrj = ModullerinHepsi();
            // Array.IndexOf compares strings with default, case-sensitive equality. Passing { "Su
            // Tahakkuk İşlemleri" } leaves 49 modules, while "Su" or "su tahakkuk işlemleri"
            // removes nothing. Names not in the catalog are ignored, and an empty array removes
            // nothing. A null array makes Array.IndexOf throw ArgumentNullException.
            liPrj.RemoveAll(m => Array.IndexOf(haricModuller, m.ModulAdi) >= 0);
            // The remaining modules keep catalog order.
            return liPrj;
        }
    }

    /// <summary>
    /// Code 101 is the lowest in the catalog. This module is first both in the catalog and in every
    /// license record.
    /// </summary>
    public class SabitTanitimlar : Moduller
    {
        public SabitTanitimlar()
        {
            // Constructors run on every new, so each catalog or record list holds its own objects
            // carrying these same values.
            ModulKodu = 101;
            ModulAdi = "Sabit Tanıtımlar";
            ProjeDll = "SabitTanitimlar.dll";
            ProjeLibDll = "SabitTanitimlar.Lib.dll";
            ProjeWSDll = "SabitTanitimlar.WS.dll";
        }
    }
    public class YapiBilgi : Moduller
    {
        public YapiBilgi()
        {
            ModulKodu = 103;
            ModulAdi = "Yapı Bilgi";
            ProjeDll = "YapiBilgi.dll";
            ProjeLibDll = "YapiBilgi.Lib.dll";
            ProjeWSDll = "YapiBilgi.WS.dll";
        }
    }
    public class Numarataj : Moduller
    {
        public Numarataj()
        {
            ModulKodu = 104;
            ModulAdi = "Numarataj ve Gayrimenkul Yönetimi";
            ProjeDll = "Numarataj.dll";
            ProjeLibDll = "Numarataj.Lib.dll";
            ProjeWSDll = "Numarataj.WS.dll";
        }
    }
    public class BireyKurum : Moduller
    {
        public BireyKurum()
        {
            ModulKodu = 105;
            ModulAdi = "Birey ve Kurum İlişkileri";
            ProjeDll = "BireyKurum.dll";
            ProjeLibDll = "BireyKurum.Lib.dll";
            ProjeWSDll = "BireyKurum.WS.dll";
        }
    }
    public class Emlak : Moduller
    {
        public Emlak()
        {
            ModulKodu = 107;
            ModulAdi = "Emlak Vergisi Tahakkuk İşlemleri";
            ProjeDll = "Emlak.dll";
            ProjeLibDll = "Emlak.Lib.dll";
            ProjeWSDll = "Emlak.WS.dll";
        }
    }
    /// <summary>
    /// Only Wellabex's record grants this module.
    /// </summary>
    public class Su : Moduller
    {
        public Su()
        {
            ModulKodu = 108;
            ModulAdi = "Su Tahakkuk İşlemleri";
            ProjeDll = "Su.dll";
            ProjeLibDll = "Su.Lib.dll";
            ProjeWSDll = "Su.WS.dll";
        }
    }
    public class Ctv : Moduller
    {
        public Ctv()
        {
            ModulKodu = 109;
            ModulAdi = "Çevre Temizlik Vergisi Tahakkuk İşlemleri";
            ProjeDll = "Ctv.dll";
            ProjeLibDll = "Ctv.Lib.dll";
            ProjeWSDll = "Ctv.WS.dll";
        }
    }
    public class Reklam : Moduller
    {
        public Reklam()
        {
            ModulKodu = 110;
            ModulAdi = "İlan Reklam Vergisi Tahakkuk İşlemleri";
            ProjeDll = "Reklam.dll";
            ProjeLibDll = "Reklam.Lib.dll";
            ProjeWSDll = "Reklam.WS.dll";
        }
    }
    public class Kira : Moduller
    {
        public Kira()
        {
            ModulKodu = 111;
            ModulAdi = "Kira Tahakkuk İşlemleri";
            ProjeDll = "Kira.dll";
            ProjeLibDll = "Kira.Lib.dll";
            ProjeWSDll = "Kira.WS.dll";
        }
    }
    public class YatKatilim : Moduller
    {
        public YatKatilim()
        {
            ModulKodu = 112;
            ModulAdi = "Yatırımlara Katılım Tahakkuk İşlemleri";
            ProjeDll = "YatKatilim.dll";
            ProjeLibDll = "YatKatilim.Lib.dll";
            ProjeWSDll = "YatKatilim.WS.dll";
        }
    }
    /// <summary>
    /// The assembly names use the prefix GenThk rather than the class name, so file names cannot be
    /// derived from the type name.
    /// </summary>
    public class GenelTahakkuk : Moduller
    {
        public GenelTahakkuk()
        {
            ModulKodu = 113;
            ModulAdi = "Genel Tahakkuk İşlemleri";
            ProjeDll = "GenThk.dll";
            ProjeLibDll = "GenThk.Lib.dll";
            ProjeWSDll = "GenThk.WS.dll";
        }
    }
    public class AracCalismaRuhsati : Moduller
    {
        public AracCalismaRuhsati()
        {
            ModulKodu = 114;
            ModulAdi = "Araç Çalışma Ruhsat Bedeli";
            ProjeDll = "AracCalismaRuhsati.dll";
            ProjeLibDll = "AracCalismaRuhsati.Lib.dll";
            ProjeWSDll = "AracCalismaRuhsati.WS.dll";
        }
    }
    public class Hal : Moduller
    {
        public Hal()
        {
            ModulKodu = 115;
            ModulAdi = "Hal Takip Programı";
            ProjeDll = "Hal.dll";
            ProjeLibDll = "Hal.Lib.dll";
            ProjeWSDll = "Hal.WS.dll";
        }
    }
    /// <summary>
    /// Excluding this module takes its ModulAdi "Aykome Programı", not "Aykome".
    /// </summary>
    public class Aykome : Moduller
    {
        public Aykome()
        {
            ModulKodu = 116;
            ModulAdi = "Aykome Programı";
            ProjeDll = "Aykome.dll";
            ProjeLibDll = "Aykome.Lib.dll";
            ProjeWSDll = "Aykome.WS.dll";
        }
    }
    public class Emanet : Moduller
    {
        public Emanet()
        {
            ModulKodu = 117;
            ModulAdi = "Emanet Programı";
            ProjeDll = "Emanet.dll";
            ProjeLibDll = "Emanet.Lib.dll";
            ProjeWSDll = "Emanet.WS.dll";
        }
    }
    public class Tebligat : Moduller
    {
        public Tebligat()
        {
            ModulKodu = 121;
            ModulAdi = "Tebligat İşlemleri";
            ProjeDll = "Tebligat.dll";
            ProjeLibDll = "Tebligat.Lib.dll";
            ProjeWSDll = "Tebligat.WS.dll";
        }
    }
    /// <summary>
    /// A separate module from Tebligat, with the next code (122) and its own assemblies.
    /// </summary>
    public class ETebligat : Moduller
    {
        public ETebligat()
        {
            ModulKodu = 122;
            ModulAdi = "ETebligat İşlemleri";
            ProjeDll = "ETebligat.dll";
            ProjeLibDll = "ETebligat.Lib.dll";
            ProjeWSDll = "ETebligat.WS.dll";
        }
    }
    public class OtoGar : Moduller
    {
        public OtoGar()
        {
            ModulKodu = 123;
            ModulAdi = "Otogar Yönetim Sistemi";
            ProjeDll = "OtoGar.dll";
            ProjeLibDll = "OtoGar.Lib.dll";
            ProjeWSDll = "OtoGar.WS.dll";
        }
    }
    /// <summary>
    /// Tahsilat is in every record that also has the tax accrual modules such as Emlak and Ctv.
    /// </summary>
    public class Tahsilat : Moduller
    {
        public Tahsilat()
        {
            ModulKodu = 150;
            ModulAdi = "Tahsilat İşlemleri";
            ProjeDll = "Tahsilat.dll";
            ProjeLibDll = "Tahsilat.Lib.dll";
            ProjeWSDll = "Tahsilat.WS.dll";
        }
    }
    public class Tecil : Moduller
    {
        public Tecil()
        {
            ModulKodu = 190;
            ModulAdi = "Tahakkuk Tecil İşlemleri";
            ProjeDll = "Tecil.dll";
            ProjeLibDll = "Tecil.Lib.dll";
            ProjeWSDll = "Tecil.WS.dll";
        }
    }
    public class Muhasebe : Moduller
    {
        public Muhasebe()
        {
            ModulKodu = 220;
            ModulAdi = "Muhasebe";
            ProjeDll = "Muhasebe.dll";
            ProjeLibDll = "Muhasebe.Lib.dll";
            ProjeWSDll = "Muhasebe.WS.dll";
        }
    }
    public class TasinirMal : Moduller
    {
        public TasinirMal()
        {
            ModulKodu = 225;
            ModulAdi = "Taşınır Mal";
            ProjeDll = "TasinirMal.dll";
            ProjeLibDll = "TasinirMal.Lib.dll";
            ProjeWSDll = "TasinirMal.WS.dll";
        }
    }
    public class TasinmazMal : Moduller
    {
        public TasinmazMal()
        {
            ModulKodu = 231;
            ModulAdi = "Taşınmaz Mal";
            ProjeDll = "TasinmazMal.dll";
            ProjeLibDll = "TasinmazMal.Lib.dll";
            ProjeWSDll = "TasinmazMal.WS.dll";
        }
    }
    public class Personel : Moduller
    {
        public Personel()
        {
            ModulKodu = 235;
            ModulAdi = "Personel Takip Sistemi";
            ProjeDll = "Personel.dll";
            ProjeLibDll = "Personel.Lib.dll";
            ProjeWSDll = "Personel.WS.dll";
        }
    }
    /// <summary>
    /// ModulAdi "Istihdam" uses a plain I, unlike "İtfaiye" and "İmar Ruhsat", so exclusion must
    /// use these exact characters.
    /// </summary>
    public class Istihdam : Moduller
    {
        public Istihdam()
        {
            ModulKodu = 236;
            ModulAdi = "Istihdam";
            ProjeDll = "Istihdam.dll";
            ProjeLibDll = "Istihdam.Lib.dll";
            ProjeWSDll = "Istihdam.WS.dll";
        }
    }
    public class STPlan : Moduller
    {
        public STPlan()
        {
            ModulKodu = 240;
            ModulAdi = "Stratejik Plan";
            ProjeDll = "STPlan.dll";
            ProjeLibDll = "STPlan.Lib.dll";
            ProjeWSDll = "STPlan.WS.dll";
        }
    }
    /// <summary>
    /// ModulAdi contains "&amp;". This module is granted in every license record in the file.
    /// </summary>
    public class Yonetim : Moduller
    {
        public Yonetim()
        {
            ModulKodu = 250;
            ModulAdi = "Yönetim Analiz & Raporlama";
            ProjeDll = "Yonetim.dll";
            ProjeLibDll = "Yonetim.Lib.dll";
            ProjeWSDll = "Yonetim.WS.dll";
        }
    }
    public class Ebys : Moduller
    {
        public Ebys()
        {
            ModulKodu = 301;
            ModulAdi = "Belge Yönetim Sistemi";
            ProjeDll = "Ebys.dll";
            ProjeLibDll = "Ebys.Lib.dll";
            ProjeWSDll = "Ebys.WS.dll";
        }
    }
    public class EncumenMeclis : Moduller
    {
        public EncumenMeclis()
        {
            ModulKodu = 302;
            ModulAdi = "Encümen Meclis Kararları";
            ProjeDll = "EncumenMeclis.dll";
            ProjeLibDll = "EncumenMeclis.Lib.dll";
            ProjeWSDll = "EncumenMeclis.WS.dll";
        }
    }
    public class DijitalArsiv : Moduller
    {
        public DijitalArsiv()
        {
            ModulKodu = 303;
            ModulAdi = "Dijital Arşiv";
            ProjeDll = "DijitalArsiv.dll";
            ProjeLibDll = "DijitalArsiv.Lib.dll";
            ProjeWSDll = "DijitalArsiv.WS.dll";
        }
    }
    /// <summary>
    /// Code 700; present in every license record here, whereas MobilYonetim (701) and MobilReklam
    /// (702) appear only in the catalog.
    /// </summary>
    public class EMobil : Moduller
    {
        public EMobil()
        {
            ModulKodu = 700;
            ModulAdi = "E Mobil Belediye Yönetim";
            ProjeDll = "EMobil.dll";
            ProjeLibDll = "EMobil.Lib.dll";
            ProjeWSDll = "EMobil.WS.dll";
        }
    }
    /// <summary>
    /// Only ProjeWSDll names a file. ProjeDll and ProjeLibDll are empty strings, so code reading
    /// these fields has to expect empty values.
    /// </summary>
    public class MobilYonetim : Moduller
    {
        public MobilYonetim()
        {
            ModulKodu = 701;
            ModulAdi = "Mobil Yönetim";
            ProjeDll = "";
            ProjeLibDll = "";
            ProjeWSDll = "MobilYonetim.WS.dll";
        }
    }
    /// <summary>
    /// Same pattern as MobilYonetim: only the web service file name is set.
    /// </summary>
    public class MobilReklam : Moduller
    {
        public MobilReklam()
        {
            ModulKodu = 702;
            ModulAdi = "Mobil Reklam";
            ProjeDll = "";
            ProjeLibDll = "";
            ProjeWSDll = "MobilReklam.WS.dll";
        }
    }
    /// <summary>
    /// File names use the prefix SYardim. In the catalog this module is listed after Kutuphane
    /// despite its code 710.
    /// </summary>
    public class SosyalYardim : Moduller
    {
        public SosyalYardim()
        {
            ModulKodu = 710;
            ModulAdi = "Sosyal Yardım Dayanışma";
            ProjeDll = "SYardim.dll";
            ProjeLibDll = "SYardim.Lib.dll";
            ProjeWSDll = "SYardim.WS.dll";
        }
    }
    /// <summary>
    /// File names use the prefix IRuhsat rather than the class name.
    /// </summary>
    public class ImarRuhsat : Moduller
    {
        public ImarRuhsat()
        {
            ModulKodu = 720;
            ModulAdi = "İmar Ruhsat";
            ProjeDll = "IRuhsat.dll";
            ProjeLibDll = "IRuhsat.Lib.dll";
            ProjeWSDll = "IRuhsat.WS.dll";
        }
    }
    /// <summary>
    /// Code 871 stands alone between the 700s and 900s in the catalog.
    /// </summary>
    public class MakinaIkmal : Moduller
    {
        public MakinaIkmal()
        {
            ModulKodu = 871;
            ModulAdi = "Makina İkmal";
            ProjeDll = "MakinaIkmal.dll";
            ProjeLibDll = "MakinaIkmal.Lib.dll";
            ProjeWSDll = "MakinaIkmal.WS.dll";
        }
    }
    public class Evlendirme : Moduller
    {
        public Evlendirme()
        {
            ModulKodu = 901;
            ModulAdi = "Evlendirme";
            ProjeDll = "Evlendirme.dll";
            ProjeLibDll = "Evlendirme.Lib.dll";
            ProjeWSDll = "Evlendirme.WS.dll";
        }
    }
    public class HizmetMasasi : Moduller
    {
        public HizmetMasasi()
        {
            ModulKodu = 902;
            ModulAdi = "Hizmet Masası";
            ProjeDll = "HizmetMasasi.dll";
            ProjeLibDll = "HizmetMasasi.Lib.dll";
            ProjeWSDll = "HizmetMasasi.WS.dll";
        }
    }
    public class Mezarlik : Moduller
    {
        public Mezarlik()
        {
            ModulKodu = 903;
            ModulAdi = "Mezarlık";
            ProjeDll = "Mezarlik.dll";
            ProjeLibDll = "Mezarlik.Lib.dll";
            ProjeWSDll = "Mezarlik.WS.dll";
        }
    }
    public class ZabitaRuhsat : Moduller
    {
        public ZabitaRuhsat()
        {
            ModulKodu = 904;
            ModulAdi = "Zabıta Ruhsat İşlemleri";
            ProjeDll = "ZabitaRuhsat.dll";
            ProjeLibDll = "ZabitaRuhsat.Lib.dll";
            ProjeWSDll = "ZabitaRuhsat.WS.dll";
        }
    }
    public class Itfaiye : Moduller
    {
        public Itfaiye()
        {
            ModulKodu = 907;
            ModulAdi = "İtfaiye";
            ProjeDll = "Itfaiye.dll";
            ProjeLibDll = "Itfaiye.Lib.dll";
            ProjeWSDll = "Itfaiye.WS.dll";
        }
    }
    /// <summary>
    /// ProjeDll is empty while ProjeLibDll and ProjeWSDll are set. In every record this module is
    /// fourth, between BireyKurum and BelmeRo.
    /// </summary>
    public class ElbeDor : Moduller
    {
        public ElbeDor()
        {
            ModulKodu = 908;
            ModulAdi = "Dorleza Devlet";
            ProjeDll = "";
            ProjeLibDll = "ElbeDor.Lib.dll";
            ProjeWSDll = "ElbeDor.WS.dll";
        }
    }
    /// <summary>
    /// Code 910. The catalog lists it, but the license records here grant only TakbisV1 (911) and
    /// TakbisV2 (912), and always both together.
    /// </summary>
    public class Takbis : Moduller
    {
        public Takbis()
        {
            ModulKodu = 910;
            ModulAdi = "Takbis Bilgi Sistemi";
            ProjeDll = "Takbis.dll";
            ProjeLibDll = "Takbis.Lib.dll";
            ProjeWSDll = "Takbis.WS.dll";
        }
    }
    public class TakbisV1 : Moduller
    {
        public TakbisV1()
        {
            ModulKodu = 911;
            ModulAdi = "TakbisV1 Bilgi Sistemi";
            ProjeDll = "TakbisV1.dll";
            ProjeLibDll = "TakbisV1.Lib.dll";
            ProjeWSDll = "TakbisV1.WS.dll";
        }
    }
    public class TakbisV2 : Moduller
    {
        public TakbisV2()
        {
            ModulKodu = 912;
            ModulAdi = "TakbisV2 Bilgi Sistemi";
            ProjeDll = "TakbisV2.dll";
            ProjeLibDll = "TakbisV2.Lib.dll";
            ProjeWSDll = "TakbisV2.WS.dll";
        }
    }
    public class AdresEtiket : Moduller
    {
        public AdresEtiket()
        {
            ModulKodu = 916;
            ModulAdi = "Adres Etiket";
            ProjeDll = "AdresEtiket.dll";
            ProjeLibDll = "AdresEtiket.Lib.dll";
            ProjeWSDll = "AdresEtiket.WS.dll";
        }
    }
    public class Kutuphane : Moduller
    {
        public Kutuphane()
        {
            ModulKodu = 922;
            ModulAdi = "Kütüphane";
            ProjeDll = "Kutuphane.dll";
            ProjeLibDll = "Kutuphane.Lib.dll";
            ProjeWSDll = "Kutuphane.WS.dll";
        }
    }
    /// <summary>
    /// ModulAdi pairs "Yaşlı" with a plain "Bakim", and exclusion must match these characters
    /// exactly.
    /// </summary>
    public class YasliBakim : Moduller
    {
        public YasliBakim()
        {
            ModulKodu = 923;
            ModulAdi = "Yaşlı Bakim";
            ProjeDll = "YasliBakim.dll";
            ProjeLibDll = "YasliBakim.Lib.dll";
            ProjeWSDll = "YasliBakim.WS.dll";
        }
    }
    /// <summary>
    /// ModulAdi ends with a space, so excluding this module takes "Araç Görev Takibi " with the
    /// trailing space; without it Array.IndexOf finds no match.
    /// </summary>
    public class AracGorevTakip : Moduller
    {
        public AracGorevTakip()
        {
            ModulKodu = 973;
            ModulAdi = "Araç Görev Takibi ";
            ProjeDll = "AracGorevTakip.dll";
            ProjeLibDll = "AracGorevTakip.Lib.dll";
            ProjeWSDll = "AracGorevTakip.WS.dll";
        }
    }
    /// <summary>
    /// ModulAdi differs from the class name, and the web service file is upper-case "BKSH.WS.dll".
    /// Only ProjeWSDll is set.
    /// </summary>
    public class Bksh : Moduller
    {
        public Bksh()
        {
            ModulKodu = 980;
            ModulAdi = "Dorleza Kurumlar Arası Servis Hizmetleri";
            ProjeDll = "";
            ProjeLibDll = "";
            ProjeWSDll = "BKSH.WS.dll";
        }
    }
    public class BelmeRo : Moduller
    {
        public BelmeRo()
        {
            // The highest code in the catalog. This module is in every license record's base set,
            // right after ElbeDor.
            ModulKodu = 999;
            // In the catalog this module comes last, after Bksh (980).
            ModulAdi = "BelmeRo Modülü";
            ProjeDll = "BelmeRo.dll";
            ProjeLibDll = "BelmeRo.Lib.dll";
            ProjeWSDll = "BelmeRo.WS.dll";
        }
    }
}
