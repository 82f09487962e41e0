/*
 * Hosts the EbysDjaEvrak service together with lookup lists, DjaArsivDosyalar lists and
 * EbysDjaEvrakFizikiEkler operations, grouped in separate regions. Islem dispatches on a command
 * string to EbysDjaEvrakCI and writes the result back into EbysEvrakBilgisi of the same request
 * object. KAYIT runs inside a TransactionScope that is completed only when the data layer returns
 * an empty SonucAciklama. The other methods are single calls: each checks the caller's
 * ServisKontrol (or Istek) with ServisIstekIslemCI.IstekKontrol, creates a fresh data-layer object
 * and returns its DataSet, string or record. No state is kept between calls.
 */
using System.Web;
using System.Transactions;

namespace Ebys.WS.EbysServis
{
    public class EbysDjaEvrak : Lib.CInterface.IEbysDjaEvrak
    {
        #region EBYSDJA
        public Ebys.Lib.CInterface.EbysDjaEvrakType Islem(string komut, Ebys.Lib.CInterface.EbysDjaEvrakType paramIslem)
        {
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysEvrakBilgisi = new CIslem.EbysDjaEvrakCI().OkuId(paramIslem.EbysEvrakBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // Here a record is identified by the triple EvrakTipi, SayiYili and Sayi rather
                // than by Id.
                paramIslem.EbysEvrakBilgisi = new CIslem.EbysDjaEvrakCI().OkuKey(paramIslem.EbysEvrakBilgisi.EvrakTipi, paramIslem.EbysEvrakBilgisi.SayiYili, paramIslem.EbysEvrakBilgisi.Sayi);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                // Kayit runs inside an ambient transaction, so database work that enlists in it is
                // committed only if Complete is reached before the scope is disposed.
                using (TransactionScope scope = new TransactionScope())
                {
                    paramIslem.EbysEvrakBilgisi = new CIslem.EbysDjaEvrakCI().Kayit(paramIslem.EbysEvrakBilgisi, paramIslem.ServisKontrol);
                    // A non-empty SonucAciklama from Kayit sets the result flags, and the scope is
                    // disposed without Complete, so enlisted work rolls back and the request is
                    // returned. An empty text goes on to Complete and commits.
                    if (paramIslem.EbysEvrakBilgisi.SonucAciklama.Length > 0)
                    {
                        paramIslem.IslemSonuc = true;
                        paramIslem.IslemSonucAciklama = paramIslem.EbysEvrakBilgisi.SonucAciklama;
                        scope.Dispose();
                        return paramIslem;
                    }
                    // Reached only when SonucAciklama is empty. It marks the transaction for
                    // commit when the using block disposes the scope.
                    scope.Complete();
                }
                return paramIslem;
            }
            else if (komut == "SAYIAL")
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // SAYIAL calls no data-layer method. It sets IslemSonuc to true, echoes back
                    // the SonucAciklama the caller sent, and disposes the scope without Complete.
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysEvrakBilgisi.SonucAciklama;
                    scope.Dispose();
                    return paramIslem;
                }
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysEvrakBilgisi = new CIslem.EbysDjaEvrakCI().Iptal(paramIslem.EbysEvrakBilgisi, paramIslem.ServisKontrol);
                // Unlike KAYIT, cancellation runs outside a TransactionScope. A non-empty
                // SonucAciklama only sets the result flags, and both paths return the request.
                if (paramIslem.EbysEvrakBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysEvrakBilgisi.SonucAciklama;
                    return paramIslem;
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // The last code is requested with the literal "SONKOD" plus EvrakTipi, SayiYili,
                // EbysBirimId and the current Id from the request.
                paramIslem.EbysEvrakBilgisi = new CIslem.EbysDjaEvrakCI().OkuSonKod("SONKOD", paramIslem.EbysEvrakBilgisi.EvrakTipi, paramIslem.EbysEvrakBilgisi.SayiYili, paramIslem.EbysEvrakBilgisi.EbysBirimId, paramIslem.EbysEvrakBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // KayitKonumlan receives the unchanged command name, the current Id, and EvrakTipi
                // and EbysBirimId.
                paramIslem.EbysEvrakBilgisi = new CIslem.EbysDjaEvrakCI().KayitKonumlan(komut, paramIslem.EbysEvrakBilgisi.Id, paramIslem.EbysEvrakBilgisi.EvrakTipi, paramIslem.EbysEvrakBilgisi.EbysBirimId);
                return paramIslem;
            }
            // Commands not handled above, including differently cased forms, get null.
            return null;
        }

