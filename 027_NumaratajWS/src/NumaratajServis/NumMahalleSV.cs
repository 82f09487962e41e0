/*
 * Exposes neighbourhood records and place-name lists as service operations, in the same pattern
 * used for villages. Every public method first runs ServisIstekIslemCI.IstekKontrol on the
 * request's ServisKontrol. It then delegates to a NumMahalleCI, NumKoyCI, NumIlCI, NumIlceCI,
 * NumBucakCI or NumGenelParametreCI instance and returns a freshly built response. Islem
 * dispatches record commands by exact string match. The list methods put one DataTable into the
 * response's Data set. Together the list methods cover every level from il down to mahalle, so one
 * client can fill cascading selections through this service alone.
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
    public class NumMahalleSV : INumMahalleSV
    {
        /// <summary>
        /// Returns a NumMahalleType whose MahalleBilgi holds the command's result, or null when
        /// komut is not one of the listed strings.
        /// </summary>
        public NumMahalleType Islem(string komut, NumMahalleType pType)
        {
            string islemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // Stamping happens before the request check and before dispatch, so read commands also
            // receive the tick-based number, and a request without MahalleBilgi throws at this
            // line.
            pType.MahalleBilgi.LogIslemNo = islemNo;

            NumMahalleType ret = new NumMahalleType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                // OKUID looks up by Id; OKUKEY and the navigation commands use KpsKodu.
                ret.MahalleBilgi = new NumMahalleCI().OkuId(pType.MahalleBilgi.Id);
                return ret;
            }

            if (komut == "OKUKEY")
            {
                ret.MahalleBilgi = new NumMahalleCI().OkuKey(pType.MahalleBilgi.KpsKodu);
                return ret;
            }           

            if (komut == "KAYIT")
            {
                // KAYIT and KPSKAYIT both pass the full MahalleBilgi and the ServisKontrol; they
                // differ only in which NumMahalleCI method receives them.
                ret.MahalleBilgi = new NumMahalleCI().Kayit(pType.MahalleBilgi, pType.ServisKontrol);
                return ret;
            }

            if (komut == "KPSKAYIT")
            {
                ret.MahalleBilgi = new NumMahalleCI().KpsKayit(pType.MahalleBilgi, pType.ServisKontrol);
                return ret;
            }

            if (komut == "IPTAL")
            {
                ret.MahalleBilgi = new NumMahalleCI().Iptal(pType.MahalleBilgi, pType.ServisKontrol);
                // For IPTAL, a non-empty SonucAciklama is copied to the response level and
                // IslemSonuc is set to true, which is the only place Islem fills those fields.
                if (ret.MahalleBilgi.SonucAciklama.Length > 0)
                {
                    ret.IslemSonuc = true;
                    ret.IslemSonucAciklama = ret.MahalleBilgi.SonucAciklama;
                }
                return ret;
            }

            if (komut == "KAYITILK" ||
                komut == "KAYITONCEKI" ||
                komut == "KAYITSONRAKI" ||
                komut == "KAYITSON")
            {
                // The command text is forwarded so that one NumMahalleCI method can serve all four
                // of first, previous, next and last.
                ret.MahalleBilgi = new NumMahalleCI().KayitKonumlan(komut, pType.MahalleBilgi.KpsKodu);
                return ret;
            }
            return null;

        }


        /// <summary>
        /// Forwards six filters, adding a mahalle id list and parTur to the KPS code, name and köy
        /// filters used by MahalleListe.
        /// </summary>
        public NumMahalleType UavtMahalleListe(NumMahalleType paramIslem)
        {
            NumMahalleType ret = new NumMahalleType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataTable dtRet = new NumMahalleCI().UavtAktarimMahalleDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaKoyId, paramIslem.aramaKoyIdler, paramIslem.aramaMahalleIdler, paramIslem.parTur);            
            ret.Data.Tables.Add(dtRet);

            return ret;
        }

        public NumMahalleType MahalleListe(NumMahalleType paramIslem)
        {
            NumMahalleType ret = new NumMahalleType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Fills its table through MahalleDoldur rather than the UAVT transfer query, with the
            // köy id and köy id list as the parent filters.
            DataTable dtRet = new NumMahalleCI().MahalleDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaKoyId, paramIslem.aramaKoyIdler);
            ret.Data.Tables.Add(dtRet);

            return ret;
        }
             
        /// <summary>
        /// Unlike the other list methods it takes and returns RaporNumType and passes the whole
        /// request object to NumMahalleCI.MahalleListe, so the filters used are decided there.
        /// </summary>
        public RaporNumType MahalleAramaListe(RaporNumType paramIslem) 
        {
            RaporNumType ret = new RaporNumType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataTable dtRet = new NumMahalleCI().MahalleListe(paramIslem);
            ret.Data.Tables.Add(dtRet);
            return ret;   
        }

        //Genel Parametreden veri çekme
        public NumMahalleType GenelParametreOkuId(NumMahalleType pType)
        {
            NumMahalleType ret = new NumMahalleType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The response carries only genelParametre; MahalleBilgi and Data are left at their
            // defaults.
            ret.genelParametre = new NumGenelParametreCI().OkuId(pType.genelParametre.Id);
            return ret;
        }

        public NumMahalleType UavtIlListe(NumMahalleType paramIslem)
        {
            NumMahalleType ret = new NumMahalleType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataTable dtRet = new NumIlCI().UavtAktarimIlDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi);
            ret.Data.Tables.Add(dtRet);
            return ret;
        }

        public NumMahalleType UavtIlceListe(NumMahalleType paramIslem)
        {
            NumMahalleType ret = new NumMahalleType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataTable dtRet = new NumIlceCI().UavtAktarimIlceDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlId);
            ret.Data.Tables.Add(dtRet);
            return ret;
        }

        public NumMahalleType UavtBucakListe(NumMahalleType paramIslem)
        {
            NumMahalleType ret = new NumMahalleType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataTable dtRet = new NumBucakCI().UavtAktarimBucakDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlceId, paramIslem.aramaIlceIdler);
            ret.Data.Tables.Add(dtRet);
            return ret;
        }

        /// <summary>
        /// Produces the same village list as NumKoySV.UavtKoyListe, wrapped in a NumMahalleType
        /// instead.
        /// </summary>
        public NumMahalleType UavtKoyListe(NumMahalleType paramIslem)
        {
            NumMahalleType ret = new NumMahalleType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataTable dtRet = new NumKoyCI().UavtAktarimKoyDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaBucakId, paramIslem.aramaBucakIdler);
            ret.Data.Tables.Add(dtRet);
            return ret;
        }        
    }
}
