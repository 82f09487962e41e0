/*
 * Exposes village records and place-name lists as service operations. Every public method first
 * passes the request's ServisKontrol to ServisIstekIslemCI.IstekKontrol. It then hands the work to
 * a NumKoyCI, NumIlCI, NumIlceCI, NumBucakCI or NumGenelParametreCI instance and wraps the result
 * in a fresh NumKoyType. Record operations go through Islem, which picks a branch by command
 * string. List operations return a single DataTable inside the response's Data set.
 */
using Kent.Common;
using Numarataj.Lib.CInterface;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;
using BelmeRo.WS.CIslem; 
using System;
using System.Data;
using System.Web;
using System.Web.Services;

namespace Numarataj.WS.NumaratajServis
{
    public class NumKoySV : INumKoySV
    {
        /// <summary>
        /// Returns a new NumKoyType whose KoyBilgi holds the result of the chosen command; an
        /// unrecognised command returns null instead of an empty response.
        /// </summary>
        public NumKoyType Islem(string komut, NumKoyType pType)
        {
            // The tick-based number is written into the incoming KoyBilgi before any branch runs,
            // so every command, including the reads, carries it into NumKoyCI; a null KoyBilgi
            // fails here.
            string islemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.KoyBilgi.LogIslemNo = islemNo;

            NumKoyType ret = new NumKoyType();
            // The request check runs before the command is looked at, so no branch can skip it.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                // OKUID reads by Id, while OKUKEY and the positioning commands below look up by
                // KpsKodu.
                ret.KoyBilgi = new NumKoyCI().OkuId(pType.KoyBilgi.Id);
                return ret;
            }

            if (komut == "OKUKEY")
            {
                ret.KoyBilgi = new NumKoyCI().OkuKey(pType.KoyBilgi.KpsKodu);
                return ret;
            }

            if (komut == "KAYIT")
            {
                ret.KoyBilgi = new NumKoyCI().Kayit(pType.KoyBilgi, pType.ServisKontrol);
                return ret;
            }

            if (komut == "KPSKAYIT")
            {
                ret.KoyBilgi = new NumKoyCI().KpsKayit(pType.KoyBilgi, pType.ServisKontrol);
                return ret;
            }

            if (komut == "IPTAL")
            {
                ret.KoyBilgi = new NumKoyCI().Iptal(pType.KoyBilgi, pType.ServisKontrol);
                // Only IPTAL maps a non-empty SonucAciklama onto the response's IslemSonuc and
                // IslemSonucAciklama; other commands leave those fields unset and report only
                // through KoyBilgi.
                if (ret.KoyBilgi.SonucAciklama.Length > 0)
                {
                    ret.IslemSonuc = true;
                    ret.IslemSonucAciklama = ret.KoyBilgi.SonucAciklama;
                }
                return ret;
            }

            // The four navigation commands share one call, and the command text itself is passed
            // on so that NumKoyCI can tell first, previous, next and last apart.
            if (komut == "KAYITILK" ||
                komut == "KAYITONCEKI" ||
                komut == "KAYITSONRAKI" ||
                komut == "KAYITSON")
            {
                ret.KoyBilgi = new NumKoyCI().KayitKonumlan(komut, pType.KoyBilgi.KpsKodu);
                return ret;
            }
            // Reached only when komut matches none of the exact, case-sensitive strings above.
            return null;

        }

        /// <summary>
        /// The filters are passed through unchanged: KPS code, name, one bucak id and a bucak id
        /// list, in that order.
        /// </summary>
        public NumKoyType UavtKoyListe(NumKoyType paramIslem)
        {
            NumKoyType ret = new NumKoyType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataTable dtRet = new NumKoyCI().UavtAktarimKoyDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaBucakId, paramIslem.aramaBucakIdler);
            // The table is added to the response's Data set without any other processing, so
            // callers read it as the only table there.
            ret.Data.Tables.Add(dtRet);
            
            return ret;
        }

        /// <summary>
        /// Takes the same four filters as UavtKoyListe but fills its table through KoyDoldur
        /// instead of the UAVT transfer query.
        /// </summary>
        public NumKoyType KoyListe(NumKoyType paramIslem)
        {
            NumKoyType ret = new NumKoyType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataTable dtRet = new NumKoyCI().KoyDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaBucakId, paramIslem.aramaBucakIdler);
            ret.Data.Tables.Add(dtRet);

            return ret;
        }

        //Genel Parametreden veri çekme
        public NumKoyType GenelParametreOkuId(NumKoyType pType)
        {
            NumKoyType ret = new NumKoyType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Only genelParametre is filled on the response; KoyBilgi and Data stay at their
            // defaults.
            ret.genelParametre = new NumGenelParametreCI().OkuId(pType.genelParametre.Id);
            return ret;
        }

        public NumKoyType UavtIlListe(NumKoyType paramIslem)
        {
            NumKoyType ret = new NumKoyType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataTable dtRet = new NumIlCI().UavtAktarimIlDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi);
            ret.Data.Tables.Add(dtRet);
            return ret;
        }

        public NumKoyType UavtIlceListe(NumKoyType paramIslem)
        {
            NumKoyType ret = new NumKoyType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The ilçe list is narrowed by a single il id; the bucak list below instead takes both
            // one id and an id list.
            DataTable dtRet = new NumIlceCI().UavtAktarimIlceDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlId);
            ret.Data.Tables.Add(dtRet);
            return ret;
        }

        public NumKoyType UavtBucakListe(NumKoyType paramIslem)
        {
            NumKoyType ret = new NumKoyType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataTable dtRet = new NumBucakCI().UavtAktarimBucakDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlceId, paramIslem.aramaIlceIdler);
            ret.Data.Tables.Add(dtRet);
            return ret;
        }
    }
}
