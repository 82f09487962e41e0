/*
 * A command-driven Islem method and a grid list serve EbysKurumDagitimSablon records, and both run
 * ServisIstekIslemCI.IstekKontrol on the caller's ServisKontrol first. Each Islem branch calls a
 * new EbysKurumDagitimSablonCI, stores the returned record in EbysKurumDagitimSablonBilgisi and
 * returns the same request object. Unmatched commands give null.
 */
namespace Ebys.WS.EbysServis
{
    public class EbysKurumDagitimSablon : Lib.CInterface.IEbysKurumDagitimSablon
    {
        public Ebys.Lib.CInterface.EbysKurumDagitimSablonType Islem(string komut, Ebys.Lib.CInterface.EbysKurumDagitimSablonType paramIslem)
        {
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysKurumDagitimSablonBilgisi = new CIslem.EbysKurumDagitimSablonCI().OkuId(paramIslem.EbysKurumDagitimSablonBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // Looks the record up by Kodu instead of Id.
                paramIslem.EbysKurumDagitimSablonBilgisi = new CIslem.EbysKurumDagitimSablonCI().OkuKey(paramIslem.EbysKurumDagitimSablonBilgisi.Kodu);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysKurumDagitimSablonBilgisi = new CIslem.EbysKurumDagitimSablonCI().Kayit(paramIslem.EbysKurumDagitimSablonBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysKurumDagitimSablonBilgisi = new CIslem.EbysKurumDagitimSablonCI().Iptal(paramIslem.EbysKurumDagitimSablonBilgisi, paramIslem.ServisKontrol);
                // Only a non-empty SonucAciklama sets IslemSonuc to true and copies its text; an
                // empty one leaves both flags unchanged.
                if (paramIslem.EbysKurumDagitimSablonBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysKurumDagitimSablonBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // OkuSonKod receives the literal "SONKOD" and no request fields.
                paramIslem.EbysKurumDagitimSablonBilgisi = new CIslem.EbysKurumDagitimSablonCI().OkuSonKod("SONKOD");
                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The command name and the current Kodu are forwarded unchanged to KayitKonumlan.
                paramIslem.EbysKurumDagitimSablonBilgisi = new CIslem.EbysKurumDagitimSablonCI().KayitKonumlan(komut, paramIslem.EbysKurumDagitimSablonBilgisi.Kodu);
                return paramIslem;
            }
            // Any other command, or a differently cased one, returns null.
            return null;
        }
        //Grid Liste
        public System.Data.DataSet GridListe(Ebys.Lib.CInterface.EbysKurumDagitimSablonType paramIslem)
        {
            Ebys.Lib.CInterface.EbysKurumDagitimSablonType _EbysKurumDagitimSablonType = new Lib.CInterface.EbysKurumDagitimSablonType();
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Search type, code and name go straight to gridDoldur.
            _EbysKurumDagitimSablonType.gridListe = new CIslem.EbysKurumDagitimSablonCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);            
            return _EbysKurumDagitimSablonType.gridListe;
        }
    }
}
