/*
 * Sends an SMS and later checks whether it was delivered, through form posts to a provider address
 * taken from configuration, using the account fields of SMSPARAMETRE row 1. SmsGonder and
 * SmsKontrol both check the parameters through ParametreGecerli, post through Gonder and read the
 * trimmed plain-text answer. Errors are returned in SmsIslemiSonucCL.HataKodu: 1 for missing or
 * inactive parameters, 2 for a missing address, 3 for an unreachable provider, 4 for a
 * provider-reported error and 5 for a missing record. A send is saved through SmsGonderilenlerCI,
 * and a delivery check later updates that same row.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using Kent.Common;

namespace BelmeRo.WS.CIslem
{
    /// <summary>
    /// Sends SMS messages through the provider named in SMSPARAMETRE (row ID 1) at the address of
    /// the appSettings key SmsServisAdresi, and records every attempt in SMSGONDERILENLER. The
    /// provider takes form posts at {adres}gonder and {adres}durum and answers "OK id",
    /// "ILETILDI", "BEKLIYOR" or "HATA text".
    /// </summary>
    public class SmsIslemleriCI
    {
        public SmsIslemiSonucCL SmsGonder(string mesaj, string telefon, long bvkSicilId, string logIslemNo, int gonderimYeriId, ServisIstek istek)
        {
            SmsIslemiSonucCL sonuc = new SmsIslemiSonucCL();
            SmsParametreCL parametre = new SmsParametreCI().OkuId(1);
            if (!ParametreGecerli(parametre, sonuc))
                return sonuc;

            SmsGonderilenlerCL gonderilen = new SmsGonderilenlerCL();
            gonderilen.SetDegisenler(gonderilen.BvkSicilId = bvkSicilId);
            gonderilen.SetDegisenler(gonderilen.Mesaj = mesaj);
            gonderilen.SetDegisenler(gonderilen.Telefon = telefon);
            gonderilen.SetDegisenler(gonderilen.SmsFirmaId = parametre.SmsFirmaId);
            gonderilen.SetDegisenler(gonderilen.GonderimYeriId = gonderimYeriId);
            gonderilen.SetDegisenler(gonderilen.LogIslemNo = logIslemNo);

            string cevap = Gonder("gonder", parametre, new NameValueCollection
            {
                { "telefon", telefon },
                { "mesaj", mesaj }
            }, sonuc);
            // A null answer means Gonder has already written code 2 or 3 into sonuc. The method
            // returns here before Kayit, so no SMSGONDERILENLER row is written for this attempt.
            if (cevap == null)
                return sonuc;
            if (cevap.StartsWith("OK "))
            {
                // For the answer "OK 12345", Substring(3) gives "12345", which is kept as MesajId
                // so that SmsKontrol can later query it.
                gonderilen.SetDegisenler(gonderilen.MesajId = cevap.Substring(3).Trim());
                sonuc.IslemSonuc = true;
            }
            else
            {
                // Every answer other than "OK ", including one that does not start with "HATA ",
                // is treated as a provider error.
                sonuc.HataKodu = 4;
                sonuc.HataMesaji = HataMetni(cevap);
                gonderilen.SetDegisenler(gonderilen.Aciklama = sonuc.HataMesaji);
            }
            // Both accepted and rejected sends reach this line, so the row stores either MesajId
            // or the error text in Aciklama.
            new SmsGonderilenlerCI().Kayit(gonderilen, istek);
            return sonuc;
        }

        /// <summary>
        /// Asks the provider whether the message recorded under id reached the phone; a delivered
        /// message gets SONUC 1 and msgNo as its LOGISLEMNO.
        /// </summary>
        public SmsIslemiSonucCL SmsKontrol(long id, string msgNo, ServisIstek istek)
        {
            SmsIslemiSonucCL sonuc = new SmsIslemiSonucCL();
            SmsGonderilenlerCL gonderilen = new SmsGonderilenlerCI().OkuId(id);
            // Without a stored MesajId there is nothing to ask the provider, so the method returns
            // code 5 before reading parameters.
            if (!gonderilen.KayitVarmi || gonderilen.MesajId.Length == 0)
            {
                sonuc.HataKodu = 5;
                sonuc.HataMesaji = "Sms kaydı veya mesaj numarası bulunamadı";
                return sonuc;
            }
            // A row already marked delivered returns success without a network call, so repeated
            // checks are cheap.
            if (gonderilen.Sonuc == 1)
            {
                sonuc.IslemSonuc = true;
                return sonuc;
            }
            SmsParametreCL parametre = new SmsParametreCI().OkuId(1);
            if (!ParametreGecerli(parametre, sonuc))
                return sonuc;

            string cevap = Gonder("durum", parametre, new NameValueCollection { { "mesajid", gonderilen.MesajId } }, sonuc);
            if (cevap == null)
                return sonuc;
            if (cevap == "ILETILDI")
            {
                gonderilen.SetDegisenlerBosalt();
                gonderilen.SetDegisenler(gonderilen.Sonuc = 1);
                gonderilen.SetDegisenler(gonderilen.LogIslemNo = msgNo);
                gonderilen.SetDegisenler(gonderilen.SonKayitKullaniciId = istek.KullaniciId);
                gonderilen.SetDegisenler(gonderilen.SonKayitTarihi = istek.SistemTarih);
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(gonderilen.GetUpdate());
                sonuc.IslemSonuc = true;
            }
            else if (cevap == "BEKLIYOR")
            {
                // A pending message keeps IslemSonuc false and HataKodu at its default, so callers
                // can tell it apart from an error by the code alone.
                sonuc.HataMesaji = "Mesaj henüz iletilmedi";
            }
            else
            {
                sonuc.HataKodu = 4;
                sonuc.HataMesaji = HataMetni(cevap);
            }
            return sonuc;
        }

        private static bool ParametreGecerli(SmsParametreCL parametre, SmsIslemiSonucCL sonuc)
        {
            // The row must exist and AktifMi must be exactly 1; any other value counts as
            // inactive.
            if (parametre.KayitVarmi && parametre.AktifMi == 1)
                return true;
            sonuc.HataKodu = 1;
            sonuc.HataMesaji = "Sms parametreleri tanımlı değil veya aktif değil";
            return false;
        }

        /// <summary>
        /// Posts the provider's account fields and the given ones; returns the answer, or null with
        /// the error written into sonuc when the provider can't be reached.
        /// </summary>
        private static string Gonder(string islem, SmsParametreCL parametre, NameValueCollection alanlar, SmsIslemiSonucCL sonuc)
        {
            string adres = ObjeDonustur.KentString(System.Configuration.ConfigurationSettings.AppSettings["SmsServisAdresi"]);
            if (adres.Length == 0)
            {
                sonuc.HataKodu = 2;
                sonuc.HataMesaji = "Sms servis adresi tanımlı değil";
                return null;
            }
            // These fields are added to the caller's collection, so every call to Gonder needs a
            // new collection to avoid duplicate keys.
            alanlar.Add("kullanici", parametre.KullaniciKodu);
            alanlar.Add("sifre", parametre.Sifre);
            alanlar.Add("orjinator", parametre.Orjinator);
            try
            {
                using (WebClient istemci = new WebClient { Encoding = Encoding.UTF8 })
                {
                    // TrimEnd('/') means an address with or without a trailing slash gives the
                    // same ".../gonder" URL. The answer is trimmed so that the exact comparisons
                    // in the callers match despite newlines.
                    return Encoding.UTF8.GetString(istemci.UploadValues(adres.TrimEnd('/') + "/" + islem, alanlar)).Trim();
                }
            }
            catch (WebException ex)
            {
                // Only WebException is caught; any other exception reaches the caller.
                sonuc.HataKodu = 3;
                sonuc.HataMesaji = "Sms servisine ulaşılamadı: " + ex.Message;
                return null;
            }
        }

        private static string HataMetni(string cevap)
        {
            // "HATA bakiye yetersiz" becomes "bakiye yetersiz"; an answer without the prefix is
            // returned whole.
            return cevap.StartsWith("HATA ") ? cevap.Substring(5) : cevap;
        }
    }
}