        public Ebys.Lib.CInterface.EbysBirimYetkiType YetkiOku(Ebys.Lib.CInterface.EbysBirimYetkiType paramIslem)
        {
            Ebys.Lib.CInterface.EbysBirimYetkiType _EbysBirimYetkiType = new Lib.CInterface.EbysBirimYetkiType();
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The EbysBirimYetki record is looked up by aramaKodu and returned in a new
            // EbysBirimYetkiType, not in the request object.
            _EbysBirimYetkiType.EbysBirimYetkiBilgisi = new CIslem.EbysBirimYetkiCI().OkuId(paramIslem.aramaKodu);
            return _EbysBirimYetkiType;
        }

        public string ArsivFormatString(Ebys.Lib.CInterface.EbysArsivFormatType paramIslem)
        {
            Ebys.Lib.CInterface.ArsivDosyalarType _ArsivDosyalarType = new Lib.CInterface.ArsivDosyalarType();
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The format list is read with 0, 0 and an empty string as search arguments. The
            // DataSet must contain at least one table, because Tables[0] is read without a check.
            System.Data.DataSet FormatList = new CIslem.EbysArsivFormatCI().gridDoldur(0, 0, "");
            string FormatListString = "";
            // Each row's ADI becomes "*." + ADI + ";", appended in row order. For example, rows
            // pdf and tif give "*.pdf;*.tif;" with a trailing semicolon, and an empty table gives
            // an empty string.
            for (int i = 0; i < FormatList.Tables[0].Rows.Count; i++)
            {
                FormatListString = FormatListString + "*." + FormatList.Tables[0].Rows[i]["ADI"].ToString() + ";";
            }
            return FormatListString;
        }

        /// <summary>
        /// GİDEN BELGE SORGULARINDAN SORGULANAN ŞARTLARA UYGUN OLAN BÜTÜN EVRAKLARIN LİSTESİ
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public System.Data.DataSet BelgeListe(Ebys.Lib.CInterface.EbysBelgeSorguKriter paramIslem)
        {
            Ebys.Lib.CInterface.EbysDjaEvrakType _EbysDjaEvrakType = new Lib.CInterface.EbysDjaEvrakType();
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.Istek);

