/*
 * A per-call service that edits and reads tapu tariff types. Islem chooses an EmlakTapuTarifTipiCI
 * operation from a command string, while Liste and BolgeDoldur return search results. Each method
 * checks ServisKontrol and returns a new EmlakTapuTarifTipiType.
 */
using System;
namespace Emlak.WS.EmlakServis
{
    using System.Data.Common;
    using System.ServiceModel;
    using System.Transactions;
    using Emlak.Lib.CInterface;
    using Emlak.Lib.CLib;
    using Emlak.WS.CIslem;
    using BireyKurum.WS.CIslem;
    using BelmeRo.WS.CIslem;
    using TakbisV1.WS.CIslem;
    using Kent.Common;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, Namespace = "DORLEZA")]
    public class EmlakTapuTarifTipiSV : IEmlakTapuTarifTipiSV
    {
        public EmlakTapuTarifTipiType Islem(string komut, EmlakTapuTarifTipiType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // The log number is written before the request check and before the command is
            // examined. pType.TapuTarifTipi must therefore be non-null even for read commands.
            pType.TapuTarifTipi.LogIslemNo = logIslemNo;
            EmlakTapuTarifTipiType TipDon = new EmlakTapuTarifTipiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The commands are compared exactly and case-sensitively. Any text not matched by
            // these branches makes Islem return null instead of a reply object.
            if (komut == "OKUID")
            {
                TipDon.TapuTarifTipi = new EmlakTapuTarifTipiCI().OkuId(pType.TapuTarifTipi.Id);
                return TipDon;
            }
            else if (komut == "OKUKEY")
            {
                TipDon.TapuTarifTipi = new EmlakTapuTarifTipiCI().OkuKey(pType.TapuTarifTipi.Kodu);
                return TipDon;
            }
            else if (komut == "KAYIT")
            {
                TipDon.TapuTarifTipi = new EmlakTapuTarifTipiCI().Kayit(pType.TapuTarifTipi, pType.ServisKontrol);
                return TipDon;
            }
            else if (komut == "IPTAL")
            {
                TipDon.TapuTarifTipi = new EmlakTapuTarifTipiCI().Iptal(pType.TapuTarifTipi, pType.ServisKontrol);
                // Any non-empty cancellation message sets IslemSonuc to true and copies the
                // message into IslemSonucAciklama.
                if (TipDon.TapuTarifTipi.SonucAciklama.Length > 0)
                {
                    TipDon.IslemSonuc = true;
                    TipDon.IslemSonucAciklama = TipDon.TapuTarifTipi.SonucAciklama;
                }
                return TipDon;
            }
            else if (komut == ("KAYITILK") || komut == ("KAYITONCEKI") || komut == ("KAYITSONRAKI") || komut == ("KAYITSON"))
            {
                // The four navigation commands pass the command text itself and the current Kodu
                // to KayitKonumlan.
                TipDon.TapuTarifTipi = new EmlakTapuTarifTipiCI().KayitKonumlan(komut, pType.TapuTarifTipi.Kodu);
                return TipDon;
            }
            else
                return null;
        }

        public EmlakTapuTarifTipiType Liste(EmlakTapuTarifTipiType pType)
        {
            EmlakTapuTarifTipiType TipDon = new EmlakTapuTarifTipiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The search result goes into the Liste property, while BolgeDoldur places its result
            // as a table in Data.
            TipDon.Liste = new EmlakTapuTarifTipiCI().Liste(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            return TipDon;
        }
        public EmlakTapuTarifTipiType BolgeDoldur(EmlakTapuTarifTipiType paramIslem)
        {

            EmlakTapuTarifTipiType TipDon = new EmlakTapuTarifTipiType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

           // The region list uses the same three search fields as Liste.
           var rt= new EmlakTapuTarifTipiCI().BolgeListe(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            TipDon.Data.Tables.Add(rt);

            return TipDon;
        }
    }
}
