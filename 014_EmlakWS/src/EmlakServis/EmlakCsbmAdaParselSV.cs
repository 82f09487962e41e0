/*
 * Saves, cancels and lists street/block/parcel (CsbmAdaParsel) links. Each method first checks the
 * request's ServisKontrol with ServisIstekIslemCI.IstekKontrol. It then hands the work to
 * Numarataj's EmlakCsbmAdaParselCI and wraps the answer in a new EmlakCsbmAdaParselType.
 */
using System;
using Emlak.Lib.CInterface;
using Kent;
using Emlak.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using System.Data;
using Kent.Common;

using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;
using BelmeRo.WS.CIslem;

namespace Emlak.WS.EmlakServis
{
    public class EmlakCsbmAdaParselSV : IEmlakCsbmAdaParselSV
    {

        public EmlakCsbmAdaParselType Kayit(EmlakCsbmAdaParselType pType)
        {
            // The current DateTime ticks, as text, become LogIslemNo on the incoming record, and
            // this happens before IstekKontrol runs.
            pType.EmlakCsbmAdaParsel.SetDegisenler(pType.EmlakCsbmAdaParsel.LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks));
            EmlakCsbmAdaParselType type = new EmlakCsbmAdaParselType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // IptalOnayi chooses between saving and cancelling. Only the cancel path copies a
            // non-empty SonucAciklama into IslemSonucAciklama with IslemSonuc true.
            if (!pType.IptalOnayi)
            {
                type.EmlakCsbmAdaParsel = new Numarataj.WS.CIslem.EmlakCsbmAdaParselCI().Kayit(pType.EmlakCsbmAdaParsel, pType.ServisKontrol);
            }
            else
            {
                type.EmlakCsbmAdaParsel = new Numarataj.WS.CIslem.EmlakCsbmAdaParselCI().Iptal(pType.EmlakCsbmAdaParsel, pType.ServisKontrol);
                if (type.EmlakCsbmAdaParsel.SonucAciklama.Length > 0)
                {
                    type.IslemSonuc = true;
                    type.IslemSonucAciklama = type.EmlakCsbmAdaParsel.SonucAciklama;
                    return type;
                }
            }
            return type;
        }

        public EmlakCsbmAdaParselType ListeTable(EmlakCsbmAdaParselType pType)
        {
            EmlakCsbmAdaParselType type = new EmlakCsbmAdaParselType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The four search fields are passed through unchanged, and the returned table is the
            // only one placed in Data.
            DataTable dt = new Numarataj.WS.CIslem.EmlakCsbmAdaParselCI().ListeTable(pType.aramaTur, pType.aramaCsbmId, pType.aramaAda, pType.aramaParsel);
            type.Data.Tables.Add(dt);


            return type;
        }
    }
}
