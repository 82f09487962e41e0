/*
 * Serves SicilGrup records through separate methods instead of a single command switch. Each
 * method checks ServisKontrol with IstekKontrol before calling a fresh SbtSicilGrupCI. Only Kayit
 * and Iptal stamp a tick-based LogIslemNo on the incoming record. SabitKayit writes two fixed
 * groups through KayitSabit. KayitKonumlan keeps the four navigation commands and returns null for
 * anything else. sicilGrupDoldur and Liste run the same three-field search, the first returning a
 * DataTable inside the wrapper's Data and the second returning the result in Liste.
 */
using SabitTanitimlar.WS.CIslem;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntSicilGrupSV : Lib.CInterface.ITntSicilGrupSV
    {
        //OKUID-OKUKEY-KAYIT-IPTAL

        public Lib.CInterface.SbtSicilGrupType OkuId(Lib.CInterface.SbtSicilGrupType pType)
        {
            Lib.CInterface.SbtSicilGrupType rType = new Lib.CInterface.SbtSicilGrupType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            rType.SicilGrup = new SbtSicilGrupCI().OkuId(pType.SicilGrup.Id);
            return rType;
        }

        public Lib.CInterface.SbtSicilGrupType OkuKey(Lib.CInterface.SbtSicilGrupType pType)
        {
            Lib.CInterface.SbtSicilGrupType rType = new Lib.CInterface.SbtSicilGrupType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            rType.SicilGrup = new SbtSicilGrupCI().OkuKey(pType.SicilGrup.Kodu);
            return rType;
        }

        public Lib.CInterface.SbtSicilGrupType Kayit(Lib.CInterface.SbtSicilGrupType pType)
        {
            // The tick-based log number goes on pType.SicilGrup before the request check, so the
            // record must be present even if the check rejects the call.
            string strIslemNo = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.SicilGrup.LogIslemNo = strIslemNo;
            Lib.CInterface.SbtSicilGrupType rType = new Lib.CInterface.SbtSicilGrupType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            rType.SicilGrup = new SbtSicilGrupCI().Kayit(pType.SicilGrup, pType.ServisKontrol);
            return rType;
        }

        public Lib.CInterface.SbtSicilGrupType Iptal(Lib.CInterface.SbtSicilGrupType pType)
        {
            string strIslemNo = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.SicilGrup.LogIslemNo = strIslemNo;
            Lib.CInterface.SbtSicilGrupType rType = new Lib.CInterface.SbtSicilGrupType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            rType.SicilGrup = new SbtSicilGrupCI().Iptal(pType.SicilGrup, pType.ServisKontrol);

            // A non-empty SonucAciklama after the cancel sets IslemSonuc and copies the text; an
            // empty one leaves both fields at their constructor values.
            if (rType.SicilGrup.SonucAciklama.Length > 0)
            {
                rType.IslemSonuc = true;
                rType.IslemSonucAciklama = rType.SicilGrup.SonucAciklama;
            }

            return rType;
        }

        /// <summary>
        /// Writes two fixed groups, Id and Kodu 1 named PERSONEL and Id and Kodu 2 named PLAKALAR,
        /// through KayitSabit. Each field is assigned and then passed to SetDegisenler right after.
        /// </summary>
        public Lib.CInterface.SbtSicilGrupType SabitKayit(Lib.CInterface.SbtSicilGrupType pType)
        {
            Lib.CInterface.SbtSicilGrupType rType = new Lib.CInterface.SbtSicilGrupType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            //PersonelGrup - 1
            Lib.CLib.SbtSicilGrupCL gT = new Lib.CLib.SbtSicilGrupCL();

            gT.Id = 1;
            gT.SetDegisenler(gT.Id);

            gT.Kodu = 1;
            gT.SetDegisenler(gT.Kodu);

            gT.Adi = "PERSONEL";
            gT.SetDegisenler(gT.Adi);

            new SbtSicilGrupCI().KayitSabit(gT, pType.ServisKontrol);

            //PlakaGrup - 2
            gT = new Lib.CLib.SbtSicilGrupCL();

            // gT was replaced with a new object just above, so nothing set on the first group
            // carries into the second.
            gT.Id = 2;
            gT.SetDegisenler(gT.Id);

            gT.Kodu = 2;
            gT.SetDegisenler(gT.Kodu);

            gT.Adi = "PLAKALAR";
            gT.SetDegisenler(gT.Adi);

            new SbtSicilGrupCI().KayitSabit(gT, pType.ServisKontrol);

            // The wrapper returned holds nothing from the two saves; the results of KayitSabit are
            // not kept.
            return rType;
        }

        public Lib.CInterface.SbtSicilGrupType KayitKonumlan(string komut, Lib.CInterface.SbtSicilGrupType pType)
        {
            Lib.CInterface.SbtSicilGrupType rType = new Lib.CInterface.SbtSicilGrupType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Only the four navigation strings, matched exactly, reach SbtSicilGrupCI; the record
            // is located from Kodu.
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                rType.SicilGrup = new SbtSicilGrupCI().KayitKonumlan(komut, pType.SicilGrup.Kodu);
                return rType;
            }

            // Any other komut returns null rather than an empty wrapper.
            return null;
        }

        public Lib.CInterface.SbtSicilGrupType sicilGrupDoldur(Lib.CInterface.SbtSicilGrupType paramIslem)
        {
            Lib.CInterface.SbtSicilGrupType rType = new Lib.CInterface.SbtSicilGrupType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            System.Data.DataTable dt = new SbtSicilGrupCI().SicilGrupDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);

            // rType.Data must already exist after construction. DataTableCollection.Add throws if
            // the table already belongs to another DataSet.
            rType.Data.Tables.Add(dt);
            return rType;
        }

        public Lib.CInterface.SbtSicilGrupType Liste(Lib.CInterface.SbtSicilGrupType pType)
        {
            Lib.CInterface.SbtSicilGrupType rType = new Lib.CInterface.SbtSicilGrupType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            rType.Liste = new SbtSicilGrupCI().Liste(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            return rType;
        }
    }
}
