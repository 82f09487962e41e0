/*
 * Handles archive file records. Each call checks the caller's ServisKontrol, then works through a
 * new ArsivDosyalarCI. Islem dispatches on a command string and writes the result into the same
 * ArsivDosyalarType it received before returning it. It returns null when the command is unknown
 * or a save precondition fails. The list methods pass the request's search fields through and
 * return the DataSet they get back. Signature content is written only when the given user and
 * password equal two application settings.
 */
using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using BelmeRo.WS.CIslem;
using System;
using System.Data;

namespace Ebys.WS.EbysServis
{
    public class ArsivDosyalar : IArsivDosyalar
    {
        /// <summary>
        /// Commands are compared case-sensitively with ==, so "okuid" falls through to null. OKUID
        /// reads by Id. LOGOKUID reads by Id together with the caller's KullaniciId and LinkNo.
        /// OKUUSTYAZI reads by BelgeId.
        /// </summary>
        public ArsivDosyalarType Islem(string komut, ArsivDosyalarType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.ArsivDosyalarBilgisi = new ArsivDosyalarCI().OkuId(paramIslem.ArsivDosyalarBilgisi.Id, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "LOGOKUID")
            {
                paramIslem.ArsivDosyalarBilgisi = new ArsivDosyalarCI().LogIcinOkuId(paramIslem.ArsivDosyalarBilgisi.Id, paramIslem.ServisKontrol.KullaniciId, paramIslem.ServisKontrol.LinkNo, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "OKUUSTYAZI")
            {
                paramIslem.ArsivDosyalarBilgisi = new ArsivDosyalarCI().OkuUstYazi(paramIslem.ArsivDosyalarBilgisi.BelgeId, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                // A record is saved only when BelgeId is positive. For example, BelgeId 0 skips
                // the save, leaves the else-if chain and ends in return null.
                if (paramIslem.ArsivDosyalarBilgisi.BelgeId > 0)
                {
                    paramIslem.ArsivDosyalarBilgisi = new ArsivDosyalarCI().Kayit(paramIslem.ArsivDosyalarBilgisi, paramIslem.ServisKontrol, paramIslem.paramBelge);
                    return paramIslem;
                }
            }
            else if (komut == "KAYITUPDATE")
            {
                // An update needs a positive Id; otherwise this command also ends in return null.
                if (paramIslem.ArsivDosyalarBilgisi.Id > 0)
                {
                    paramIslem.ArsivDosyalarBilgisi = new ArsivDosyalarCI().KayitUpdate(paramIslem.ArsivDosyalarBilgisi, paramIslem.ServisKontrol);
                    return paramIslem;
                }
            }
            else if (komut == "IPTAL")
            {
                paramIslem.ArsivDosyalarBilgisi = new ArsivDosyalarCI().Iptal(paramIslem.ArsivDosyalarBilgisi, paramIslem.ServisKontrol);
                // A non-empty SonucAciklama from Iptal sets IslemSonuc to true and copies the text
                // up. With empty text the flag keeps its incoming value. A null SonucAciklama
                // would throw here.
                if (paramIslem.ArsivDosyalarBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.ArsivDosyalarBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // SONKOD ignores the incoming record and replaces it with what OkuSonKod returns
                // for the fixed key "SONKOD".
                paramIslem.ArsivDosyalarBilgisi = new ArsivDosyalarCI().OkuSonKod("SONKOD");
                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                return paramIslem;
            }

            return null;
        }

        /// <summary>
        /// Stores the given bytes through KayitEk under the same positive-BelgeId rule as KAYIT;
        /// otherwise it returns null.
        /// </summary>
        public ArsivDosyalarType IslemBelgeKayit(ArsivDosyalarType paramIslem, byte[] paramBelgeByte)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (paramIslem.ArsivDosyalarBilgisi.BelgeId > 0)
            {
                paramIslem.ArsivDosyalarBilgisi = new ArsivDosyalarCI().KayitEk(paramIslem.ArsivDosyalarBilgisi, paramIslem.ServisKontrol, paramBelgeByte);
                return paramIslem;
            }

            return null;
        }

        public DataSet ArsivGridListe(ArsivDosyalarType paramIslem)
        {
            // The new ArsivDosyalarType only carries the DataSet back; paramIslem itself is not
            // modified.
            ArsivDosyalarType per = new ArsivDosyalarType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            per.gridListe = new ArsivDosyalarCI().ArsivGridDoldur(paramIslem.aramaTuru,paramIslem.aramaBelgeId, paramIslem.aramaTabloAdi, paramIslem.aramaUstyaziBilgisiniGetirme, paramIslem.aramaIptalGetir);
            return per.gridListe;
        }


        public DataSet GelenGidenArsivListe(ArsivDosyalarType paramIslem)
        {
            ArsivDosyalarType per = new ArsivDosyalarType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            per.gridListe = new ArsivDosyalarCI().GelenGidenEvrakEkDoldur(paramIslem.aramaTuru, paramIslem.aramaBelgeId, paramIslem.aramaUstyaziBilgisiniGetirme);
            return per.gridListe;
        }


        public DataSet FizikiArsivListe(ArsivDosyalarType paramIslem)
        {
            ArsivDosyalarType per = new ArsivDosyalarType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            per.gridListe = new ArsivDosyalarCI().ArsivEvrakEkDoldur(paramIslem.aramaTuru, paramIslem.aramaBelgeId, paramIslem.aramaUstyaziBilgisiniGetirme);
            return per.gridListe;
        }


        public DataSet EimzaGridListe(ArsivDosyalarType paramIslem)
        {
            ArsivDosyalarType per = new ArsivDosyalarType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            per.gridListe = new ArsivDosyalarCI().EimzaGridDoldur(paramIslem.aramaTuru, paramIslem.aramaBelgeId,paramIslem.aramaTabloAdi,paramIslem.EImzaParametre);
            return per.gridListe;
        }

        /// <summary>
        /// When user or pass differs from the ImzaIcerikKullanici and ImzaIcerikSifre app settings,
        /// nothing is written and no error is raised. The caller gets no result either way.
        /// </summary>
        public void ImzIcerikKayit(ArsivDosyalarType paramIslem, string user, string pass)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (user == System.Configuration.ConfigurationSettings.AppSettings["ImzaIcerikKullanici"] && pass == System.Configuration.ConfigurationSettings.AppSettings["ImzaIcerikSifre"])
            {
                ArsivDosyalarType dosya = new ArsivDosyalarType();
                int sonuc = new ArsivDosyalarCI().ImzaBelgeYaz(paramIslem.ArsivDosyalarBilgisi, paramIslem.aramaTuru);
            }
        }

        public void deneme()
        {
            string path = @"\\192.168.10.9\test\2016" + Guid.NewGuid().ToString();
            System.IO.Directory.CreateDirectory(path);
        }
    }
}
