/*
 * Serves commands and list queries for EbysEvrakIlgi records through EbysEvrakIlgiCI, checking the
 * request with ServisIstekIslemCI.IstekKontrol first in every method. Islem reads a record either
 * by its own Id or by its EbysEvrakId, or it saves or cancels one, and hands back the object it
 * was given with the record replaced. The list methods return DataSets. IlgiListe alone takes an
 * EbysSorguKriteri and checks its Istek instead of a ServisKontrol.
 */
using Ebys.Lib.CInterface;
using System.Data;
using Ebys.WS.CIslem;
using BelmeRo.WS.CIslem;

namespace Ebys.WS.EbysServis
{
    /// <summary>
    /// EbysEvrakIlgi
    /// </summary>
    public class EbysEvrakIlgi : IEbysEvrakIlgi
    {

        /// <summary>
        /// İşlem
        /// OKUID
        /// KAYIT
        /// IPTAL
        /// </summary>
        /// <param name="komut"></param>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public EbysEvrakIlgiType Islem(string komut, EbysEvrakIlgiType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Commands are matched exactly and case-sensitively; anything else returns null.
            if (komut == "OKUID")
            {
                paramIslem.EbysEvrakIlgiBilgisi = new EbysEvrakIlgiCI().OkuId(paramIslem.EbysEvrakIlgiBilgisi.Id);
                return paramIslem;
            }
            if (komut == "OKUIDEVRAK")
            {
                // OKUIDEVRAK reads by the record's EbysEvrakId through the two-argument OkuId with
                // a fixed 0, so the incoming Id is ignored.
                paramIslem.EbysEvrakIlgiBilgisi = new EbysEvrakIlgiCI().OkuId(paramIslem.EbysEvrakIlgiBilgisi.EbysEvrakId, 0);
                return paramIslem;
            }
            if (komut == "KAYIT")
            {
                // Saving sets no result flags here, unlike IPTAL.
                paramIslem.EbysEvrakIlgiBilgisi = new EbysEvrakIlgiCI().Kayit(paramIslem.EbysEvrakIlgiBilgisi, paramIslem.ServisKontrol);

                return paramIslem;
            }
            if (komut == "IPTAL")
            {
                paramIslem.EbysEvrakIlgiBilgisi = new EbysEvrakIlgiCI().Iptal(paramIslem.EbysEvrakIlgiBilgisi, paramIslem.ServisKontrol);
                // A non-empty SonucAciklama sets IslemSonuc and copies the text. SonucAciklama
                // must not be null.
                if (paramIslem.EbysEvrakIlgiBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysEvrakIlgiBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            return null;
        }

        /// <summary>
        /// EvrakIlgiDoldur
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public DataSet EvrakIlgiDoldur(EbysEvrakIlgiType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            EbysEvrakIlgiType rIslem = new EbysEvrakIlgiType();

            // EvrakIlgiDoldur and IlgiAl take the same document id, unit id and name, so one
            // request object can drive both.
            rIslem.gridListe = new EbysEvrakIlgiCI().EvrakIlgiDoldur(paramIslem.aramaEvrakID, paramIslem.aramaBirimID, paramIslem.aramaAdi);
            return rIslem.gridListe;
        }

        /// <summary>
        /// IlgiAl
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public DataSet IlgiAl(EbysEvrakIlgiType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            EbysEvrakIlgiType rIslem = new EbysEvrakIlgiType();

            rIslem.gridListe = new EbysEvrakIlgiCI().IlgiAl(paramIslem.aramaEvrakID, paramIslem.aramaBirimID, paramIslem.aramaAdi);
            return rIslem.gridListe;
        }

        /// <summary>
        /// IlgiListe
        /// </summary>
        /// <param name="kriter"></param>
        /// <returns></returns>
        public DataSet IlgiListe(EbysSorguKriteri kriter)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            // IlgiDoldur is static and receives the whole criteria object.
            return EbysEvrakIlgiCI.IlgiDoldur(kriter);
        }
    }
}
