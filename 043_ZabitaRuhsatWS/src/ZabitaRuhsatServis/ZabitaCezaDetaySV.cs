/*
 * Handles the detail lines of a penalty record. Islem routes OKUID, KAYIT and IPTAL to a new
 * ZabitaCezaDetayCI after ServisIstekIslemCI.IstekKontrol receives ServisKontrol.
 * ZabitaCezaDEtayListesi lists the lines of one penalty by paramZabitaCezaId.
 */
namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    using BelmeRo.WS.CIslem;
    using ZabitaRuhsat.Lib.CInterface;
    using ZabitaRuhsat.WS.CIslem;


    public class ZabitaCezaDetaySV : IZabitaCezaDetaySV
    {
        public ZabitaRuhsat.Lib.CInterface.ZabitaCezaDetayType Islem(string komut, ZabitaRuhsat.Lib.CInterface.ZabitaCezaDetayType pType)
        {
            ZabitaRuhsat.Lib.CInterface.ZabitaCezaDetayType typeRetrun = new ZabitaRuhsat.Lib.CInterface.ZabitaCezaDetayType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKUID")
            {
                typeRetrun.ZabitaCezaDetayBilgisi = new ZabitaRuhsat.WS.CIslem.ZabitaCezaDetayCI().OkuId(pType.ZabitaCezaDetayBilgisi.Id);
                return typeRetrun;
            }
            if (komut == "KAYIT")
            {
                typeRetrun.ZabitaCezaDetayBilgisi = new ZabitaRuhsat.WS.CIslem.ZabitaCezaDetayCI().Kayit(pType.ZabitaCezaDetayBilgisi, pType.ServisKontrol);
                return typeRetrun;
            }
            if (komut == "IPTAL")
            {
                // The cancelled record is returned as ZabitaCezaDetayCI gives it. IslemSonuc and
                // IslemSonucAciklama are not set, so any result text stays inside
                // ZabitaCezaDetayBilgisi.
                typeRetrun.ZabitaCezaDetayBilgisi = new ZabitaRuhsat.WS.CIslem.ZabitaCezaDetayCI().Iptal(pType.ZabitaCezaDetayBilgisi, pType.ServisKontrol);
                return typeRetrun;
            }
            // Unknown command text returns null.
            return null;
        }

        public System.Data.DataSet ZabitaCezaDEtayListesi(ZabitaRuhsat.Lib.CInterface.ZabitaCezaDetayType paramIslem)
        {
            ZabitaRuhsat.Lib.CInterface.ZabitaCezaDetayType type = new ZabitaRuhsat.Lib.CInterface.ZabitaCezaDetayType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Keyed by paramZabitaCezaId, while ZabitaCezaSV.CezaDetayDoldur reaches the same
            // DetayListesi with aramaKodu.
            type.dsListe = new ZabitaRuhsat.WS.CIslem.ZabitaCezaDetayCI().DetayListesi(paramIslem.paramZabitaCezaId);

            return type.dsListe;
        }
    }
}
