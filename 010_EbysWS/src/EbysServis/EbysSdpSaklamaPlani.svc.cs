/*
 * Islem and GridListe serve EbysSdpSaklamaPlani records. Each call first runs
 * ServisIstekIslemCI.IstekKontrol on ServisKontrol. Islem maps its command string to one
 * EbysSdpSaklamaPlaniCI call and writes the result into EbysSdpSaklamaPlaniBilgisi of the returned
 * request. GridListe returns the search DataSet.
 */
namespace Ebys.WS.EbysServis
{
    public class EbysSdpSaklamaPlani : Lib.CInterface.IEbysSdpSaklamaPlani
    {
        public Ebys.Lib.CLib.EbysSdpSaklamaPlaniType Islem(string komut, Ebys.Lib.CLib.EbysSdpSaklamaPlaniType paramIslem)
        {
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysSdpSaklamaPlaniBilgisi = new CIslem.EbysSdpSaklamaPlaniCI().OkuId(paramIslem.EbysSdpSaklamaPlaniBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // Looks the record up by Kodu rather than Id.
                paramIslem.EbysSdpSaklamaPlaniBilgisi = new CIslem.EbysSdpSaklamaPlaniCI().OkuKey(paramIslem.EbysSdpSaklamaPlaniBilgisi.Kodu);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysSdpSaklamaPlaniBilgisi = new CIslem.EbysSdpSaklamaPlaniCI().Kayit(paramIslem.EbysSdpSaklamaPlaniBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysSdpSaklamaPlaniBilgisi = new CIslem.EbysSdpSaklamaPlaniCI().Iptal(paramIslem.EbysSdpSaklamaPlaniBilgisi, paramIslem.ServisKontrol);
                // A non-empty SonucAciklama after Iptal sets IslemSonuc and copies the text; an
                // empty one leaves both flags as received.
                if (paramIslem.EbysSdpSaklamaPlaniBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysSdpSaklamaPlaniBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // Passes the literal "SONKOD" and no request fields.
                paramIslem.EbysSdpSaklamaPlaniBilgisi = new CIslem.EbysSdpSaklamaPlaniCI().OkuSonKod("SONKOD");
                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The navigation command and the current Kodu are forwarded to KayitKonumlan
                // unchanged.
                paramIslem.EbysSdpSaklamaPlaniBilgisi = new CIslem.EbysSdpSaklamaPlaniCI().KayitKonumlan(komut, paramIslem.EbysSdpSaklamaPlaniBilgisi.Kodu);
                return paramIslem;
            }
            // Unmatched or differently cased commands return null.
            return null;
        }
        //Grid Liste
        public System.Data.DataSet GridListe(Ebys.Lib.CLib.EbysSdpSaklamaPlaniType paramIslem)
        {
            Ebys.Lib.CLib.EbysSdpSaklamaPlaniType _EbysSdpSaklamaPlaniType = new Lib.CLib.EbysSdpSaklamaPlaniType();
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Search type, code and name are passed through unchanged.
            _EbysSdpSaklamaPlaniType.gridListe = new CIslem.EbysSdpSaklamaPlaniCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);            
            return _EbysSdpSaklamaPlaniType.gridListe;
        }
    }
}
