/*
 * Manages the documents required per licence type. Islem routes OKUID, KAYIT and IPTAL to a new
 * TntRhTurBelgeCI and wraps the record in a new TntRhTurBelgeType. GridListe lists the documents
 * of one type by aramaRuhsatTurID, and RhTurListele lists licence types from which that id can be
 * picked. Every method passes ServisKontrol to ServisIstekIslemCI.IstekKontrol before any data
 * access.
 */
namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    using System.Data;
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using BelmeRo.WS.CIslem;
    using ZabitaRuhsat.Lib.CInterface;
    using ZabitaRuhsat.WS.CIslem;

    public class TntRhTurBelgeSV : ITntRhTurBelgeSV
    {
        public TntRhTurBelgeType Islem(string komut, TntRhTurBelgeType pType)
        {
            TntRhTurBelgeType typeRetrun = new TntRhTurBelgeType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKUID")
            {
                typeRetrun.RuhsatTurBelgeBilgisi = new TntRhTurBelgeCI().OkuId(pType.RuhsatTurBelgeBilgisi.Id);
                return typeRetrun;
            }
            if (komut == "KAYIT")
            {
                typeRetrun.RuhsatTurBelgeBilgisi = new TntRhTurBelgeCI().Kayit(pType.RuhsatTurBelgeBilgisi, pType.ServisKontrol);
                return typeRetrun;
            }
            if (komut == "IPTAL")
            {
                typeRetrun.RuhsatTurBelgeBilgisi = new TntRhTurBelgeCI().Iptal(pType.RuhsatTurBelgeBilgisi, pType.ServisKontrol);
                // A cancel reports success to the caller only when the returned record carries a
                // non-empty SonucAciklama, which is then copied into IslemSonucAciklama.
                if (typeRetrun.RuhsatTurBelgeBilgisi.SonucAciklama.Length > 0)
                {
                    typeRetrun.IslemSonuc = true;
                    typeRetrun.IslemSonucAciklama = typeRetrun.RuhsatTurBelgeBilgisi.SonucAciklama;
                }
                return typeRetrun;
            }
            // Any other command text returns null.
            return null;
        }

        public System.Data.DataSet GridListe(TntRhTurBelgeType paramIslem)
        {
            TntRhTurBelgeType type = new TntRhTurBelgeType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            type.dsTurBelge = new TntRhTurBelgeCI().gridDoldur(paramIslem.aramaRuhsatTurID);

            return type.dsTurBelge;
        }

        public DataSet RhTurListele(TntRhTurBelgeType paramIslem)
        {
            TntRhTurBelgeType type = new TntRhTurBelgeType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Filters licence types by aramaTuru, aramaKodu and aramaAdi taken from the same
            // envelope type.
            type.dsTurBelge = new TntRhTurCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);

            return type.dsTurBelge;
        }
    }
}
