/*
 * Exposes maintenance of the issue-reason lookup table, keyed by a single Kodu. After IstekKontrol
 * checks the request's ServisKontrol, Islem sends each recognised command to a new
 * TntRhVerilisNedenCI and returns a fresh response object. GridListe returns a filtered list in
 * the same way. Cancellation is the one branch that also reports a result message through the
 * response's IslemSonuc fields.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using ZabitaRuhsat.Lib.CInterface;
using System.Data;

namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    public class TntRhVerilisNedenSV : ZabitaRuhsat.Lib.CInterface.ITntRhVerilisNedenSV
    {
        /// <summary>
        /// Any command outside the listed strings, including one in lower case, returns null.
        /// </summary>
        public TntRhVerilisNedenType Islem(string komut, TntRhVerilisNedenType pType)
        {
            TntRhVerilisNedenType cType = new TntRhVerilisNedenType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                cType.VerilisNedenBilgisi = new ZabitaRuhsat.WS.CIslem.TntRhVerilisNedenCI().OkuId(pType.VerilisNedenBilgisi.Id);
                return cType;
            }

            else if (komut == "OKUKEY")
            {
                // Looks up by Kodu only; no year, type or flag takes part.
                cType.VerilisNedenBilgisi = new ZabitaRuhsat.WS.CIslem.TntRhVerilisNedenCI().OkuKey(pType.VerilisNedenBilgisi.Kodu);
                return cType;
            }

            else if (komut == "KAYIT")
            {
                cType.VerilisNedenBilgisi = new ZabitaRuhsat.WS.CIslem.TntRhVerilisNedenCI().Kayit(pType.VerilisNedenBilgisi, pType.ServisKontrol);
                return cType;
            }

            else if (komut == "IPTAL")
            {
                cType.VerilisNedenBilgisi = new ZabitaRuhsat.WS.CIslem.TntRhVerilisNedenCI().Iptal(pType.VerilisNedenBilgisi, pType.ServisKontrol);

                // A message from the cancel call, for example a non-empty SonucAciklama, sets
                // IslemSonuc to true and copies the text. An empty message leaves IslemSonuc
                // unchanged. The text must be non-null, since Length is read.
                if (cType.VerilisNedenBilgisi.SonucAciklama.Length > 0)
                {
                    cType.IslemSonuc = true;
                    cType.IslemSonucAciklama = cType.VerilisNedenBilgisi.SonucAciklama;
                }

                return cType;
            }

            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                cType.VerilisNedenBilgisi = new ZabitaRuhsat.WS.CIslem.TntRhVerilisNedenCI().KayitKonumlan(komut, pType.VerilisNedenBilgisi.Kodu);
                return cType;
            }

            else if (komut == "SONKOD")
            {
                // Takes no arguments and writes only Kodu on the response's record.
                cType.VerilisNedenBilgisi.Kodu = new ZabitaRuhsat.WS.CIslem.TntRhVerilisNedenCI().OkuSonKod();
                return cType;
            }

            return null;
        }

        /// <summary>
        /// Passes the three search fields to gridDoldur and returns dsVerilisNeden, the DataSet it
        /// produced.
        /// </summary>
        public DataSet GridListe(TntRhVerilisNedenType paramIslem)
        {
            TntRhVerilisNedenType cType = new TntRhVerilisNedenType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            cType.dsVerilisNeden = new ZabitaRuhsat.WS.CIslem.TntRhVerilisNedenCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return cType.dsVerilisNeden;
        }
    }
}
