/*
 * Defines the plate-01 entries that LisansIslem.Belediyeler adds when its filter is 0 or 1, in the
 * order KentMerkez, DorlezaKurulum, KentMobil, SelvalioBuyukSehir, Ceyhan, Karaisali, Aladag.
 * Every method takes the same two steps. An object initializer fills the identity fields, expiry
 * and module list, and then the licence code is composed from the fields already set. KentMerkez
 * takes its modules from Projeler.ModullerinHepsi; the others spell out explicit lists. Those
 * lists decide what ModulNameList and LisansliWsModulList later report for each code.
 */
using System;
using System.Collections.Generic;

namespace BelmeRo.Lib.CLisans
{
    /// <summary>
    /// Each method here builds one Selvalio (plate 01) entry from scratch on every call, so callers
    /// never share a Belediye instance or its module list.
    /// </summary>
    internal static class Ls01Selvalio
    {
        /// <summary>
        /// The module list comes entirely from ModullerinHepsi called with no argument, so this
        /// entry follows whatever that method returns rather than a list fixed here.
        /// </summary>
        internal static Belediye KentMerkez()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Selvalio Kent Merkez Belediyesi",
                IlPlaka = "01",
                Yili = "2013",
                Ayi = "04",
                Nosu = "11480804",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new Projeler().ModullerinHepsi()
            };
            // The code is built after the initializer because b cannot be read inside its own
            // initializer. With these values it is "BLD-11480804-01-201304", and the "01" at index
            // 13 is what BelediyeOku reads to choose this block.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }

        /// <summary>
        /// This entry lists only the BelmeRo module.
        /// </summary>
        internal static Belediye DorlezaKurulum()
        {
            Belediye b;
            // A one-element list means ModulNameList for this code returns at most one name per
            // requested kind.
            b = new Belediye
            {
                Adi = "Dorleza Kurulum",
                IlPlaka = "01",
                Yili = "2014",
                Ayi = "11",
                Nosu = "10132711",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new List<Moduller>
                {
                    new BelmeRo()
                }
            };
            // Gives "BLD-10132711-01-201411".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }

        /// <summary>
        /// This entry is licensed for BelmeRo and the two mobile modules only.
        /// </summary>
        internal static Belediye KentMobil()
        {
            Belediye b;
            // ModulNameList returns names within each kind in list order here: BelmeRo, then
            // MobilYonetim, then MobilReklam.
            b = new Belediye
            {
                Adi = "Kent Mobil",
                IlPlaka = "01",
                Yili = "2015",
                Ayi = "04",
                Nosu = "09522704",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new List<Moduller>
                {
                    new BelmeRo(),
                    new MobilYonetim(),
                    new MobilReklam()
                }
            };
            // Gives "BLD-09522704-01-201504".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }

        /// <summary>
        /// The longest explicit list in this class. Unlike Ceyhan, Karaisali and Aladag it has no
        /// Emlak, and among this class's entries only it adds Itfaiye, OtoGar, Aykome,
        /// SosyalYardim, TasinirMal, Mezarlik and AracCalismaRuhsati.
        /// </summary>
        internal static Belediye SelvalioBuyukSehir()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Selvalio Büyükşehir Belediyesi",
                IlPlaka = "01",
                Yili = "2008",
                Ayi = "01",
                Nosu = "11160804",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new BireyKurum(),
                    new Numarataj(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Tahsilat(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tecil(),
                    new ZabitaRuhsat(),
                    new AdresEtiket(),
                    new Mezarlik(),
                    new HizmetMasasi(),
                    new Evlendirme(),
                    new AracCalismaRuhsati(),
                    new Tebligat(),
                    new Aykome(),
                    new AdresEtiket(),
                    new Mezarlik(),
                    new OtoGar(),
                    new MakinaIkmal(),
                    new MobilReklam(),
                    new MobilYonetim(),
                    new Itfaiye(),
                    new Yonetim(),
                    new TasinmazMal(),
                    new Bksh(),
                    new TasinirMal(),
                    new SosyalYardim(),
                    new EMobil()
                }
            };
            // Gives "BLD-11160804-01-200801". Ceyhan's code ends in the same "200801", so the two
            // codes differ only in Nosu.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }

        /// <summary>
        /// Lists TakbisV1 and TakbisV2 as separate entries. It also adds Emanet, Ebys, Emlak and
        /// EncumenMeclis, none of which appear in SelvalioBuyukSehir.
        /// </summary>
        internal static Belediye Ceyhan()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Ceyhan Belediyesi",
                IlPlaka = "01",
                Yili = "2008",
                Ayi = "01",
                Nosu = "11290804",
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
                    new MakinaIkmal(),
                    new HizmetMasasi(),
                    new TasinmazMal(),
                    new AdresEtiket(),
                    new ZabitaRuhsat(),
                    new Ebys(),
                    new Evlendirme(),
                    new TakbisV1(),
                    new TakbisV2(),
                    new EMobil(),
                    new EncumenMeclis(),
                    new TasinmazMal()
                }
            };
            // Gives "BLD-11290804-01-200801".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }

        /// <summary>
        /// Twenty-four modules. Compared with Aladag it adds ZabitaRuhsat, Bksh and HizmetMasasi
        /// and leaves out Emanet.
        /// </summary>
        internal static Belediye Karaisali()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Karaisalı Belediyesi",
                IlPlaka = "01",
                Yili = "2004",
                Ayi = "12",
                Nosu = "12462502",
                SonKullanmaTarihi = new DateTime(2100, 12, 31),
                LisansliModuller = new List<Moduller>
                {
                    new SabitTanitimlar(),
                    new Numarataj(),
                    new BireyKurum(),
                    new ElbeDor(),
                    new BelmeRo(),
                    new Yonetim(),
                    new ZabitaRuhsat(),
                    new Evlendirme(),
                    new EncumenMeclis(),
                    new AdresEtiket(),
                    new Emlak(),
                    new Ctv(),
                    new Reklam(),
                    new GenelTahakkuk(),
                    new Kira(),
                    new Tahsilat(),
                    new Tecil(),
                    new Tebligat(),
                    new Ebys(),
                    new Bksh(),
                    new TakbisV1(),
                    new EMobil(),
                    new HizmetMasasi(),
                    new TakbisV2()
                }
            };
            // Gives "BLD-12462502-01-200412".
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }

        /// <summary>
        /// Twenty-two modules: the Karaisali set without ZabitaRuhsat, Bksh and HizmetMasasi, but
        /// with Emanet.
        /// </summary>
        internal static Belediye Aladag()
        {
            Belediye b;
            b = new Belediye
            {
                Adi = "Aladağ Belediyesi",
                IlPlaka = "01",
                Yili = "2004",
                Ayi = "08",
                Nosu = "08520906",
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
                    new EncumenMeclis(),
                    new AdresEtiket(),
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
                    new EMobil(),
                    new TakbisV2()
                }
            };
            // Gives "BLD-08520906-01-200408". Because BelediyeOku compares whole codes, it matches
            // this entry only when all six trailing digits agree.
            b.LisansKodu = "BLD-" + b.Nosu + "-" + b.IlPlaka + "-" + b.Yili + b.Ayi;
            return b;
        }
    }
}
