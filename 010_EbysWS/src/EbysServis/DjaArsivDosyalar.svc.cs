/*
 * Islem, ArsivGridListe and ArsivEkListe serve DjaArsivDosyalar records. Each method first passes
 * the caller's ServisKontrol to ServisIstekIslemCI.IstekKontrol and then calls a new
 * DjaArsivDosyalarCI. Islem reads its key from DjaArsivDosyalarBilgisi, replaces that member with
 * the data layer's result and hands the same request object back. The two list methods return the
 * data layer's DataSet directly.
 */
namespace Ebys.WS.EbysServis
{
    public class DjaArsivDosyalar : Lib.CInterface.IDjaArsivDosyalar
    {
        public Ebys.Lib.CInterface.DjaArsivDosyalarType Islem(string komut, Ebys.Lib.CInterface.DjaArsivDosyalarType paramIslem)
        {
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Commands are matched with case-sensitive string equality, so a lower-case "okuid"
            // matches no branch and the method ends in the final return null.
            if (komut == "OKUID")
            {
                paramIslem.DjaArsivDosyalarBilgisi = new CIslem.DjaArsivDosyalarCI().OkuId(paramIslem.DjaArsivDosyalarBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUUSTYAZI")
            {
                paramIslem.DjaArsivDosyalarBilgisi = new CIslem.DjaArsivDosyalarCI().OkuUstYazi(paramIslem.DjaArsivDosyalarBilgisi.BelgeId);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                // Saving needs a positive BelgeId. With zero or a negative value the branch ends
                // without returning, control reaches the final return null, and the caller gets
                // null instead of the request. Kayit also receives paramBelge alongside the
                // ServisKontrol.
                if (paramIslem.DjaArsivDosyalarBilgisi.BelgeId > 0)
                {
                    paramIslem.DjaArsivDosyalarBilgisi = new CIslem.DjaArsivDosyalarCI().Kayit(paramIslem.DjaArsivDosyalarBilgisi, paramIslem.ServisKontrol, paramIslem.paramBelge);
                    return paramIslem;
                }
            }
            else if (komut == "KAYITUPDATE")
            {
                // An update needs an Id above zero; otherwise the method falls through to return
                // null.
                if (paramIslem.DjaArsivDosyalarBilgisi.Id > 0)
                {
                    paramIslem.DjaArsivDosyalarBilgisi = new CIslem.DjaArsivDosyalarCI().KayitUpdate(paramIslem.DjaArsivDosyalarBilgisi, paramIslem.ServisKontrol);
                    return paramIslem;
                }
            }
            else if (komut == "IPTAL")
            {
                paramIslem.DjaArsivDosyalarBilgisi = new CIslem.DjaArsivDosyalarCI().Iptal(paramIslem.DjaArsivDosyalarBilgisi, paramIslem.ServisKontrol);
                // A non-empty SonucAciklama from Iptal sets IslemSonuc to true and copies the text
                // to IslemSonucAciklama. With an empty text, IslemSonuc keeps whatever value the
                // caller sent. The Length check expects Iptal to return a non-null SonucAciklama.
                if (paramIslem.DjaArsivDosyalarBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.DjaArsivDosyalarBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The four navigation commands return the request as it arrived, with no
                // data-layer call.
                return paramIslem;
            }
            return null;
        }
        //Grid Liste
        public System.Data.DataSet ArsivGridListe(Ebys.Lib.CInterface.DjaArsivDosyalarType paramIslem)
        {
            // The new instance only carries the DataSet from ArsivGridDoldur to the return
            // statement; nothing from the request is copied into it.
            Ebys.Lib.CInterface.DjaArsivDosyalarType _DjaArsivDosyalarType = new Lib.CInterface.DjaArsivDosyalarType();
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _DjaArsivDosyalarType.gridListe = new CIslem.DjaArsivDosyalarCI().ArsivGridDoldur(paramIslem.aramaTuru, paramIslem.aramaBelgeId, paramIslem.aramaTabloAdi, paramIslem.aramaIptalGetir);
            return _DjaArsivDosyalarType.gridListe;
        }
        public System.Data.DataSet ArsivEkListe(Ebys.Lib.CInterface.DjaArsivDosyalarType paramIslem)
        {
            Ebys.Lib.CInterface.DjaArsivDosyalarType _DjaArsivDosyalarType = new Lib.CInterface.DjaArsivDosyalarType();
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Attachments are requested by search type and BelgeId only; the table name and the
            // aramaIptalGetir field used by the grid list are not passed.
            _DjaArsivDosyalarType.gridListe = new CIslem.DjaArsivDosyalarCI().ArsivEkDoldur(paramIslem.aramaTuru, paramIslem.aramaBelgeId);            
            return _DjaArsivDosyalarType.gridListe;
        }
    }
}