            // The check uses the criteria's Istek member instead of a ServisKontrol field. The
            // whole criteria object then goes to BelgeListesi, so all filtering is decided there.
            _EbysDjaEvrakType.gridListe = new CIslem.EbysDjaEvrakCI().BelgeListesi(paramIslem);
            return _EbysDjaEvrakType.gridListe;
        }
        #endregion
        #region SHAREDLIP
        public System.Data.DataSet BirimListe(Ebys.Lib.CLib.EbysBirimType paramIslem)
        {
            Ebys.Lib.CLib.EbysBirimType _EbysBirimType = new Lib.CLib.EbysBirimType();
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The fourth search argument is fixed at 0 here, whatever the request holds.
            _EbysBirimType.gridListe = new CIslem.EbysBirimCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi, 0);
            return _EbysBirimType.gridListe;
        }

        public System.Data.DataSet SdpListe(Ebys.Lib.CInterface.EbysSdpType paramIslem)
        {
            Ebys.Lib.CInterface.EbysSdpType _EbysSdpType = new Lib.CInterface.EbysSdpType();
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Searches by aramaTamKodu rather than by aramaKodu.
            _EbysSdpType.gridListe = new CIslem.EbysSdpCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaTamKodu, paramIslem.aramaAdi);
            return _EbysSdpType.gridListe;
        }

        public System.Data.DataSet BelgeTurListe(Ebys.Lib.CInterface.EbysBelgeTurType paramIslem)
        {
            Ebys.Lib.CInterface.EbysBelgeTurType _EbysBelgeTurType = new Lib.CInterface.EbysBelgeTurType();
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _EbysBelgeTurType.gridListe = new CIslem.EbysBelgeTurCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return _EbysBelgeTurType.gridListe;
        }
        #endregion
        #region RENTETO
        /// <summary>
        /// BÜTÜN BELGELERİ LİSTELEYEN KISIM
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public System.Data.DataSet DjaArsivDosyalarListe(Ebys.Lib.CInterface.DjaArsivDosyalarType paramIslem)
        {
            Ebys.Lib.CInterface.DjaArsivDosyalarType _DjaArsivDosyalarType = new Lib.CInterface.DjaArsivDosyalarType();
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Passes the same four search fields to ArsivGridDoldur as ArsivGridListe in the
            // DjaArsivDosyalar service does.
            _DjaArsivDosyalarType.gridListe = new CIslem.DjaArsivDosyalarCI().ArsivGridDoldur(paramIslem.aramaTuru, paramIslem.aramaBelgeId, paramIslem.aramaTabloAdi, paramIslem.aramaIptalGetir);
            return _DjaArsivDosyalarType.gridListe;
        }

        public System.Data.DataSet ArsivEkListe(Ebys.Lib.CInterface.DjaArsivDosyalarType paramIslem)
        {
            Ebys.Lib.CInterface.DjaArsivDosyalarType _DjaArsivDosyalarType = new Lib.CInterface.DjaArsivDosyalarType();
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Attachments are requested by search type and BelgeId only.
            _DjaArsivDosyalarType.gridListe = new CIslem.DjaArsivDosyalarCI().ArsivEkDoldur(paramIslem.aramaTuru, paramIslem.aramaBelgeId);
            return _DjaArsivDosyalarType.gridListe;
        }

        public Ebys.Lib.CLib.EbysDjaEvrakFizikiEklerType FizikiEkKayit(Ebys.Lib.CLib.EbysDjaEvrakFizikiEklerType paramIslem)
        {
            Ebys.Lib.CLib.EbysDjaEvrakFizikiEklerType _EbysDjaEvrakFizikiEklerType = new Lib.CLib.EbysDjaEvrakFizikiEklerType();
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The saved EbysEvrakFizikiEklerBilgisi is returned inside a new
            // EbysDjaEvrakFizikiEklerType. No other member of the incoming request is copied into
            // it.
            _EbysDjaEvrakFizikiEklerType.EbysEvrakFizikiEklerBilgisi = new CIslem.EbysDjaEvrakFizikiEklerCI().Kayit(paramIslem.EbysEvrakFizikiEklerBilgisi, paramIslem.ServisKontrol);
            return _EbysDjaEvrakFizikiEklerType;
        }
        public Ebys.Lib.CLib.EbysDjaEvrakFizikiEklerType FizikiEkIptal(Ebys.Lib.CLib.EbysDjaEvrakFizikiEklerType paramIslem)
        {
            Ebys.Lib.CLib.EbysDjaEvrakFizikiEklerType _EbysDjaEvrakFizikiEklerType = new Lib.CLib.EbysDjaEvrakFizikiEklerType();
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Cancellation returns its record the same way and sets no result flags, unlike IPTAL
            // in Islem.
            _EbysDjaEvrakFizikiEklerType.EbysEvrakFizikiEklerBilgisi = new CIslem.EbysDjaEvrakFizikiEklerCI().Iptal(paramIslem.EbysEvrakFizikiEklerBilgisi, paramIslem.ServisKontrol);
            return _EbysDjaEvrakFizikiEklerType;
        }

        public System.Data.DataSet FizikiArsivKlasorDoldur(Ebys.Lib.CInterface.EbysArsivKlasorType paramIslem)
        {
            Ebys.Lib.CInterface.EbysArsivKlasorType _EbysArsivKlasorType = new Lib.CInterface.EbysArsivKlasorType();
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // FizikiArsivKlasorDoldur receives only aramaBirimId.
            _EbysArsivKlasorType.gridListe = new CIslem.EbysArsivKlasorCI().FizikiArsivKlasorDoldur(paramIslem.aramaBirimId);
            return _EbysArsivKlasorType.gridListe;
        }

        public System.Data.DataSet BelgeIcinAtanmisUstVeriDoldur(Ebys.Lib.CLib.EbysBelgeUstVeriType paramIslem)
        {
            Ebys.Lib.CLib.EbysBelgeUstVeriType _EbysBelgeUstVeriType = new Lib.CLib.EbysBelgeUstVeriType();
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // BelgeIcinAdanmisUstVeriDoldur receives only aramaKodu from the request.
            _EbysBelgeUstVeriType.gridListe = new CIslem.EbysBelgeUstVeriCI().BelgeIcinAdanmisUstVeriDoldur(paramIslem.aramaKodu);
            return _EbysBelgeUstVeriType.gridListe;
        }
        #endregion
    }
}
