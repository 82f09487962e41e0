/*
 * Islem, GridListe and DilLogListe serve EbysBelgeDil records, and each runs
 * ServisIstekIslemCI.IstekKontrol on the caller's ServisKontrol before touching the data layer.
 * Islem chooses one EbysBelgeDilCI call by the command string, stores the returned record in
 * EbysBelgeDilBilgisi and returns the same request. GridListe and DilLogListe return DataSets
 * built by the data layer.
 */
namespace Ebys.WS.EbysServis
{
    public class EbysBelgeDil : Lib.CInterface.IEbysBelgeDil
    {
        public Ebys.Lib.CInterface.EbysBelgeDilType Islem(string komut, Ebys.Lib.CInterface.EbysBelgeDilType paramIslem)
        {
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysBelgeDilBilgisi = new CIslem.EbysBelgeDilCI().OkuId(paramIslem.EbysBelgeDilBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // Looks the record up by its Kodu instead of its Id.
                paramIslem.EbysBelgeDilBilgisi = new CIslem.EbysBelgeDilCI().OkuKey(paramIslem.EbysBelgeDilBilgisi.Kodu);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysBelgeDilBilgisi = new CIslem.EbysBelgeDilCI().Kayit(paramIslem.EbysBelgeDilBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysBelgeDilBilgisi = new CIslem.EbysBelgeDilCI().Iptal(paramIslem.EbysBelgeDilBilgisi, paramIslem.ServisKontrol);
                // Only a non-empty SonucAciklama changes the outcome flags; an empty one leaves
                // IslemSonuc as it arrived.
                if (paramIslem.EbysBelgeDilBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysBelgeDilBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // OkuSonKod receives the literal "SONKOD" and no field of the request.
                paramIslem.EbysBelgeDilBilgisi = new CIslem.EbysBelgeDilCI().OkuSonKod("SONKOD");
                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The command name, one of the four navigation values, is forwarded unchanged to
                // KayitKonumlan together with the current Kodu.
                paramIslem.EbysBelgeDilBilgisi = new CIslem.EbysBelgeDilCI().KayitKonumlan(komut, paramIslem.EbysBelgeDilBilgisi.Kodu);
                return paramIslem;
            }
            // Any command not listed above, including differently cased forms, returns null.
            return null;
        }
        //Grid Liste
        public System.Data.DataSet GridListe(Ebys.Lib.CInterface.EbysBelgeDilType paramIslem)
        {
            Ebys.Lib.CInterface.EbysBelgeDilType _EbysBelgeDilType = new Lib.CInterface.EbysBelgeDilType();
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _EbysBelgeDilType.gridListe = new CIslem.EbysBelgeDilCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);            
            return _EbysBelgeDilType.gridListe;
        }

        public System.Data.DataSet DilLogListe(Ebys.Lib.CInterface.EbysBelgeDilType paramIslem)
        {
            Ebys.Lib.CInterface.EbysBelgeDilType _EbysBelgeDilType = new Lib.CInterface.EbysBelgeDilType();
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Log rows are requested by log id, by the pair aramaLogTarih1 and aramaLogTarih2, and
            // by user id, all taken from the request unchanged.
            _EbysBelgeDilType.gridListe = new CIslem.EbysBelgeDilCI().DilLog(paramIslem.aramalogID, paramIslem.aramaLogTarih1, paramIslem.aramaLogTarih2, paramIslem.aramaLogKullaniciID);
            return _EbysBelgeDilType.gridListe;
        }
    }
}
