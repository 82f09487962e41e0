/*
 * Handles Cadde records and their detail records through two command dispatchers and two list
 * operations, all built the same way. Where a command runs, the code stamps a tick-based log
 * number on the incoming record. It then checks ServisKontrol with IstekKontrol, calls a new
 * NumCaddeCI or NumCaddeDetayCI and returns a fresh NumCaddeType. Islem works on CaddeBilgi and
 * IslemDetay on CaddeDetayBilgi, so a caller must fill the matching member. Unmatched commands
 * return null.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.ServiceModel;
using Kent.Common;
using BelmeRo.WS.CIslem;
using Numarataj.Lib.CInterface;
using Numarataj.WS.CIslem;


namespace Numarataj.WS.NumaratajServis
{
    public class NumCaddeSV : INumCaddeSV
    {
        public NumCaddeType Islem(string komut, NumCaddeType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            // pType.CaddeBilgi must be non-null, since the stamp is written before the request
            // check.
            pType.CaddeBilgi.LogIslemNo = logIslemNo;

            NumCaddeType result = new NumCaddeType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                result.CaddeBilgi = new NumCaddeCI().OkuId(pType.CaddeBilgi.Id);
                return result;
            }
            else if (komut == "OKUKEY")
            {
                // Cadde records are read by Kodu, not by KpsKodu as in the building and Bucak
                // services.
                result.CaddeBilgi = new NumCaddeCI().OkuKey(pType.CaddeBilgi.Kodu);
                return result;
            }
            else if (komut == "KAYIT")
            {
                result.CaddeBilgi = new NumCaddeCI().Kayit(pType.CaddeBilgi, pType.ServisKontrol);
                return result;
            }
            else if (komut == "KAYITDETAY")
            {
                // KAYITDETAY makes exactly the same Kayit call as KAYIT, so the two commands
                // behave identically here.
                result.CaddeBilgi = new NumCaddeCI().Kayit(pType.CaddeBilgi, pType.ServisKontrol);
                return result;
            }
            else if (komut == "SONKOD")
            {
                // Only Kodu on the result's CaddeBilgi is set; its other fields stay as the new
                // result holds them.
                result.CaddeBilgi.Kodu = new NumCaddeCI().OkuSonKod();
                return result;
            }
            else if (komut == "IPTAL")
            {
                result.CaddeBilgi = new NumCaddeCI().Iptal(pType.CaddeBilgi, pType.ServisKontrol);

                // A non-empty SonucAciklama sets IslemSonuc to true and copies the text. The field
                // must be non-null because its Length is read.
                if (result.CaddeBilgi.SonucAciklama.Length > 0)
                {
                    result.IslemSonuc = true;
                    result.IslemSonucAciklama = result.CaddeBilgi.SonucAciklama;

                }

                return result;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // Forwards the command name and the current Kodu, so KayitKonumlan receives which
                // move was asked for.
                result.CaddeBilgi = new NumCaddeCI().KayitKonumlan(komut, pType.CaddeBilgi.Kodu);
                return result;
            }

            else
            {
                return null;
            }
        }


        public NumCaddeType CaddeListe(NumCaddeType paramIslem)
        {
            NumCaddeType result = new NumCaddeType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Filters only by KPS code and name; no parent id is forwarded.
            DataTable dt = new NumCaddeCI().CaddeDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi);

            result.Data.Tables.Add(dt);

            return result;
        }


        /// <summary>
        /// Works on CaddeDetayBilgi, which must be non-null because it is stamped before the
        /// request check. Only OKUID, KAYIT, KAYITDETAY and IPTAL are matched, and the two save
        /// commands make the same call.
        /// </summary>
        public NumCaddeType IslemDetay(string komut, NumCaddeType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.CaddeDetayBilgi.LogIslemNo = logIslemNo;

            NumCaddeType result = new NumCaddeType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                result.CaddeDetayBilgi = new NumCaddeDetayCI().OkuId(pType.CaddeDetayBilgi.Id);
                return result;
            }
            else if (komut == "KAYIT")
            {
                result.CaddeDetayBilgi = new NumCaddeDetayCI().Kayit(pType.CaddeDetayBilgi, pType.ServisKontrol);
                return result;
            }
            else if (komut == "KAYITDETAY")
            {
                result.CaddeDetayBilgi = new NumCaddeDetayCI().Kayit(pType.CaddeDetayBilgi, pType.ServisKontrol);
                return result;
            }
            else if (komut == "IPTAL")
            {
                result.CaddeDetayBilgi = new NumCaddeDetayCI().Iptal(pType.CaddeDetayBilgi, pType.ServisKontrol);

                // Same rule as Islem: a non-empty SonucAciklama from Iptal sets IslemSonuc and
                // fills IslemSonucAciklama.
                if (result.CaddeDetayBilgi.SonucAciklama.Length > 0)
                {
                    result.IslemSonuc = true;
                    result.IslemSonucAciklama = result.CaddeDetayBilgi.SonucAciklama;

                }

                return result;
            }

            else
            {
                return null;
            }
        }


        public NumCaddeType CaddeDetayListe(NumCaddeType paramIslem)
        {
            NumCaddeType result = new NumCaddeType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Filters by Cadde id, Mahalle id and CSBM id, each a single value from the request.
            DataTable dt = new NumCaddeDetayCI().CaddeDetayDoldur(paramIslem.aramaCaddeId, paramIslem.aramaMahalleId, paramIslem.aramaCsbmId);

            result.Data.Tables.Add(dt);

            return result;
        }



    }
}
