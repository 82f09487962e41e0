namespace TakbisV1.Lib.Takbis {


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceSoapClient : System.ServiceModel.ClientBase<ServiceSoap>, ServiceSoap {

        public ServiceSoapClient() {
        }

        public ServiceSoapClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public ServiceSoapClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public ServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public ServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirIlceIlIDDenResponse ServiceSoap.GetirIlceIlIDDen(GetirIlceIlIDDenRequest request) {
            return base.Channel.GetirIlceIlIDDen(request);
        }

        public Ilce[] GetirIlceIlIDDen(TKGMSoapHeader TKGMSoapHeader, decimal ilID) {
            GetirIlceIlIDDenRequest inValue = new GetirIlceIlIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.ilID = ilID;
            GetirIlceIlIDDenResponse retVal = ((ServiceSoap)(this)).GetirIlceIlIDDen(inValue);
            return retVal.GetirIlceIlIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirIlTumResponse ServiceSoap.GetirIlTum(GetirIlTumRequest request) {
            return base.Channel.GetirIlTum(request);
        }

        public Il[] GetirIlTum(TKGMSoapHeader TKGMSoapHeader) {
            GetirIlTumRequest inValue = new GetirIlTumRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            GetirIlTumResponse retVal = ((ServiceSoap)(this)).GetirIlTum(inValue);
            return retVal.GetirIlTumResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirKurumIlceIDDenResponse ServiceSoap.GetirKurumIlceIDDen(GetirKurumIlceIDDenRequest request) {
            return base.Channel.GetirKurumIlceIDDen(request);
        }

        public Kurum[] GetirKurumIlceIDDen(TKGMSoapHeader TKGMSoapHeader, decimal ilceID, KurumTip kurumTip, Durum durum) {
            GetirKurumIlceIDDenRequest inValue = new GetirKurumIlceIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.ilceID = ilceID;
            inValue.kurumTip = kurumTip;
            inValue.durum = durum;
            GetirKurumIlceIDDenResponse retVal = ((ServiceSoap)(this)).GetirKurumIlceIDDen(inValue);
            return retVal.GetirKurumIlceIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirKurumKurumAdindanResponse ServiceSoap.GetirKurumKurumAdindan(GetirKurumKurumAdindanRequest request) {
            return base.Channel.GetirKurumKurumAdindan(request);
        }

        public Kurum[] GetirKurumKurumAdindan(TKGMSoapHeader TKGMSoapHeader, string adi, KurumTip kurumTip, Durum durum) {
            GetirKurumKurumAdindanRequest inValue = new GetirKurumKurumAdindanRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.adi = adi;
            inValue.kurumTip = kurumTip;
            inValue.durum = durum;
            GetirKurumKurumAdindanResponse retVal = ((ServiceSoap)(this)).GetirKurumKurumAdindan(inValue);
            return retVal.GetirKurumKurumAdindanResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirKurumIlIDDenResponse ServiceSoap.GetirKurumIlIDDen(GetirKurumIlIDDenRequest request) {
            return base.Channel.GetirKurumIlIDDen(request);
        }

        public Kurum[] GetirKurumIlIDDen(TKGMSoapHeader TKGMSoapHeader, decimal ilID, KurumTip kurumTip, Durum durum) {
            GetirKurumIlIDDenRequest inValue = new GetirKurumIlIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.ilID = ilID;
            inValue.kurumTip = kurumTip;
            inValue.durum = durum;
            GetirKurumIlIDDenResponse retVal = ((ServiceSoap)(this)).GetirKurumIlIDDen(inValue);
            return retVal.GetirKurumIlIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirMahalleIlceIDDenResponse ServiceSoap.GetirMahalleIlceIDDen(GetirMahalleIlceIDDenRequest request) {
            return base.Channel.GetirMahalleIlceIDDen(request);
        }

        public Mahalle[] GetirMahalleIlceIDDen(TKGMSoapHeader TKGMSoapHeader, decimal ilceID, Durum durum) {
            GetirMahalleIlceIDDenRequest inValue = new GetirMahalleIlceIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.ilceID = ilceID;
            inValue.durum = durum;
            GetirMahalleIlceIDDenResponse retVal = ((ServiceSoap)(this)).GetirMahalleIlceIDDen(inValue);
            return retVal.GetirMahalleIlceIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirMahalleKurumIDDenResponse ServiceSoap.GetirMahalleKurumIDDen(GetirMahalleKurumIDDenRequest request) {
            return base.Channel.GetirMahalleKurumIDDen(request);
        }

        public Mahalle[] GetirMahalleKurumIDDen(TKGMSoapHeader TKGMSoapHeader, int kurumID) {
            GetirMahalleKurumIDDenRequest inValue = new GetirMahalleKurumIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.kurumID = kurumID;
            GetirMahalleKurumIDDenResponse retVal = ((ServiceSoap)(this)).GetirMahalleKurumIDDen(inValue);
            return retVal.GetirMahalleKurumIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirOrganizasyonResponse ServiceSoap.GetirOrganizasyon(GetirOrganizasyonRequest request) {
            return base.Channel.GetirOrganizasyon(request);
        }

        public Organizasyon[] GetirOrganizasyon(TKGMSoapHeader TKGMSoapHeader) {
            GetirOrganizasyonRequest inValue = new GetirOrganizasyonRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            GetirOrganizasyonResponse retVal = ((ServiceSoap)(this)).GetirOrganizasyon(inValue);
            return retVal.GetirOrganizasyonResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirSerhBeyanTanimResponse ServiceSoap.GetirSerhBeyanTanim(GetirSerhBeyanTanimRequest request) {
            return base.Channel.GetirSerhBeyanTanim(request);
        }

        public SerhBeyanTanim[] GetirSerhBeyanTanim(TKGMSoapHeader TKGMSoapHeader) {
            GetirSerhBeyanTanimRequest inValue = new GetirSerhBeyanTanimRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            GetirSerhBeyanTanimResponse retVal = ((ServiceSoap)(this)).GetirSerhBeyanTanim(inValue);
            return retVal.GetirSerhBeyanTanimResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirUlkeTumResponse ServiceSoap.GetirUlkeTum(GetirUlkeTumRequest request) {
            return base.Channel.GetirUlkeTum(request);
        }

        public Ulke[] GetirUlkeTum(TKGMSoapHeader TKGMSoapHeader) {
            GetirUlkeTumRequest inValue = new GetirUlkeTumRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            GetirUlkeTumResponse retVal = ((ServiceSoap)(this)).GetirUlkeTum(inValue);
            return retVal.GetirUlkeTumResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirMahalleIDDenResponse ServiceSoap.GetirMahalleIDDen(GetirMahalleIDDenRequest request) {
            return base.Channel.GetirMahalleIDDen(request);
        }

        public Mahalle GetirMahalleIDDen(TKGMSoapHeader TKGMSoapHeader, decimal mahalleId) {
            GetirMahalleIDDenRequest inValue = new GetirMahalleIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.mahalleId = mahalleId;
            GetirMahalleIDDenResponse retVal = ((ServiceSoap)(this)).GetirMahalleIDDen(inValue);
            return retVal.GetirMahalleIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HacizTesisResponse ServiceSoap.HacizTesis(HacizTesisRequest request) {
            return base.Channel.HacizTesis(request);
        }

        public Sonuc HacizTesis(TKGMSoapHeader TKGMSoapHeader, string alacakli, HacizTip hacizTip, string basvuran, int kurumID, string basvuranAdres, string basvuranTel, string belgeAd, string belgeDuzenleyen, System.DateTime belgeTarih, string belgeAciklama, string belgeSayi, string belgeKonu, HacizBilgi[] hacizBilgiler) {
            HacizTesisRequest inValue = new HacizTesisRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.alacakli = alacakli;
            inValue.hacizTip = hacizTip;
            inValue.basvuran = basvuran;
            inValue.kurumID = kurumID;
            inValue.basvuranAdres = basvuranAdres;
            inValue.basvuranTel = basvuranTel;
            inValue.belgeAd = belgeAd;
            inValue.belgeDuzenleyen = belgeDuzenleyen;
            inValue.belgeTarih = belgeTarih;
            inValue.belgeAciklama = belgeAciklama;
            inValue.belgeSayi = belgeSayi;
            inValue.belgeKonu = belgeKonu;
            inValue.hacizBilgiler = hacizBilgiler;
            HacizTesisResponse retVal = ((ServiceSoap)(this)).HacizTesis(inValue);
            return retVal.HacizTesisResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HacizDegisiklikResponse ServiceSoap.HacizDegisiklik(HacizDegisiklikRequest request) {
            return base.Channel.HacizDegisiklik(request);
        }

        public Sonuc HacizDegisiklik(TKGMSoapHeader TKGMSoapHeader, string alacakli, HacizTip hacizTip, string basvuran, int kurumID, string basvuranAdres, string basvuranTel, string belgeAd, string belgeDuzenleyen, System.DateTime belgeTarih, string belgeAciklama, string belgeSayi, string belgeKonu, HacizBilgi[] hacizBilgiler) {
            HacizDegisiklikRequest inValue = new HacizDegisiklikRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.alacakli = alacakli;
            inValue.hacizTip = hacizTip;
            inValue.basvuran = basvuran;
            inValue.kurumID = kurumID;
            inValue.basvuranAdres = basvuranAdres;
            inValue.basvuranTel = basvuranTel;
            inValue.belgeAd = belgeAd;
            inValue.belgeDuzenleyen = belgeDuzenleyen;
            inValue.belgeTarih = belgeTarih;
            inValue.belgeAciklama = belgeAciklama;
            inValue.belgeSayi = belgeSayi;
            inValue.belgeKonu = belgeKonu;
            inValue.hacizBilgiler = hacizBilgiler;
            HacizDegisiklikResponse retVal = ((ServiceSoap)(this)).HacizDegisiklik(inValue);
            return retVal.HacizDegisiklikResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HacizTerkinResponse ServiceSoap.HacizTerkin(HacizTerkinRequest request) {
            return base.Channel.HacizTerkin(request);
        }

        public Sonuc HacizTerkin(TKGMSoapHeader TKGMSoapHeader, string alacakli, HacizTip hacizTip, string basvuran, int kurumID, string basvuranAdres, string basvuranTel, string belgeAd, string belgeDuzenleyen, System.DateTime belgeTarih, string belgeAciklama, string belgeSayi, string belgeKonu, HacizBilgi[] hacizBilgiler) {
            HacizTerkinRequest inValue = new HacizTerkinRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.alacakli = alacakli;
            inValue.hacizTip = hacizTip;
            inValue.basvuran = basvuran;
            inValue.kurumID = kurumID;
            inValue.basvuranAdres = basvuranAdres;
            inValue.basvuranTel = basvuranTel;
            inValue.belgeAd = belgeAd;
            inValue.belgeDuzenleyen = belgeDuzenleyen;
            inValue.belgeTarih = belgeTarih;
            inValue.belgeAciklama = belgeAciklama;
            inValue.belgeSayi = belgeSayi;
            inValue.belgeKonu = belgeKonu;
            inValue.hacizBilgiler = hacizBilgiler;
            HacizTerkinResponse retVal = ((ServiceSoap)(this)).HacizTerkin(inValue);
            return retVal.HacizTerkinResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirAdaNumaralariResponse ServiceSoap.GetirAdaNumaralari(GetirAdaNumaralariRequest request) {
            return base.Channel.GetirAdaNumaralari(request);
        }

        public string[] GetirAdaNumaralari(TKGMSoapHeader TKGMSoapHeader, decimal mahalleID) {
            GetirAdaNumaralariRequest inValue = new GetirAdaNumaralariRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.mahalleID = mahalleID;
            GetirAdaNumaralariResponse retVal = ((ServiceSoap)(this)).GetirAdaNumaralari(inValue);
            return retVal.GetirAdaNumaralariResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirParselNumaralariResponse ServiceSoap.GetirParselNumaralari(GetirParselNumaralariRequest request) {
            return base.Channel.GetirParselNumaralari(request);
        }

        public string[] GetirParselNumaralari(TKGMSoapHeader TKGMSoapHeader, decimal mahalleID, string adaNo) {
            GetirParselNumaralariRequest inValue = new GetirParselNumaralariRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.mahalleID = mahalleID;
            inValue.adaNo = adaNo;
            GetirParselNumaralariResponse retVal = ((ServiceSoap)(this)).GetirParselNumaralari(inValue);
            return retVal.GetirParselNumaralariResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmazBasvuruIDDenResponse ServiceSoap.GetirTasinmazBasvuruIDDen(GetirTasinmazBasvuruIDDenRequest request) {
            return base.Channel.GetirTasinmazBasvuruIDDen(request);
        }

        public Tasinmaz[] GetirTasinmazBasvuruIDDen(TKGMSoapHeader TKGMSoapHeader, decimal basvuruId) {
            GetirTasinmazBasvuruIDDenRequest inValue = new GetirTasinmazBasvuruIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.basvuruId = basvuruId;
            GetirTasinmazBasvuruIDDenResponse retVal = ((ServiceSoap)(this)).GetirTasinmazBasvuruIDDen(inValue);
            return retVal.GetirTasinmazBasvuruIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirIslemBasvuruIDDenResponse ServiceSoap.GetirIslemBasvuruIDDen(GetirIslemBasvuruIDDenRequest request) {
            return base.Channel.GetirIslemBasvuruIDDen(request);
        }

        public Islem[] GetirIslemBasvuruIDDen(TKGMSoapHeader TKGMSoapHeader, decimal basvuruId) {
            GetirIslemBasvuruIDDenRequest inValue = new GetirIslemBasvuruIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.basvuruId = basvuruId;
            GetirIslemBasvuruIDDenResponse retVal = ((ServiceSoap)(this)).GetirIslemBasvuruIDDen(inValue);
            return retVal.GetirIslemBasvuruIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirMakbuzIslemIDDenResponse ServiceSoap.GetirMakbuzIslemIDDen(GetirMakbuzIslemIDDenRequest request) {
            return base.Channel.GetirMakbuzIslemIDDen(request);
        }

        public Makbuz[] GetirMakbuzIslemIDDen(TKGMSoapHeader TKGMSoapHeader, decimal islemId) {
            GetirMakbuzIslemIDDenRequest inValue = new GetirMakbuzIslemIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.islemId = islemId;
            GetirMakbuzIslemIDDenResponse retVal = ((ServiceSoap)(this)).GetirMakbuzIslemIDDen(inValue);
            return retVal.GetirMakbuzIslemIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirAlanTasinmazIDDenResponse ServiceSoap.GetirAlanTasinmazIDDen(GetirAlanTasinmazIDDenRequest request) {
            return base.Channel.GetirAlanTasinmazIDDen(request);
        }

        public Alan[] GetirAlanTasinmazIDDen(TKGMSoapHeader TKGMSoapHeader, decimal tasinmazID, TapuBolumDurum tapuBolumDurum) {
            GetirAlanTasinmazIDDenRequest inValue = new GetirAlanTasinmazIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.tasinmazID = tasinmazID;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirAlanTasinmazIDDenResponse retVal = ((ServiceSoap)(this)).GetirAlanTasinmazIDDen(inValue);
            return retVal.GetirAlanTasinmazIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirAnaTasinmazResponse ServiceSoap.GetirAnaTasinmaz(GetirAnaTasinmazRequest request) {
            return base.Channel.GetirAnaTasinmaz(request);
        }

        public Tasinmaz[] GetirAnaTasinmaz(TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, string adaNo, string parselNo, TapuBolumDurum tapuBolumDurum) {
            GetirAnaTasinmazRequest inValue = new GetirAnaTasinmazRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.mahalleIds = mahalleIds;
            inValue.adaNo = adaNo;
            inValue.parselNo = parselNo;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirAnaTasinmazResponse retVal = ((ServiceSoap)(this)).GetirAnaTasinmaz(inValue);
            return retVal.GetirAnaTasinmazResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirBagimsizBolumResponse ServiceSoap.GetirBagimsizBolum(GetirBagimsizBolumRequest request) {
            return base.Channel.GetirBagimsizBolum(request);
        }

        public Tasinmaz[] GetirBagimsizBolum(TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, string adaNo, string parselNo, TapuBolumDurum tapuBolumDurum, string bbno, string kat, string blok, string giris) {
            GetirBagimsizBolumRequest inValue = new GetirBagimsizBolumRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.mahalleIds = mahalleIds;
            inValue.adaNo = adaNo;
            inValue.parselNo = parselNo;
            inValue.tapuBolumDurum = tapuBolumDurum;
            inValue.bbno = bbno;
            inValue.kat = kat;
            inValue.blok = blok;
            inValue.giris = giris;
            GetirBagimsizBolumResponse retVal = ((ServiceSoap)(this)).GetirBagimsizBolum(inValue);
            return retVal.GetirBagimsizBolumResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirBirNoluBilgiFormListeResponse ServiceSoap.GetirBirNoluBilgiFormListe(GetirBirNoluBilgiFormListeRequest request) {
            return base.Channel.GetirBirNoluBilgiFormListe(request);
        }

        public BirNoluBilgiForm[] GetirBirNoluBilgiFormListe(TKGMSoapHeader TKGMSoapHeader, int kurumID, System.DateTime yevmiyeTarihBaslangic, System.DateTime yevmiyeTarihBitis) {
            GetirBirNoluBilgiFormListeRequest inValue = new GetirBirNoluBilgiFormListeRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.kurumID = kurumID;
            inValue.yevmiyeTarihBaslangic = yevmiyeTarihBaslangic;
            inValue.yevmiyeTarihBitis = yevmiyeTarihBitis;
            GetirBirNoluBilgiFormListeResponse retVal = ((ServiceSoap)(this)).GetirBirNoluBilgiFormListe(inValue);
            return retVal.GetirBirNoluBilgiFormListeResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirCinsTasinmazIDDenResponse ServiceSoap.GetirCinsTasinmazIDDen(GetirCinsTasinmazIDDenRequest request) {
            return base.Channel.GetirCinsTasinmazIDDen(request);
        }

        public Cins[] GetirCinsTasinmazIDDen(TKGMSoapHeader TKGMSoapHeader, decimal tasinmazID, TapuBolumDurum tapuBolumDurum) {
            GetirCinsTasinmazIDDenRequest inValue = new GetirCinsTasinmazIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.tasinmazID = tasinmazID;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirCinsTasinmazIDDenResponse retVal = ((ServiceSoap)(this)).GetirCinsTasinmazIDDen(inValue);
            return retVal.GetirCinsTasinmazIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirDMHResponse ServiceSoap.GetirDMH(GetirDMHRequest request) {
            return base.Channel.GetirDMH(request);
        }

        public Tasinmaz[] GetirDMH(TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, string adaNo, string parselNo, TapuBolumDurum tapuBolumDurum) {
            GetirDMHRequest inValue = new GetirDMHRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.mahalleIds = mahalleIds;
            inValue.adaNo = adaNo;
            inValue.parselNo = parselNo;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirDMHResponse retVal = ((ServiceSoap)(this)).GetirDMH(inValue);
            return retVal.GetirDMHResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirEklentiResponse ServiceSoap.GetirEklenti(GetirEklentiRequest request) {
            return base.Channel.GetirEklenti(request);
        }

        public Eklenti[] GetirEklenti(TKGMSoapHeader TKGMSoapHeader, decimal tasinmazID, TapuBolumDurum tapuBolumDurum) {
            GetirEklentiRequest inValue = new GetirEklentiRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.tasinmazID = tasinmazID;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirEklentiResponse retVal = ((ServiceSoap)(this)).GetirEklenti(inValue);
            return retVal.GetirEklentiResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirGercekKisiIletisimKisiIDDenResponse ServiceSoap.GetirGercekKisiIletisimKisiIDDen(GetirGercekKisiIletisimKisiIDDenRequest request) {
            return base.Channel.GetirGercekKisiIletisimKisiIDDen(request);
        }

        public GercekKisiIletisim[] GetirGercekKisiIletisimKisiIDDen(TKGMSoapHeader TKGMSoapHeader, decimal kisiId) {
            GetirGercekKisiIletisimKisiIDDenRequest inValue = new GetirGercekKisiIletisimKisiIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.kisiId = kisiId;
            GetirGercekKisiIletisimKisiIDDenResponse retVal = ((ServiceSoap)(this)).GetirGercekKisiIletisimKisiIDDen(inValue);
            return retVal.GetirGercekKisiIletisimKisiIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirGercekKisiResponse ServiceSoap.GetirGercekKisi(GetirGercekKisiRequest request) {
            return base.Channel.GetirGercekKisi(request);
        }

        public GercekKisi[] GetirGercekKisi(TKGMSoapHeader TKGMSoapHeader, string ad, string soyAd, string tckn, string babaAd, string anaAd) {
            GetirGercekKisiRequest inValue = new GetirGercekKisiRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.ad = ad;
            inValue.soyAd = soyAd;
            inValue.tckn = tckn;
            inValue.babaAd = babaAd;
            inValue.anaAd = anaAd;
            GetirGercekKisiResponse retVal = ((ServiceSoap)(this)).GetirGercekKisi(inValue);
            return retVal.GetirGercekKisiResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirGercekKisiIDDenResponse ServiceSoap.GetirGercekKisiIDDen(GetirGercekKisiIDDenRequest request) {
            return base.Channel.GetirGercekKisiIDDen(request);
        }

        public GercekKisi GetirGercekKisiIDDen(TKGMSoapHeader TKGMSoapHeader, decimal id) {
            GetirGercekKisiIDDenRequest inValue = new GetirGercekKisiIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.id = id;
            GetirGercekKisiIDDenResponse retVal = ((ServiceSoap)(this)).GetirGercekKisiIDDen(inValue);
            return retVal.GetirGercekKisiIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirGercekKisiVergiNoGercekKisiIDDenResponse ServiceSoap.GetirGercekKisiVergiNoGercekKisiIDDen(GetirGercekKisiVergiNoGercekKisiIDDenRequest request) {
            return base.Channel.GetirGercekKisiVergiNoGercekKisiIDDen(request);
        }

        public string GetirGercekKisiVergiNoGercekKisiIDDen(TKGMSoapHeader TKGMSoapHeader, decimal gercekKisiID) {
            GetirGercekKisiVergiNoGercekKisiIDDenRequest inValue = new GetirGercekKisiVergiNoGercekKisiIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.gercekKisiID = gercekKisiID;
            GetirGercekKisiVergiNoGercekKisiIDDenResponse retVal = ((ServiceSoap)(this)).GetirGercekKisiVergiNoGercekKisiIDDen(inValue);
            return retVal.GetirGercekKisiVergiNoGercekKisiIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirHisseMalikIDDenResponse ServiceSoap.GetirHisseMalikIDDen(GetirHisseMalikIDDenRequest request) {
            return base.Channel.GetirHisseMalikIDDen(request);
        }

        public Hisse[] GetirHisseMalikIDDen(TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, decimal malikID, MalikTip malikTip, TapuBolumDurum tapuBolumDurum) {
            GetirHisseMalikIDDenRequest inValue = new GetirHisseMalikIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.mahalleIds = mahalleIds;
            inValue.malikID = malikID;
            inValue.malikTip = malikTip;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirHisseMalikIDDenResponse retVal = ((ServiceSoap)(this)).GetirHisseMalikIDDen(inValue);
            return retVal.GetirHisseMalikIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirHisseMalikBilgisindenWithPagingResponse ServiceSoap.GetirHisseMalikBilgisindenWithPaging(GetirHisseMalikBilgisindenWithPagingRequest request) {
            return base.Channel.GetirHisseMalikBilgisindenWithPaging(request);
        }

        public Hisse[] GetirHisseMalikBilgisindenWithPaging(TKGMSoapHeader TKGMSoapHeader, int sayfaNo, int sayfaBoyutu, decimal[] mahalleIds, decimal malikID, MalikTip malikTip, TapuBolumDurum tapuBolumDurum) {
            GetirHisseMalikBilgisindenWithPagingRequest inValue = new GetirHisseMalikBilgisindenWithPagingRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.sayfaNo = sayfaNo;
            inValue.sayfaBoyutu = sayfaBoyutu;
            inValue.mahalleIds = mahalleIds;
            inValue.malikID = malikID;
            inValue.malikTip = malikTip;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirHisseMalikBilgisindenWithPagingResponse retVal = ((ServiceSoap)(this)).GetirHisseMalikBilgisindenWithPaging(inValue);
            return retVal.GetirHisseMalikBilgisindenWithPagingResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirHisseTasinmazIDDenResponse ServiceSoap.GetirHisseTasinmazIDDen(GetirHisseTasinmazIDDenRequest request) {
            return base.Channel.GetirHisseTasinmazIDDen(request);
        }

        public Hisse[] GetirHisseTasinmazIDDen(TKGMSoapHeader TKGMSoapHeader, decimal tasinmazID, TapuBolumDurum tapuBolumDurum) {
            GetirHisseTasinmazIDDenRequest inValue = new GetirHisseTasinmazIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.tasinmazID = tasinmazID;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirHisseTasinmazIDDenResponse retVal = ((ServiceSoap)(this)).GetirHisseTasinmazIDDen(inValue);
            return retVal.GetirHisseTasinmazIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirHisseIDDenResponse ServiceSoap.GetirHisseIDDen(GetirHisseIDDenRequest request) {
            return base.Channel.GetirHisseIDDen(request);
        }

        public Hisse GetirHisseIDDen(TKGMSoapHeader TKGMSoapHeader, decimal hisseID) {
            GetirHisseIDDenRequest inValue = new GetirHisseIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.hisseID = hisseID;
            GetirHisseIDDenResponse retVal = ((ServiceSoap)(this)).GetirHisseIDDen(inValue);
            return retVal.GetirHisseIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirMuhdesatResponse ServiceSoap.GetirMuhdesat(GetirMuhdesatRequest request) {
            return base.Channel.GetirMuhdesat(request);
        }

        public Muhdesat[] GetirMuhdesat(TKGMSoapHeader TKGMSoapHeader, decimal tasinmazID, TapuBolumDurum tapuBolumDurum) {
            GetirMuhdesatRequest inValue = new GetirMuhdesatRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.tasinmazID = tasinmazID;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirMuhdesatResponse retVal = ((ServiceSoap)(this)).GetirMuhdesat(inValue);
            return retVal.GetirMuhdesatResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirMuhdesatMalikIDDenResponse ServiceSoap.GetirMuhdesatMalikIDDen(GetirMuhdesatMalikIDDenRequest request) {
            return base.Channel.GetirMuhdesatMalikIDDen(request);
        }

        public Muhdesat[] GetirMuhdesatMalikIDDen(TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, MalikTip malikTip, decimal malikID, TapuBolumDurum tapuBolumDurum) {
            GetirMuhdesatMalikIDDenRequest inValue = new GetirMuhdesatMalikIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.mahalleIds = mahalleIds;
            inValue.malikTip = malikTip;
            inValue.malikID = malikID;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirMuhdesatMalikIDDenResponse retVal = ((ServiceSoap)(this)).GetirMuhdesatMalikIDDen(inValue);
            return retVal.GetirMuhdesatMalikIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirRehinHisseIDDenResponse ServiceSoap.GetirRehinHisseIDDen(GetirRehinHisseIDDenRequest request) {
            return base.Channel.GetirRehinHisseIDDen(request);
        }

        public Rehin[] GetirRehinHisseIDDen(TKGMSoapHeader TKGMSoapHeader, decimal hisseID, TapuBolumDurum tapuBolumDurum) {
            GetirRehinHisseIDDenRequest inValue = new GetirRehinHisseIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.hisseID = hisseID;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirRehinHisseIDDenResponse retVal = ((ServiceSoap)(this)).GetirRehinHisseIDDen(inValue);
            return retVal.GetirRehinHisseIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirRehinLehtarIDDenResponse ServiceSoap.GetirRehinLehtarIDDen(GetirRehinLehtarIDDenRequest request) {
            return base.Channel.GetirRehinLehtarIDDen(request);
        }

        public Rehin[] GetirRehinLehtarIDDen(TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, MalikTip malikTip, decimal lehtarID, TapuBolumDurum tapuBolumDurum) {
            GetirRehinLehtarIDDenRequest inValue = new GetirRehinLehtarIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.mahalleIds = mahalleIds;
            inValue.malikTip = malikTip;
            inValue.lehtarID = lehtarID;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirRehinLehtarIDDenResponse retVal = ((ServiceSoap)(this)).GetirRehinLehtarIDDen(inValue);
            return retVal.GetirRehinLehtarIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirSerhBeyanResponse ServiceSoap.GetirSerhBeyan(GetirSerhBeyanRequest request) {
            return base.Channel.GetirSerhBeyan(request);
        }

        public SerhBeyan[] GetirSerhBeyan(TKGMSoapHeader TKGMSoapHeader, TapuBolum tapuBolum, decimal referans, TapuBolumDurum tapuBolumDurum) {
            GetirSerhBeyanRequest inValue = new GetirSerhBeyanRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.tapuBolum = tapuBolum;
            inValue.referans = referans;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirSerhBeyanResponse retVal = ((ServiceSoap)(this)).GetirSerhBeyan(inValue);
            return retVal.GetirSerhBeyanResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirSerhBeyanUstSerhBeyanliResponse ServiceSoap.GetirSerhBeyanUstSerhBeyanli(GetirSerhBeyanUstSerhBeyanliRequest request) {
            return base.Channel.GetirSerhBeyanUstSerhBeyanli(request);
        }

        public SerhBeyan[] GetirSerhBeyanUstSerhBeyanli(TKGMSoapHeader TKGMSoapHeader, TapuBolum tapuBolum, decimal referans, TapuBolumDurum tapuBolumDurum) {
            GetirSerhBeyanUstSerhBeyanliRequest inValue = new GetirSerhBeyanUstSerhBeyanliRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.tapuBolum = tapuBolum;
            inValue.referans = referans;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirSerhBeyanUstSerhBeyanliResponse retVal = ((ServiceSoap)(this)).GetirSerhBeyanUstSerhBeyanli(inValue);
            return retVal.GetirSerhBeyanUstSerhBeyanliResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirSerhBeyanTanimIDDenResponse ServiceSoap.GetirSerhBeyanTanimIDDen(GetirSerhBeyanTanimIDDenRequest request) {
            return base.Channel.GetirSerhBeyanTanimIDDen(request);
        }

        public SerhBeyan[] GetirSerhBeyanTanimIDDen(TKGMSoapHeader TKGMSoapHeader, decimal mahalleID, int serhBeyanTanimID) {
            GetirSerhBeyanTanimIDDenRequest inValue = new GetirSerhBeyanTanimIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.mahalleID = mahalleID;
            inValue.serhBeyanTanimID = serhBeyanTanimID;
            GetirSerhBeyanTanimIDDenResponse retVal = ((ServiceSoap)(this)).GetirSerhBeyanTanimIDDen(inValue);
            return retVal.GetirSerhBeyanTanimIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirSerhBeyanArananKelimeDenResponse ServiceSoap.GetirSerhBeyanArananKelimeDen(GetirSerhBeyanArananKelimeDenRequest request) {
            return base.Channel.GetirSerhBeyanArananKelimeDen(request);
        }

        public SerhBeyan[] GetirSerhBeyanArananKelimeDen(TKGMSoapHeader TKGMSoapHeader, decimal mahalleID, string kelime) {
            GetirSerhBeyanArananKelimeDenRequest inValue = new GetirSerhBeyanArananKelimeDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.mahalleID = mahalleID;
            inValue.kelime = kelime;
            GetirSerhBeyanArananKelimeDenResponse retVal = ((ServiceSoap)(this)).GetirSerhBeyanArananKelimeDen(inValue);
            return retVal.GetirSerhBeyanArananKelimeDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirSerhBeyanLehtarIDDenResponse ServiceSoap.GetirSerhBeyanLehtarIDDen(GetirSerhBeyanLehtarIDDenRequest request) {
            return base.Channel.GetirSerhBeyanLehtarIDDen(request);
        }

        public SerhBeyan[] GetirSerhBeyanLehtarIDDen(TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, MalikTip malikTip, decimal malikID) {
            GetirSerhBeyanLehtarIDDenRequest inValue = new GetirSerhBeyanLehtarIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.mahalleIds = mahalleIds;
            inValue.malikTip = malikTip;
            inValue.malikID = malikID;
            GetirSerhBeyanLehtarIDDenResponse retVal = ((ServiceSoap)(this)).GetirSerhBeyanLehtarIDDen(inValue);
            return retVal.GetirSerhBeyanLehtarIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmazCiltSayfaDanResponse ServiceSoap.GetirTasinmazCiltSayfaDan(GetirTasinmazCiltSayfaDanRequest request) {
            return base.Channel.GetirTasinmazCiltSayfaDan(request);
        }

        public Tasinmaz[] GetirTasinmazCiltSayfaDan(TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, KutukTip kutukTip, string ciltNo, string sayfaNo, TapuBolumDurum tapuBolumDurum) {
            GetirTasinmazCiltSayfaDanRequest inValue = new GetirTasinmazCiltSayfaDanRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.mahalleIds = mahalleIds;
            inValue.kutukTip = kutukTip;
            inValue.ciltNo = ciltNo;
            inValue.sayfaNo = sayfaNo;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirTasinmazCiltSayfaDanResponse retVal = ((ServiceSoap)(this)).GetirTasinmazCiltSayfaDan(inValue);
            return retVal.GetirTasinmazCiltSayfaDanResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmazIDDenResponse ServiceSoap.GetirTasinmazIDDen(GetirTasinmazIDDenRequest request) {
            return base.Channel.GetirTasinmazIDDen(request);
        }

        public Tasinmaz GetirTasinmazIDDen(TKGMSoapHeader TKGMSoapHeader, decimal tasinmazID) {
            GetirTasinmazIDDenRequest inValue = new GetirTasinmazIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.tasinmazID = tasinmazID;
            GetirTasinmazIDDenResponse retVal = ((ServiceSoap)(this)).GetirTasinmazIDDen(inValue);
            return retVal.GetirTasinmazIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmazMalikBilgisindenResponse ServiceSoap.GetirTasinmazMalikBilgisinden(GetirTasinmazMalikBilgisindenRequest request) {
            return base.Channel.GetirTasinmazMalikBilgisinden(request);
        }

        public Tasinmaz[] GetirTasinmazMalikBilgisinden(TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, decimal malikID, MalikTip malikTip, TapuBolumDurum tapuBolumDurum) {
            GetirTasinmazMalikBilgisindenRequest inValue = new GetirTasinmazMalikBilgisindenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.mahalleIds = mahalleIds;
            inValue.malikID = malikID;
            inValue.malikTip = malikTip;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirTasinmazMalikBilgisindenResponse retVal = ((ServiceSoap)(this)).GetirTasinmazMalikBilgisinden(inValue);
            return retVal.GetirTasinmazMalikBilgisindenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmazMalikBilgisindenWithPagingResponse ServiceSoap.GetirTasinmazMalikBilgisindenWithPaging(GetirTasinmazMalikBilgisindenWithPagingRequest request) {
            return base.Channel.GetirTasinmazMalikBilgisindenWithPaging(request);
        }

        public Tasinmaz[] GetirTasinmazMalikBilgisindenWithPaging(TKGMSoapHeader TKGMSoapHeader, int sayfaNo, int sayfaBoyutu, decimal[] mahalleIds, decimal malikID, MalikTip malikTip, TapuBolumDurum tapuBolumDurum) {
            GetirTasinmazMalikBilgisindenWithPagingRequest inValue = new GetirTasinmazMalikBilgisindenWithPagingRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.sayfaNo = sayfaNo;
            inValue.sayfaBoyutu = sayfaBoyutu;
            inValue.mahalleIds = mahalleIds;
            inValue.malikID = malikID;
            inValue.malikTip = malikTip;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirTasinmazMalikBilgisindenWithPagingResponse retVal = ((ServiceSoap)(this)).GetirTasinmazMalikBilgisindenWithPaging(inValue);
            return retVal.GetirTasinmazMalikBilgisindenWithPagingResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTeferruatResponse ServiceSoap.GetirTeferruat(GetirTeferruatRequest request) {
            return base.Channel.GetirTeferruat(request);
        }

        public Teferruat[] GetirTeferruat(TKGMSoapHeader TKGMSoapHeader, decimal tasinmazID, TapuBolumDurum tapuBolumDurum) {
            GetirTeferruatRequest inValue = new GetirTeferruatRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.tasinmazID = tasinmazID;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirTeferruatResponse retVal = ((ServiceSoap)(this)).GetirTeferruat(inValue);
            return retVal.GetirTeferruatResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTuikIstatistikResponse ServiceSoap.GetirTuikIstatistik(GetirTuikIstatistikRequest request) {
            return base.Channel.GetirTuikIstatistik(request);
        }

        public TuikIstatistik[] GetirTuikIstatistik(TKGMSoapHeader TKGMSoapHeader, int kurumID, System.DateTime yevmiyeTarihBaslangic, System.DateTime yevmiyeTarihBitis) {
            GetirTuikIstatistikRequest inValue = new GetirTuikIstatistikRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.kurumID = kurumID;
            inValue.yevmiyeTarihBaslangic = yevmiyeTarihBaslangic;
            inValue.yevmiyeTarihBitis = yevmiyeTarihBitis;
            GetirTuikIstatistikResponse retVal = ((ServiceSoap)(this)).GetirTuikIstatistik(inValue);
            return retVal.GetirTuikIstatistikResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTuzelKisiResponse ServiceSoap.GetirTuzelKisi(GetirTuzelKisiRequest request) {
            return base.Channel.GetirTuzelKisi(request);
        }

        public TuzelKisi[] GetirTuzelKisi(TKGMSoapHeader TKGMSoapHeader, string ad, string vergiNo) {
            GetirTuzelKisiRequest inValue = new GetirTuzelKisiRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.ad = ad;
            inValue.vergiNo = vergiNo;
            GetirTuzelKisiResponse retVal = ((ServiceSoap)(this)).GetirTuzelKisi(inValue);
            return retVal.GetirTuzelKisiResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTuzelKisiIDDenResponse ServiceSoap.GetirTuzelKisiIDDen(GetirTuzelKisiIDDenRequest request) {
            return base.Channel.GetirTuzelKisiIDDen(request);
        }

        public TuzelKisi GetirTuzelKisiIDDen(TKGMSoapHeader TKGMSoapHeader, decimal id) {
            GetirTuzelKisiIDDenRequest inValue = new GetirTuzelKisiIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.id = id;
            GetirTuzelKisiIDDenResponse retVal = ((ServiceSoap)(this)).GetirTuzelKisiIDDen(inValue);
            return retVal.GetirTuzelKisiIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirUstTasinmazSayisiResponse ServiceSoap.GetirUstTasinmazSayisi(GetirUstTasinmazSayisiRequest request) {
            return base.Channel.GetirUstTasinmazSayisi(request);
        }

        public int GetirUstTasinmazSayisi(TKGMSoapHeader TKGMSoapHeader, decimal tasinmazId, TasinmazTip tip) {
            GetirUstTasinmazSayisiRequest inValue = new GetirUstTasinmazSayisiRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.tasinmazId = tasinmazId;
            inValue.tip = tip;
            GetirUstTasinmazSayisiResponse retVal = ((ServiceSoap)(this)).GetirUstTasinmazSayisi(inValue);
            return retVal.GetirUstTasinmazSayisiResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmazHaraketResponse ServiceSoap.GetirTasinmazHaraket(GetirTasinmazHaraketRequest request) {
            return base.Channel.GetirTasinmazHaraket(request);
        }

        public Tasinmaz[] GetirTasinmazHaraket(TKGMSoapHeader TKGMSoapHeader, decimal tasinmazId, bool geldi) {
            GetirTasinmazHaraketRequest inValue = new GetirTasinmazHaraketRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.tasinmazId = tasinmazId;
            inValue.geldi = geldi;
            GetirTasinmazHaraketResponse retVal = ((ServiceSoap)(this)).GetirTasinmazHaraket(inValue);
            return retVal.GetirTasinmazHaraketResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirHarcIslemIDDenResponse ServiceSoap.GetirHarcIslemIDDen(GetirHarcIslemIDDenRequest request) {
            return base.Channel.GetirHarcIslemIDDen(request);
        }

        public Harc[] GetirHarcIslemIDDen(TKGMSoapHeader TKGMSoapHeader, decimal islemId) {
            GetirHarcIslemIDDenRequest inValue = new GetirHarcIslemIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.islemId = islemId;
            GetirHarcIslemIDDenResponse retVal = ((ServiceSoap)(this)).GetirHarcIslemIDDen(inValue);
            return retVal.GetirHarcIslemIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirHisseHaraketResponse ServiceSoap.GetirHisseHaraket(GetirHisseHaraketRequest request) {
            return base.Channel.GetirHisseHaraket(request);
        }

        public Hisse[] GetirHisseHaraket(TKGMSoapHeader TKGMSoapHeader, decimal hisseId, bool geldi) {
            GetirHisseHaraketRequest inValue = new GetirHisseHaraketRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.hisseId = hisseId;
            inValue.geldi = geldi;
            GetirHisseHaraketResponse retVal = ((ServiceSoap)(this)).GetirHisseHaraket(inValue);
            return retVal.GetirHisseHaraketResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirHisseIslemTarihDenResponse ServiceSoap.GetirHisseIslemTarihDen(GetirHisseIslemTarihDenRequest request) {
            return base.Channel.GetirHisseIslemTarihDen(request);
        }

        public Hisse[] GetirHisseIslemTarihDen(TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, System.DateTime tarih) {
            GetirHisseIslemTarihDenRequest inValue = new GetirHisseIslemTarihDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.mahalleIds = mahalleIds;
            inValue.tarih = tarih;
            GetirHisseIslemTarihDenResponse retVal = ((ServiceSoap)(this)).GetirHisseIslemTarihDen(inValue);
            return retVal.GetirHisseIslemTarihDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirHisseIslemTarihVeMalikDenResponse ServiceSoap.GetirHisseIslemTarihVeMalikDen(GetirHisseIslemTarihVeMalikDenRequest request) {
            return base.Channel.GetirHisseIslemTarihVeMalikDen(request);
        }

        public Hisse[] GetirHisseIslemTarihVeMalikDen(TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, System.DateTime tarih) {
            GetirHisseIslemTarihVeMalikDenRequest inValue = new GetirHisseIslemTarihVeMalikDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.mahalleIds = mahalleIds;
            inValue.tarih = tarih;
            GetirHisseIslemTarihVeMalikDenResponse retVal = ((ServiceSoap)(this)).GetirHisseIslemTarihVeMalikDen(inValue);
            return retVal.GetirHisseIslemTarihVeMalikDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmazIslemTarihDenResponse ServiceSoap.GetirTasinmazIslemTarihDen(GetirTasinmazIslemTarihDenRequest request) {
            return base.Channel.GetirTasinmazIslemTarihDen(request);
        }

        public Tasinmaz[] GetirTasinmazIslemTarihDen(TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, System.DateTime tarih) {
            GetirTasinmazIslemTarihDenRequest inValue = new GetirTasinmazIslemTarihDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.mahalleIds = mahalleIds;
            inValue.tarih = tarih;
            GetirTasinmazIslemTarihDenResponse retVal = ((ServiceSoap)(this)).GetirTasinmazIslemTarihDen(inValue);
            return retVal.GetirTasinmazIslemTarihDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirIslemAsamaIslemIDDenResponse ServiceSoap.GetirIslemAsamaIslemIDDen(GetirIslemAsamaIslemIDDenRequest request) {
            return base.Channel.GetirIslemAsamaIslemIDDen(request);
        }

        public IslemAsama[] GetirIslemAsamaIslemIDDen(TKGMSoapHeader TKGMSoapHeader, decimal islemId) {
            GetirIslemAsamaIslemIDDenRequest inValue = new GetirIslemAsamaIslemIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.islemId = islemId;
            GetirIslemAsamaIslemIDDenResponse retVal = ((ServiceSoap)(this)).GetirIslemAsamaIslemIDDen(inValue);
            return retVal.GetirIslemAsamaIslemIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirIslemTarafMakbuzNoDanResponse ServiceSoap.GetirIslemTarafMakbuzNoDan(GetirIslemTarafMakbuzNoDanRequest request) {
            return base.Channel.GetirIslemTarafMakbuzNoDan(request);
        }

        public IslemTaraf[] GetirIslemTarafMakbuzNoDan(TKGMSoapHeader TKGMSoapHeader, string makbuzNo) {
            GetirIslemTarafMakbuzNoDanRequest inValue = new GetirIslemTarafMakbuzNoDanRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.makbuzNo = makbuzNo;
            GetirIslemTarafMakbuzNoDanResponse retVal = ((ServiceSoap)(this)).GetirIslemTarafMakbuzNoDan(inValue);
            return retVal.GetirIslemTarafMakbuzNoDanResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirIslemAsamaResponse ServiceSoap.GetirIslemAsama(GetirIslemAsamaRequest request) {
            return base.Channel.GetirIslemAsama(request);
        }

        public IslemAsama GetirIslemAsama(TKGMSoapHeader TKGMSoapHeader, decimal islemId, int islemAsamaTanimId) {
            GetirIslemAsamaRequest inValue = new GetirIslemAsamaRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.islemId = islemId;
            inValue.islemAsamaTanimId = islemAsamaTanimId;
            GetirIslemAsamaResponse retVal = ((ServiceSoap)(this)).GetirIslemAsama(inValue);
            return retVal.GetirIslemAsamaResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirIslemResponse ServiceSoap.GetirIslem(GetirIslemRequest request) {
            return base.Channel.GetirIslem(request);
        }

        public Islem GetirIslem(TKGMSoapHeader TKGMSoapHeader, decimal islemID) {
            GetirIslemRequest inValue = new GetirIslemRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.islemID = islemID;
            GetirIslemResponse retVal = ((ServiceSoap)(this)).GetirIslem(inValue);
            return retVal.GetirIslemResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmazHisseListResponse ServiceSoap.GetirTasinmazHisseList(GetirTasinmazHisseListRequest request) {
            return base.Channel.GetirTasinmazHisseList(request);
        }

        public TasinmazHisse[] GetirTasinmazHisseList(TKGMSoapHeader TKGMSoapHeader, int kurumID, System.DateTime tarih) {
            GetirTasinmazHisseListRequest inValue = new GetirTasinmazHisseListRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.kurumID = kurumID;
            inValue.tarih = tarih;
            GetirTasinmazHisseListResponse retVal = ((ServiceSoap)(this)).GetirTasinmazHisseList(inValue);
            return retVal.GetirTasinmazHisseListResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmazIslemIDDenResponse ServiceSoap.GetirTasinmazIslemIDDen(GetirTasinmazIslemIDDenRequest request) {
            return base.Channel.GetirTasinmazIslemIDDen(request);
        }

        public Tasinmaz[] GetirTasinmazIslemIDDen(TKGMSoapHeader TKGMSoapHeader, decimal islemID) {
            GetirTasinmazIslemIDDenRequest inValue = new GetirTasinmazIslemIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.islemID = islemID;
            GetirTasinmazIslemIDDenResponse retVal = ((ServiceSoap)(this)).GetirTasinmazIslemIDDen(inValue);
            return retVal.GetirTasinmazIslemIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmaz6183SayiliYasaResponse ServiceSoap.GetirTasinmaz6183SayiliYasa(GetirTasinmaz6183SayiliYasaRequest request) {
            return base.Channel.GetirTasinmaz6183SayiliYasa(request);
        }

        public TasinmazBilgi6183[] GetirTasinmaz6183SayiliYasa(TKGMSoapHeader TKGMSoapHeader, MalikTip malikTip, decimal malikId, string aciklama) {
            GetirTasinmaz6183SayiliYasaRequest inValue = new GetirTasinmaz6183SayiliYasaRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.malikTip = malikTip;
            inValue.malikId = malikId;
            inValue.aciklama = aciklama;
            GetirTasinmaz6183SayiliYasaResponse retVal = ((ServiceSoap)(this)).GetirTasinmaz6183SayiliYasa(inValue);
            return retVal.GetirTasinmaz6183SayiliYasaResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmazIDParselIDDenResponse ServiceSoap.GetirTasinmazIDParselIDDen(GetirTasinmazIDParselIDDenRequest request) {
            return base.Channel.GetirTasinmazIDParselIDDen(request);
        }

        public TasinmazParsel[] GetirTasinmazIDParselIDDen(TKGMSoapHeader TKGMSoapHeader, long[] parselIDList) {
            GetirTasinmazIDParselIDDenRequest inValue = new GetirTasinmazIDParselIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.parselIDList = parselIDList;
            GetirTasinmazIDParselIDDenResponse retVal = ((ServiceSoap)(this)).GetirTasinmazIDParselIDDen(inValue);
            return retVal.GetirTasinmazIDParselIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirParselIDTasinmazIDDenResponse ServiceSoap.GetirParselIDTasinmazIDDen(GetirParselIDTasinmazIDDenRequest request) {
            return base.Channel.GetirParselIDTasinmazIDDen(request);
        }

        public TasinmazParsel[] GetirParselIDTasinmazIDDen(TKGMSoapHeader TKGMSoapHeader, long[] zeminIDList) {
            GetirParselIDTasinmazIDDenRequest inValue = new GetirParselIDTasinmazIDDenRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.zeminIDList = zeminIDList;
            GetirParselIDTasinmazIDDenResponse retVal = ((ServiceSoap)(this)).GetirParselIDTasinmazIDDen(inValue);
            return retVal.GetirParselIDTasinmazIDDenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmazCinsIDByZeminCinsIDResponse ServiceSoap.GetirTasinmazCinsIDByZeminCinsID(GetirTasinmazCinsIDByZeminCinsIDRequest request) {
            return base.Channel.GetirTasinmazCinsIDByZeminCinsID(request);
        }

        public long GetirTasinmazCinsIDByZeminCinsID(TKGMSoapHeader TKGMSoapHeader, long zeminCinsID) {
            GetirTasinmazCinsIDByZeminCinsIDRequest inValue = new GetirTasinmazCinsIDByZeminCinsIDRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.zeminCinsID = zeminCinsID;
            GetirTasinmazCinsIDByZeminCinsIDResponse retVal = ((ServiceSoap)(this)).GetirTasinmazCinsIDByZeminCinsID(inValue);
            return retVal.GetirTasinmazCinsIDByZeminCinsIDResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmazBilgi6183SayiliYasaTakyidatliResponse ServiceSoap.GetirTasinmazBilgi6183SayiliYasaTakyidatli(GetirTasinmazBilgi6183SayiliYasaTakyidatliRequest request) {
            return base.Channel.GetirTasinmazBilgi6183SayiliYasaTakyidatli(request);
        }

        public TasinmazBilgi6183Takyidatli[] GetirTasinmazBilgi6183SayiliYasaTakyidatli(TKGMSoapHeader TKGMSoapHeader, MalikTip malikTip, decimal malikId, string aciklama) {
            GetirTasinmazBilgi6183SayiliYasaTakyidatliRequest inValue = new GetirTasinmazBilgi6183SayiliYasaTakyidatliRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.malikTip = malikTip;
            inValue.malikId = malikId;
            inValue.aciklama = aciklama;
            GetirTasinmazBilgi6183SayiliYasaTakyidatliResponse retVal = ((ServiceSoap)(this)).GetirTasinmazBilgi6183SayiliYasaTakyidatli(inValue);
            return retVal.GetirTasinmazBilgi6183SayiliYasaTakyidatliResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTapuPaylasResponse ServiceSoap.GetirTapuPaylas(GetirTapuPaylasRequest request) {
            return base.Channel.GetirTapuPaylas(request);
        }

        public TapuPaylasOutput GetirTapuPaylas(TKGMSoapHeader TKGMSoapHeader, TapuPaylasInput tapuPaylasInput) {
            GetirTapuPaylasRequest inValue = new GetirTapuPaylasRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.tapuPaylasInput = tapuPaylasInput;
            GetirTapuPaylasResponse retVal = ((ServiceSoap)(this)).GetirTapuPaylas(inValue);
            return retVal.GetirTapuPaylasResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MersisFirmaAramaResponse ServiceSoap.MersisFirmaArama(MersisFirmaAramaRequest request) {
            return base.Channel.MersisFirmaArama(request);
        }

        public FirmaAramaInternal[] MersisFirmaArama(TKGMSoapHeader TKGMSoapHeader, string ArananKelime, int AranacakYer, int IlKodu, int IlceKodu, int FirmaTuru, int FirmaDurumu, int AramaSekli, int MerkezSubeTumu, int SayfaBoyutu, int SayfaNo, ref string JSONString) {
            MersisFirmaAramaRequest inValue = new MersisFirmaAramaRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.ArananKelime = ArananKelime;
            inValue.AranacakYer = AranacakYer;
            inValue.IlKodu = IlKodu;
            inValue.IlceKodu = IlceKodu;
            inValue.FirmaTuru = FirmaTuru;
            inValue.FirmaDurumu = FirmaDurumu;
            inValue.AramaSekli = AramaSekli;
            inValue.MerkezSubeTumu = MerkezSubeTumu;
            inValue.SayfaBoyutu = SayfaBoyutu;
            inValue.SayfaNo = SayfaNo;
            inValue.JSONString = JSONString;
            MersisFirmaAramaResponse retVal = ((ServiceSoap)(this)).MersisFirmaArama(inValue);
            JSONString = retVal.JSONString;
            return retVal.MersisFirmaAramaResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MersisFirmaDurumuListesiResponse ServiceSoap.MersisFirmaDurumuListesi(MersisFirmaDurumuListesiRequest request) {
            return base.Channel.MersisFirmaDurumuListesi(request);
        }

        public FirmaDurumuInternal[] MersisFirmaDurumuListesi(TKGMSoapHeader TKGMSoapHeader, ref string JSONString) {
            MersisFirmaDurumuListesiRequest inValue = new MersisFirmaDurumuListesiRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.JSONString = JSONString;
            MersisFirmaDurumuListesiResponse retVal = ((ServiceSoap)(this)).MersisFirmaDurumuListesi(inValue);
            JSONString = retVal.JSONString;
            return retVal.MersisFirmaDurumuListesiResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MersisFirmaTemsilciBilgisiResponse ServiceSoap.MersisFirmaTemsilciBilgisi(MersisFirmaTemsilciBilgisiRequest request) {
            return base.Channel.MersisFirmaTemsilciBilgisi(request);
        }

        public FirmaTemsilciBilgisiInternal[] MersisFirmaTemsilciBilgisi(TKGMSoapHeader TKGMSoapHeader, string mersisNo, ref string JSONString) {
            MersisFirmaTemsilciBilgisiRequest inValue = new MersisFirmaTemsilciBilgisiRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.mersisNo = mersisNo;
            inValue.JSONString = JSONString;
            MersisFirmaTemsilciBilgisiResponse retVal = ((ServiceSoap)(this)).MersisFirmaTemsilciBilgisi(inValue);
            JSONString = retVal.JSONString;
            return retVal.MersisFirmaTemsilciBilgisiResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MersisFirmaTuruListesiResponse ServiceSoap.MersisFirmaTuruListesi(MersisFirmaTuruListesiRequest request) {
            return base.Channel.MersisFirmaTuruListesi(request);
        }

        public FirmaTuruInternal[] MersisFirmaTuruListesi(TKGMSoapHeader TKGMSoapHeader, ref string JSONString) {
            MersisFirmaTuruListesiRequest inValue = new MersisFirmaTuruListesiRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.JSONString = JSONString;
            MersisFirmaTuruListesiResponse retVal = ((ServiceSoap)(this)).MersisFirmaTuruListesi(inValue);
            JSONString = retVal.JSONString;
            return retVal.MersisFirmaTuruListesiResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MersisIlceListesiResponse ServiceSoap.MersisIlceListesi(MersisIlceListesiRequest request) {
            return base.Channel.MersisIlceListesi(request);
        }

        public IlceInternal[] MersisIlceListesi(TKGMSoapHeader TKGMSoapHeader, int ilKodu, ref string JSONString) {
            MersisIlceListesiRequest inValue = new MersisIlceListesiRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.ilKodu = ilKodu;
            inValue.JSONString = JSONString;
            MersisIlceListesiResponse retVal = ((ServiceSoap)(this)).MersisIlceListesi(inValue);
            JSONString = retVal.JSONString;
            return retVal.MersisIlceListesiResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MersisIlListesiResponse ServiceSoap.MersisIlListesi(MersisIlListesiRequest request) {
            return base.Channel.MersisIlListesi(request);
        }

        public IlInternal[] MersisIlListesi(TKGMSoapHeader TKGMSoapHeader, ref string JSONString) {
            MersisIlListesiRequest inValue = new MersisIlListesiRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.JSONString = JSONString;
            MersisIlListesiResponse retVal = ((ServiceSoap)(this)).MersisIlListesi(inValue);
            JSONString = retVal.JSONString;
            return retVal.MersisIlListesiResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NVIGetirBilesikKutukBilgileriSonucuResponse ServiceSoap.NVIGetirBilesikKutukBilgileriSonucu(NVIGetirBilesikKutukBilgileriSonucuRequest request) {
            return base.Channel.NVIGetirBilesikKutukBilgileriSonucu(request);
        }

        public BilesikKutukBilgileriSonucu NVIGetirBilesikKutukBilgileriSonucu(TKGMSoapHeader TKGMSoapHeader, string kullaniciAdi, string ip, string aciklama, long kimlikNo) {
            NVIGetirBilesikKutukBilgileriSonucuRequest inValue = new NVIGetirBilesikKutukBilgileriSonucuRequest();
            inValue.TKGMSoapHeader = TKGMSoapHeader;
            inValue.kullaniciAdi = kullaniciAdi;
            inValue.ip = ip;
            inValue.aciklama = aciklama;
            inValue.kimlikNo = kimlikNo;
            NVIGetirBilesikKutukBilgileriSonucuResponse retVal = ((ServiceSoap)(this)).NVIGetirBilesikKutukBilgileriSonucu(inValue);
            return retVal.NVIGetirBilesikKutukBilgileriSonucuResult;
        }
    }
}
