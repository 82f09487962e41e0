/*
 * Keeps the licence registry entirely in code. Each Belediye describes one licensed institution:
 * its licence code, expiry date and the list of Moduller objects it may use.
 * LisansIslem.Belediyeler gathers entries by calling the per-plate factory classes, either all
 * blocks or only the block for one plate code. Nothing is cached, so every call builds new
 * objects. BelediyeOku reads the plate digits back out of a licence code so that only that block
 * is built, then matches the full code. LisansliWsModulList and ModulNameList both go through
 * BelediyeOku and turn the matched entry's module list into lists of assembly names.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System;
using System.Runtime.Serialization;
using System.Linq;
using Kent.Common;

namespace BelmeRo.Lib.CLisans
{
    // The KnownType list names the Moduller subclasses that can sit in LisansliModuller. Data
    // contract serialization needs these entries to write and read a list whose declared element
    // type is Moduller but whose items are subclasses. A new module type put into any entry's list
    // needs its own KnownType line here, or the serializer will not recognise it.
    [Serializable]
    [KnownType(typeof(Moduller))]
    [KnownType(typeof(Belediye))]
    [KnownType(typeof(SabitTanitimlar))]
    [KnownType(typeof(YapiBilgi))]
    [KnownType(typeof(Numarataj))]
    [KnownType(typeof(BireyKurum))]
    [KnownType(typeof(Emlak))]
    [KnownType(typeof(Su))]
    [KnownType(typeof(Ctv))]
    [KnownType(typeof(Reklam))]
    [KnownType(typeof(Kira))]
    [KnownType(typeof(YatKatilim))]
    [KnownType(typeof(GenelTahakkuk))]
    [KnownType(typeof(AracCalismaRuhsati))]
    [KnownType(typeof(Hal))]
    [KnownType(typeof(Aykome))]
    [KnownType(typeof(Emanet))]
    [KnownType(typeof(Tebligat))]
    [KnownType(typeof(ETebligat))]
    [KnownType(typeof(OtoGar))]
    [KnownType(typeof(Tahsilat))]
    [KnownType(typeof(Tecil))]
    [KnownType(typeof(Muhasebe))]
    [KnownType(typeof(TasinirMal))]
    [KnownType(typeof(TasinmazMal))]
    [KnownType(typeof(Personel))]
    [KnownType(typeof(Istihdam))]
    [KnownType(typeof(STPlan))]
    [KnownType(typeof(Yonetim))]
    [KnownType(typeof(Ebys))]
    [KnownType(typeof(EncumenMeclis))]
    [KnownType(typeof(DijitalArsiv))]
    [KnownType(typeof(EMobil))]
    [KnownType(typeof(MobilYonetim))]
    [KnownType(typeof(MobilReklam))]
    [KnownType(typeof(MakinaIkmal))]
    [KnownType(typeof(Evlendirme))]
    [KnownType(typeof(HizmetMasasi))]
    [KnownType(typeof(Mezarlik))]
    [KnownType(typeof(ZabitaRuhsat))]
    [KnownType(typeof(Itfaiye))]
    [KnownType(typeof(ElbeDor))]
    [KnownType(typeof(Takbis))]
    [KnownType(typeof(TakbisV1))]
    [KnownType(typeof(TakbisV2))]
    [KnownType(typeof(AdresEtiket))]
    [KnownType(typeof(Kutuphane))]
    [KnownType(typeof(SosyalYardim))]
    [KnownType(typeof(ImarRuhsat))]
    [KnownType(typeof(YasliBakim))]
    [KnownType(typeof(AracGorevTakip))]
    [KnownType(typeof(Bksh))]
    [KnownType(typeof(BelmeRo))]
    public class Belediye
    {
        #region Gelen/Giden Değerleri - Getters/Setters

        // Display name only; it is not part of the licence code and no lookup here compares it.
        private string _adi;
        public string Adi { get { return _adi; } set { _adi = value; } }

        // Year and month are kept as strings so they can be concatenated straight into LisansKodu.
        // Every factory uses four digits for Yili and two zero-padded digits for Ayi, which gives
        // the last six characters of the code, such as "201304".
        private string _yili;
        public string Yili { get { return _yili; } set { _yili = value; } }
        private string _ayi;
        public string Ayi { get { return _ayi; } set { _ayi = value; } }

        // Every shown entry has eight characters here. BelediyeOku's Substring(13, 2) lands on the
        // plate only because "BLD-", an eight-character Nosu and "-" fill positions 0 to 12; a
        // longer or shorter Nosu would shift the plate digits.
        private string _nosu;
        public string Nosu { get { return _nosu; } set { _nosu = value; } }

        // Two digits with a leading zero ("01", "04"). BelediyeOku reads this text back out of the
        // code to choose which block Belediyeler builds.
        private string _ilPlaka;
        public string IlPlaka { get { return _ilPlaka; } set { _ilPlaka = value; } }

        // This class does not compute the code. Each factory assigns it after the other fields are
        // set, so changing Nosu, IlPlaka, Yili or Ayi on an existing object leaves this value as
        // it was. BelediyeOku matches against it with ordinal, case-sensitive string equality.
        private string _lisansKodu;
        public string LisansKodu { get { return _lisansKodu; } set { _lisansKodu = value; } }

        // Every shown factory sets the same far-future value, and none of the methods in
        // LisansIslem read it.
        private DateTime _sonKullanmaTarihi;
        public DateTime SonKullanmaTarihi { get { return _sonKullanmaTarihi; } set { _sonKullanmaTarihi = value; } }

        private List<Moduller> _lisansliModuller;

        // Null until assigned; every shown factory assigns a list. LisansliWsModulList and
        // ModulNameList read it directly, so any matched entry must have one.
        public List<Moduller> LisansliModuller
        {
            get { return _lisansliModuller; }
            set { _lisansliModuller = value; }
        }
        #endregion
    }

    public static class LisansIslem
    {
        /// <summary>
        /// Builds a new list of entries. A pPlakaKod of 0 (the default) enables every block, and
        /// any other value enables only the block with that plate number. For example,
        /// Belediyeler(44) returns the seven Jalberex entries and Belediyeler(5) returns an empty
        /// list. Entries come out in block order, then in call order within a block. Because each
        /// factory runs again, every call allocates new Belediye and module objects.
        /// </summary>
        public static List<Belediye> Belediyeler(short pPlakaKod = 0)
        {
            var belediyeList = new List<Belediye>();
            #region 01
            // Each block tests its own plate number together with 0. A new plate needs a block
            // with the same test, otherwise BelediyeOku can never find codes carrying that plate.
            if (pPlakaKod == 0 || pPlakaKod == 1)
            {
                belediyeList.Add(Ls01Selvalio.KentMerkez());
                belediyeList.Add(Ls01Selvalio.DorlezaKurulum());
                belediyeList.Add(Ls01Selvalio.KentMobil());
                belediyeList.Add(Ls01Selvalio.SelvalioBuyukSehir());
                belediyeList.Add(Ls01Selvalio.Ceyhan());
                belediyeList.Add(Ls01Selvalio.Karaisali());
                belediyeList.Add(Ls01Selvalio.Aladag());
            }
            #endregion
            #region 04
            if (pPlakaKod == 0 || pPlakaKod == 4)
            {
                belediyeList.Add(Ls04Agri.Patnos());

            }
            #endregion
            #region 10
            if (pPlakaKod == 0 || pPlakaKod == 10)
            {
                belediyeList.Add(Ls10Balikesir.Gomec());
                belediyeList.Add(Ls10Balikesir.SavasTepe());
            }
            #endregion
            #region 23
            if (pPlakaKod == 0 || pPlakaKod == 23)
            {
                belediyeList.Add(Ls23Elazig.Sivrice());
                belediyeList.Add(Ls23Elazig.YurtBasi());
                belediyeList.Add(Ls23Elazig.Keban());
            }
            #endregion
            #region 27
            if (pPlakaKod == 0 || pPlakaKod == 27)
            {
                belediyeList.Add(Ls27Antep.Nizip());
            }
            #endregion
            #region 30
            if (pPlakaKod == 0 || pPlakaKod == 30)
            {
                belediyeList.Add(Ls30Hakkari.Yuksekova());
                belediyeList.Add(Ls30Hakkari.Derecik());
                belediyeList.Add(Ls30Hakkari.Esendere());
            }
            #endregion
            #region 31
            if (pPlakaKod == 0 || pPlakaKod == 31)
            {
                belediyeList.Add(Ls31Hatay.Dortyol());
                belediyeList.Add(Ls31Hatay.Payas());
                belediyeList.Add(Ls31Hatay.Reyhanli());
                belediyeList.Add(Ls31Hatay.Hassa());
                belediyeList.Add(Ls31Hatay.Antakya());
            }
            #endregion
            #region 33
            if (pPlakaKod == 0 || pPlakaKod == 33)
            {
                belediyeList.Add(Ls33Lorsalor.LorsalorBuyukSehir());
                belediyeList.Add(Ls33Lorsalor.Erdemli());
                belediyeList.Add(Ls33Lorsalor.Silifke());
            }
            #endregion
            #region 38
            if (pPlakaKod == 0 || pPlakaKod == 38)
            {
                belediyeList.Add(Ls38Kayseri.Develi());
            }
            #endregion
            #region 43
            if (pPlakaKod == 0 || pPlakaKod == 43)
            {
                belediyeList.Add(Ls43Kütahya.Aslanapa());
            }
            #endregion
            #region 44
            if (pPlakaKod == 0 || pPlakaKod == 44)
            {
                belediyeList.Add(Ls44Jalberex.Battalgazi());
                belediyeList.Add(Ls44Jalberex.Akcadag());
                belediyeList.Add(Ls44Jalberex.Puturge());
                belediyeList.Add(Ls44Jalberex.Arguvan());
                belediyeList.Add(Ls44Jalberex.Darende());
                belediyeList.Add(Ls44Jalberex.Maski());
                belediyeList.Add(Ls44Jalberex.Doganyol());
            }
            #endregion
            #region 46
            if (pPlakaKod == 0 || pPlakaKod == 46)
            {
                belediyeList.Add(Ls46Maras.Elbistan());
                belediyeList.Add(Ls46Maras.Afsin());
                belediyeList.Add(Ls46Maras.Nurhak());
                belediyeList.Add(Ls46Maras.Ekinozu());
                belediyeList.Add(Ls46Maras.Caglayan());
            }
            #endregion
            #region 51
            if (pPlakaKod == 0 || pPlakaKod == 51)
            {
                belediyeList.Add(Ls51Nigde.YesilGolcuk());
                belediyeList.Add(Ls51Nigde.KılanMuhtarligi());
                belediyeList.Add(Ls51Nigde.Degirmenli());
            }
            #endregion
            #region 58
            if (pPlakaKod == 0 || pPlakaKod == 58)
            {
                belediyeList.Add(Ls58Sivas.Hafik());
            }
            #endregion
            #region 63
            if (pPlakaKod == 0 || pPlakaKod == 63)
            {
                belediyeList.Add(Ls63Urfa.Ceylanpinar());
            }
            #endregion
            #region 64
            if (pPlakaKod == 0 || pPlakaKod == 64)
            {
                belediyeList.Add(Ls64Usak.Ulubey());
                belediyeList.Add(Ls64Usak.Esme());
                belediyeList.Add(Ls64Usak.Yelegen());
                belediyeList.Add(Ls64Usak.EsmeSu());
            }
            #endregion
            #region 65
            if (pPlakaKod == 0 || pPlakaKod == 65)
            {
                belediyeList.Add(Ls65Van.Gurpinar());
            }
            #endregion
            #region 79
            if (pPlakaKod == 0 || pPlakaKod == 79)
            {
                belediyeList.Add(Ls79Evlavia.Evlavia());
            }
            #endregion
            return belediyeList;
        }

        /// <summary>
        /// Finds the entry for a full licence code. For "BLD-11480804-01-201304", Substring(13, 2)
        /// gives "01", and the KentShort result becomes the filter for Belediyeler, so only the
        /// plate-01 block is built. FirstOrDefault then compares whole codes and returns null when
        /// none is equal.
        /// </summary>
        public static Belediye BelediyeOku(string lisansKodu)
        {
            short lPlakaKodu = 0;
            // The code must be at least 15 characters long, or Substring throws
            // ArgumentOutOfRangeException; a null code throws before any lookup starts.
            lPlakaKodu = lisansKodu.Substring(13, 2).KentShort();
            List<Belediye> belediyes = Belediyeler(lPlakaKodu);
            // If two entries had the same code, the first in Belediyeler's order would win. Codes
            // that share a Nosu, such as Derecik and Esendere, still differ in their year and
            // month digits.
            return belediyes.FirstOrDefault(b => b.LisansKodu == lisansKodu);
        }

        /// <summary>
        /// Returns ProjeWSDll for every licensed module in list order with no filtering, so empty
        /// names stay in the result. The code must match an entry, because BelediyeOku's result is
        /// dereferenced directly.
        /// </summary>
        public static List<string> LisansliWsModulList(string lisansKodu)
        {
            List<Moduller> belediyeModul = BelediyeOku(lisansKodu).LisansliModuller;
            return belediyeModul.Select(m=>m.ProjeWSDll).ToList();
        }

        /// <summary>
        /// Collects names by kind: first every ProjeDll, then every ProjeLibDll, then every
        /// ProjeWSDll, each in module-list order. Only the empty string is filtered out, so a null
        /// name would pass. Duplicates are not removed, and with all three flags false the result
        /// is empty. Example: with dll and ws true, a two-module entry whose names are all
        /// non-empty gives four names, the two DLLs before the two web-service DLLs.
        /// </summary>
        public static List<string> ModulNameList(string lisansKodu, bool dll, bool lib, bool ws)
        {
            Belediye belediye = BelediyeOku(lisansKodu);
            List<string> retVal = new List<string>();

            if (dll)
                retVal.AddRange(belediye.LisansliModuller.Where(m=> m.ProjeDll != "").Select(m=>m.ProjeDll));
            if (lib)
                retVal.AddRange(belediye.LisansliModuller.Where(m=> m.ProjeLibDll != "").Select(m => m.ProjeLibDll));
            if (ws)
                retVal.AddRange(belediye.LisansliModuller.Where(m => m.ProjeWSDll != "").Select(m => m.ProjeWSDll));
            return retVal;
        }
    }
}
