/*
 * Routes a command string for application documents to a new RhBasvuruBelgeCI and wraps the result
 * in a new RhBasvuruBelgeType. Both methods first hand the caller's ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol, then read, save, cancel or list.
 */
namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    using BelmeRo.WS.CIslem;
    using ZabitaRuhsat.Lib.CLib;
    using ZabitaRuhsat.Lib.CInterface;
    using ZabitaRuhsat.WS.CIslem;

    public class RhBasvuruBelgeSV : IRhBasvuruBelgeSV
    {
        public RhBasvuruBelgeType Islem(string komut, RhBasvuruBelgeType pType)
        {
            RhBasvuruBelgeType typeRetrun = new RhBasvuruBelgeType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Commands are compared with ordinal, case-sensitive ==, so any text other than OKUID,
            // KAYIT or IPTAL, including lower-case forms, reaches the final return null.
            if (komut == "OKUID")
            {
                typeRetrun.BelgeBilgisi = new RhBasvuruBelgeCI().OkuId(pType.BelgeBilgisi.Id);
                return typeRetrun;
            }
            if (komut == "KAYIT")
            {
                typeRetrun.BelgeBilgisi = new RhBasvuruBelgeCI().Kayit(pType.BelgeBilgisi, pType.ServisKontrol);
                return typeRetrun;
            }
            if (komut == "IPTAL")
            {
                typeRetrun.BelgeBilgisi = new RhBasvuruBelgeCI().Iptal(pType.BelgeBilgisi, pType.ServisKontrol);
                // Only a non-empty SonucAciklama from the cancel sets IslemSonuc to true and
                // copies the text into the envelope. An empty one leaves both fields as the new
                // object had them.
                if (typeRetrun.BelgeBilgisi.SonucAciklama.Length > 0)
                {
                    typeRetrun.IslemSonuc = true;
                    typeRetrun.IslemSonucAciklama = typeRetrun.BelgeBilgisi.SonucAciklama;
                }
                return typeRetrun;
            }
            return null;
        }

        public System.Data.DataSet GridListe(RhBasvuruBelgeType paramIslem)
        {
            RhBasvuruBelgeType type = new RhBasvuruBelgeType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            type.dsTurBelge = new RhBasvuruBelgeCI().gridDoldur(paramIslem.aramaRuhsatBasvuruID);

            return type.dsTurBelge;
        }
    }
}
