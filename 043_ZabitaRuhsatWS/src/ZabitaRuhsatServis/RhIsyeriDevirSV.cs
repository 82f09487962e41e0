/*
 * Exposes service operations for business-licence transfer records: a command-dispatching Islem
 * method and a list query. Both operations first pass the caller's ServisKontrol to IstekKontrol,
 * then build a fresh response object and fill it from a new RhIsyeriDevirCI instance. The class
 * has no fields, so no state carries over between calls.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using ZabitaRuhsat.Lib.CInterface;
using System.Data;

namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    public class RhIsyeriDevirSV : ZabitaRuhsat.Lib.CInterface.IRhIsyeriDevirSV
    {
        /// <summary>
        /// Matches komut with case-sensitive ordinal string comparison, so "okuid" is not
        /// recognised. Any text other than the four listed commands reaches the final line and
        /// returns null instead of a response object.
        /// </summary>
        public RhIsyeriDevirType Islem(string komut, RhIsyeriDevirType pType)
        {
            RhIsyeriDevirType cType = new RhIsyeriDevirType();

            // Runs before komut is examined, so even an unrecognised command is checked first.
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                cType.IsyeriRuhsatiDevirBilgisi = new ZabitaRuhsat.WS.CIslem.RhIsyeriDevirCI().OkuId(pType.IsyeriRuhsatiDevirBilgisi.Id);
                return cType;
            }

            else if (komut == "OKUKEY")
            {
                return cType;
            }

            else if (komut == "KAYIT")
            {
                cType.IsyeriRuhsatiDevirBilgisi = new ZabitaRuhsat.WS.CIslem.RhIsyeriDevirCI().Kayit(pType.IsyeriRuhsatiDevirBilgisi, pType.ServisKontrol);
                return cType;
            }

            else if (komut == "IPTAL")
            {
                cType.IsyeriRuhsatiDevirBilgisi = new ZabitaRuhsat.WS.CIslem.RhIsyeriDevirCI().Iptal(pType.IsyeriRuhsatiDevirBilgisi, pType.ServisKontrol);
                return cType;
            }

            return null;
        }

        /// <summary>
        /// Passes only paramRuhsatId from the request to DevirListesi. The DataSet is returned
        /// directly; the wrapper object only carries it between the two statements.
        /// </summary>
        public DataSet RuhsatDevirListesi(RhIsyeriDevirType paramIslem)
        {
            RhIsyeriDevirType cType = new RhIsyeriDevirType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            cType.dsListe = new ZabitaRuhsat.WS.CIslem.RhIsyeriDevirCI().DevirListesi(paramIslem.paramRuhsatId);

            return cType.dsListe;
        }
    }
}
