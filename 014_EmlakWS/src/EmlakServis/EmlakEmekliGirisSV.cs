/*
 * Reads a Sicil record by its code and saves Sicil changes through BireyKurum's BvkSicilCI, each
 * after IstekKontrol checks the request's ServisKontrol.
 */
using System;
using BelmeRo.WS.CIslem;
using BireyKurum.WS.CIslem;
using Emlak.Lib;
using Kent;
using Kent.Common;

namespace Emlak.WS.EmlakServis
{
    public class EmlakEmekliGirisSV : IEmlakEmekliGirisSV
    {
        public EmlakEmekliGirisType SicilOkuKey(EmlakEmekliGirisType pType)
        {
            EmlakEmekliGirisType type = new EmlakEmekliGirisType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            type.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
            return type;
        }

        public EmlakEmekliGirisType Kayit(EmlakEmekliGirisType pType)
        {
            // LogIslemNo is the current tick count as text, so the record saved here carries a
            // single stamp.
            pType.Sicil.SetDegisenler(pType.Sicil.LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks));
            EmlakEmekliGirisType type = new EmlakEmekliGirisType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // A code of zero or below is refused with IslemSonuc true and a message, and
            // BvkSicilCI.Kayit is never called.
            if (pType.Sicil.Kodu <= 0L)
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Sicil Kodu tanımlı değil";
                return type;
            }
            type.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().Kayit(pType.Sicil, pType.ServisKontrol);
            return type;
        }
    }
}
