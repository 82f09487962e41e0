namespace TakbisV2.Lib.Takbis {
    /// <remarks/>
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
        
        public headerOutput GetirIlceIlIDDen(headerInput headerInput, decimal ilID, out Takbis.Ilce[] GetirIlceIlIDDenResult) {
            GetirIlceIlIDDenRequest inValue = new GetirIlceIlIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.ilID = ilID;
            GetirIlceIlIDDenResponse retVal = ((ServiceSoap)(this)).GetirIlceIlIDDen(inValue);
            GetirIlceIlIDDenResult = retVal.GetirIlceIlIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirIlTumResponse ServiceSoap.GetirIlTum(GetirIlTumRequest request) {
            return base.Channel.GetirIlTum(request);
        }
        
        public headerOutput GetirIlTum(headerInput headerInput, out Takbis.Il[] GetirIlTumResult) {
            GetirIlTumRequest inValue = new GetirIlTumRequest();
            inValue.headerInput = headerInput;
            GetirIlTumResponse retVal = ((ServiceSoap)(this)).GetirIlTum(inValue);
            GetirIlTumResult = retVal.GetirIlTumResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirKurumIlceIDDenResponse ServiceSoap.GetirKurumIlceIDDen(GetirKurumIlceIDDenRequest request) {
            return base.Channel.GetirKurumIlceIDDen(request);
        }
        
        public headerOutput GetirKurumIlceIDDen(headerInput headerInput, decimal ilceID, Takbis.KurumTip kurumTip, Takbis.Durum durum, out Takbis.Kurum[] GetirKurumIlceIDDenResult) {
            GetirKurumIlceIDDenRequest inValue = new GetirKurumIlceIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.ilceID = ilceID;
            inValue.kurumTip = kurumTip;
            inValue.durum = durum;
            GetirKurumIlceIDDenResponse retVal = ((ServiceSoap)(this)).GetirKurumIlceIDDen(inValue);
            GetirKurumIlceIDDenResult = retVal.GetirKurumIlceIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirKurumIlIDDenResponse ServiceSoap.GetirKurumIlIDDen(GetirKurumIlIDDenRequest request) {
            return base.Channel.GetirKurumIlIDDen(request);
        }
        
        public headerOutput GetirKurumIlIDDen(headerInput headerInput, decimal ilID, Takbis.KurumTip kurumTip, Takbis.Durum durum, out Takbis.Kurum[] GetirKurumIlIDDenResult) {
            GetirKurumIlIDDenRequest inValue = new GetirKurumIlIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.ilID = ilID;
            inValue.kurumTip = kurumTip;
            inValue.durum = durum;
            GetirKurumIlIDDenResponse retVal = ((ServiceSoap)(this)).GetirKurumIlIDDen(inValue);
            GetirKurumIlIDDenResult = retVal.GetirKurumIlIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirMahalleIlceIDDenResponse ServiceSoap.GetirMahalleIlceIDDen(GetirMahalleIlceIDDenRequest request) {
            return base.Channel.GetirMahalleIlceIDDen(request);
        }
        
        public headerOutput GetirMahalleIlceIDDen(headerInput headerInput, decimal ilceID, Takbis.Durum durum, out Takbis.Mahalle[] GetirMahalleIlceIDDenResult) {
            GetirMahalleIlceIDDenRequest inValue = new GetirMahalleIlceIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.ilceID = ilceID;
            inValue.durum = durum;
            GetirMahalleIlceIDDenResponse retVal = ((ServiceSoap)(this)).GetirMahalleIlceIDDen(inValue);
            GetirMahalleIlceIDDenResult = retVal.GetirMahalleIlceIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirMahalleKurumIDDenResponse ServiceSoap.GetirMahalleKurumIDDen(GetirMahalleKurumIDDenRequest request) {
            return base.Channel.GetirMahalleKurumIDDen(request);
        }
        
        public headerOutput GetirMahalleKurumIDDen(headerInput headerInput, int kurumID, out Takbis.Mahalle[] GetirMahalleKurumIDDenResult) {
            GetirMahalleKurumIDDenRequest inValue = new GetirMahalleKurumIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.kurumID = kurumID;
            GetirMahalleKurumIDDenResponse retVal = ((ServiceSoap)(this)).GetirMahalleKurumIDDen(inValue);
            GetirMahalleKurumIDDenResult = retVal.GetirMahalleKurumIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirOrganizasyonResponse ServiceSoap.GetirOrganizasyon(GetirOrganizasyonRequest request) {
            return base.Channel.GetirOrganizasyon(request);
        }
        
        public headerOutput GetirOrganizasyon(headerInput headerInput, out Takbis.Organizasyon[] GetirOrganizasyonResult) {
            GetirOrganizasyonRequest inValue = new GetirOrganizasyonRequest();
            inValue.headerInput = headerInput;
            GetirOrganizasyonResponse retVal = ((ServiceSoap)(this)).GetirOrganizasyon(inValue);
            GetirOrganizasyonResult = retVal.GetirOrganizasyonResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirSerhBeyanTanimResponse ServiceSoap.GetirSerhBeyanTanim(GetirSerhBeyanTanimRequest request) {
            return base.Channel.GetirSerhBeyanTanim(request);
        }
        
        public headerOutput GetirSerhBeyanTanim(headerInput headerInput, out Takbis.SerhBeyanTanim[] GetirSerhBeyanTanimResult) {
            GetirSerhBeyanTanimRequest inValue = new GetirSerhBeyanTanimRequest();
            inValue.headerInput = headerInput;
            GetirSerhBeyanTanimResponse retVal = ((ServiceSoap)(this)).GetirSerhBeyanTanim(inValue);
            GetirSerhBeyanTanimResult = retVal.GetirSerhBeyanTanimResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirUlkeTumResponse ServiceSoap.GetirUlkeTum(GetirUlkeTumRequest request) {
            return base.Channel.GetirUlkeTum(request);
        }
        
        public headerOutput GetirUlkeTum(headerInput headerInput, out Takbis.Ulke[] GetirUlkeTumResult) {
            GetirUlkeTumRequest inValue = new GetirUlkeTumRequest();
            inValue.headerInput = headerInput;
            GetirUlkeTumResponse retVal = ((ServiceSoap)(this)).GetirUlkeTum(inValue);
            GetirUlkeTumResult = retVal.GetirUlkeTumResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirMahalleIDDenResponse ServiceSoap.GetirMahalleIDDen(GetirMahalleIDDenRequest request) {
            return base.Channel.GetirMahalleIDDen(request);
        }
        
        public headerOutput GetirMahalleIDDen(headerInput headerInput, decimal mahalleId, out Takbis.Mahalle GetirMahalleIDDenResult) {
            GetirMahalleIDDenRequest inValue = new GetirMahalleIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.mahalleId = mahalleId;
            GetirMahalleIDDenResponse retVal = ((ServiceSoap)(this)).GetirMahalleIDDen(inValue);
            GetirMahalleIDDenResult = retVal.GetirMahalleIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HacizTesisResponse ServiceSoap.HacizTesis(HacizTesisRequest request) {
            return base.Channel.HacizTesis(request);
        }
        
        public headerOutput HacizTesis(headerInput headerInput, string alacakli, Takbis.HacizTip hacizTip, string basvuran, int kurumID, string basvuranAdres, string basvuranTel, string belgeAd, string belgeDuzenleyen, System.DateTime belgeTarih, string belgeAciklama, string belgeSayi, string belgeKonu, Takbis.HacizBilgi[] hacizBilgiler, out Takbis.Sonuc HacizTesisResult) {
            HacizTesisRequest inValue = new HacizTesisRequest();
            inValue.headerInput = headerInput;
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
            HacizTesisResult = retVal.HacizTesisResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HacizDegisiklikResponse ServiceSoap.HacizDegisiklik(HacizDegisiklikRequest request) {
            return base.Channel.HacizDegisiklik(request);
        }
        
        public headerOutput HacizDegisiklik(headerInput headerInput, string alacakli, Takbis.HacizTip hacizTip, string basvuran, int kurumID, string basvuranAdres, string basvuranTel, string belgeAd, string belgeDuzenleyen, System.DateTime belgeTarih, string belgeAciklama, string belgeSayi, string belgeKonu, Takbis.HacizBilgi[] hacizBilgiler, out Takbis.Sonuc HacizDegisiklikResult) {
            HacizDegisiklikRequest inValue = new HacizDegisiklikRequest();
            inValue.headerInput = headerInput;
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
            HacizDegisiklikResult = retVal.HacizDegisiklikResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HacizTerkinResponse ServiceSoap.HacizTerkin(HacizTerkinRequest request) {
            return base.Channel.HacizTerkin(request);
        }
        
        public headerOutput HacizTerkin(headerInput headerInput, string alacakli, Takbis.HacizTip hacizTip, string basvuran, int kurumID, string basvuranAdres, string basvuranTel, string belgeAd, string belgeDuzenleyen, System.DateTime belgeTarih, string belgeAciklama, string belgeSayi, string belgeKonu, Takbis.HacizBilgi[] hacizBilgiler, out Takbis.Sonuc HacizTerkinResult) {
            HacizTerkinRequest inValue = new HacizTerkinRequest();
            inValue.headerInput = headerInput;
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
            HacizTerkinResult = retVal.HacizTerkinResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirAdaNumaralariResponse ServiceSoap.GetirAdaNumaralari(GetirAdaNumaralariRequest request) {
            return base.Channel.GetirAdaNumaralari(request);
        }
        
        public headerOutput GetirAdaNumaralari(headerInput headerInput, decimal mahalleID, out string[] GetirAdaNumaralariResult) {
            GetirAdaNumaralariRequest inValue = new GetirAdaNumaralariRequest();
            inValue.headerInput = headerInput;
            inValue.mahalleID = mahalleID;
            GetirAdaNumaralariResponse retVal = ((ServiceSoap)(this)).GetirAdaNumaralari(inValue);
            GetirAdaNumaralariResult = retVal.GetirAdaNumaralariResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirParselNumaralariResponse ServiceSoap.GetirParselNumaralari(GetirParselNumaralariRequest request) {
            return base.Channel.GetirParselNumaralari(request);
        }
        
        public headerOutput GetirParselNumaralari(headerInput headerInput, decimal mahalleID, string adaNo, out string[] GetirParselNumaralariResult) {
            GetirParselNumaralariRequest inValue = new GetirParselNumaralariRequest();
            inValue.headerInput = headerInput;
            inValue.mahalleID = mahalleID;
            inValue.adaNo = adaNo;
            GetirParselNumaralariResponse retVal = ((ServiceSoap)(this)).GetirParselNumaralari(inValue);
            GetirParselNumaralariResult = retVal.GetirParselNumaralariResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmazBasvuruIDDenResponse ServiceSoap.GetirTasinmazBasvuruIDDen(GetirTasinmazBasvuruIDDenRequest request) {
            return base.Channel.GetirTasinmazBasvuruIDDen(request);
        }
        
        public headerOutput GetirTasinmazBasvuruIDDen(headerInput headerInput, decimal basvuruId, out Takbis.Tasinmaz[] GetirTasinmazBasvuruIDDenResult) {
            GetirTasinmazBasvuruIDDenRequest inValue = new GetirTasinmazBasvuruIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.basvuruId = basvuruId;
            GetirTasinmazBasvuruIDDenResponse retVal = ((ServiceSoap)(this)).GetirTasinmazBasvuruIDDen(inValue);
            GetirTasinmazBasvuruIDDenResult = retVal.GetirTasinmazBasvuruIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirIslemBasvuruIDDenResponse ServiceSoap.GetirIslemBasvuruIDDen(GetirIslemBasvuruIDDenRequest request) {
            return base.Channel.GetirIslemBasvuruIDDen(request);
        }
        
        public headerOutput GetirIslemBasvuruIDDen(headerInput headerInput, decimal basvuruId, out TakbisV1.Lib.Takbis.Islem[] GetirIslemBasvuruIDDenResult) {
            GetirIslemBasvuruIDDenRequest inValue = new GetirIslemBasvuruIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.basvuruId = basvuruId;
            GetirIslemBasvuruIDDenResponse retVal = ((ServiceSoap)(this)).GetirIslemBasvuruIDDen(inValue);
            GetirIslemBasvuruIDDenResult = retVal.GetirIslemBasvuruIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirMakbuzIslemIDDenResponse ServiceSoap.GetirMakbuzIslemIDDen(GetirMakbuzIslemIDDenRequest request) {
            return base.Channel.GetirMakbuzIslemIDDen(request);
        }
        
        public headerOutput GetirMakbuzIslemIDDen(headerInput headerInput, decimal islemId, out Takbis.Makbuz[] GetirMakbuzIslemIDDenResult) {
            GetirMakbuzIslemIDDenRequest inValue = new GetirMakbuzIslemIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.islemId = islemId;
            GetirMakbuzIslemIDDenResponse retVal = ((ServiceSoap)(this)).GetirMakbuzIslemIDDen(inValue);
            GetirMakbuzIslemIDDenResult = retVal.GetirMakbuzIslemIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirAlanTasinmazIDDenResponse ServiceSoap.GetirAlanTasinmazIDDen(GetirAlanTasinmazIDDenRequest request) {
            return base.Channel.GetirAlanTasinmazIDDen(request);
        }
        
        public headerOutput GetirAlanTasinmazIDDen(headerInput headerInput, decimal tasinmazID, Takbis.TapuBolumDurum tapuBolumDurum, out Takbis.Alan[] GetirAlanTasinmazIDDenResult) {
            GetirAlanTasinmazIDDenRequest inValue = new GetirAlanTasinmazIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.tasinmazID = tasinmazID;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirAlanTasinmazIDDenResponse retVal = ((ServiceSoap)(this)).GetirAlanTasinmazIDDen(inValue);
            GetirAlanTasinmazIDDenResult = retVal.GetirAlanTasinmazIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirAnaTasinmazResponse ServiceSoap.GetirAnaTasinmaz(GetirAnaTasinmazRequest request) {
            return base.Channel.GetirAnaTasinmaz(request);
        }
        
        public headerOutput GetirAnaTasinmaz(headerInput headerInput, decimal[] mahalleIds, string adaNo, string parselNo, Takbis.TapuBolumDurum tapuBolumDurum, out Takbis.Tasinmaz[] GetirAnaTasinmazResult) {
            GetirAnaTasinmazRequest inValue = new GetirAnaTasinmazRequest();
            inValue.headerInput = headerInput;
            inValue.mahalleIds = mahalleIds;
            inValue.adaNo = adaNo;
            inValue.parselNo = parselNo;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirAnaTasinmazResponse retVal = ((ServiceSoap)(this)).GetirAnaTasinmaz(inValue);
            GetirAnaTasinmazResult = retVal.GetirAnaTasinmazResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirBagimsizBolumResponse ServiceSoap.GetirBagimsizBolum(GetirBagimsizBolumRequest request) {
            return base.Channel.GetirBagimsizBolum(request);
        }
        
        public headerOutput GetirBagimsizBolum(headerInput headerInput, decimal[] mahalleIds, string adaNo, string parselNo, Takbis.TapuBolumDurum tapuBolumDurum, string bbno, string kat, string blok, string giris, out Takbis.Tasinmaz[] GetirBagimsizBolumResult) {
            GetirBagimsizBolumRequest inValue = new GetirBagimsizBolumRequest();
            inValue.headerInput = headerInput;
            inValue.mahalleIds = mahalleIds;
            inValue.adaNo = adaNo;
            inValue.parselNo = parselNo;
            inValue.tapuBolumDurum = tapuBolumDurum;
            inValue.bbno = bbno;
            inValue.kat = kat;
            inValue.blok = blok;
            inValue.giris = giris;
            GetirBagimsizBolumResponse retVal = ((ServiceSoap)(this)).GetirBagimsizBolum(inValue);
            GetirBagimsizBolumResult = retVal.GetirBagimsizBolumResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirBirNoluBilgiFormListeResponse ServiceSoap.GetirBirNoluBilgiFormListe(GetirBirNoluBilgiFormListeRequest request) {
            return base.Channel.GetirBirNoluBilgiFormListe(request);
        }
        
        public headerOutput GetirBirNoluBilgiFormListe(headerInput headerInput, int kurumID, System.DateTime yevmiyeTarihBaslangic, System.DateTime yevmiyeTarihBitis, out Takbis.BirNoluBilgiForm[] GetirBirNoluBilgiFormListeResult) {
            GetirBirNoluBilgiFormListeRequest inValue = new GetirBirNoluBilgiFormListeRequest();
            inValue.headerInput = headerInput;
            inValue.kurumID = kurumID;
            inValue.yevmiyeTarihBaslangic = yevmiyeTarihBaslangic;
            inValue.yevmiyeTarihBitis = yevmiyeTarihBitis;
            GetirBirNoluBilgiFormListeResponse retVal = ((ServiceSoap)(this)).GetirBirNoluBilgiFormListe(inValue);
            GetirBirNoluBilgiFormListeResult = retVal.GetirBirNoluBilgiFormListeResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirCinsTasinmazIDDenResponse ServiceSoap.GetirCinsTasinmazIDDen(GetirCinsTasinmazIDDenRequest request) {
            return base.Channel.GetirCinsTasinmazIDDen(request);
        }
        
        public headerOutput GetirCinsTasinmazIDDen(headerInput headerInput, decimal tasinmazID, Takbis.TapuBolumDurum tapuBolumDurum, out Takbis.Cins[] GetirCinsTasinmazIDDenResult) {
            GetirCinsTasinmazIDDenRequest inValue = new GetirCinsTasinmazIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.tasinmazID = tasinmazID;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirCinsTasinmazIDDenResponse retVal = ((ServiceSoap)(this)).GetirCinsTasinmazIDDen(inValue);
            GetirCinsTasinmazIDDenResult = retVal.GetirCinsTasinmazIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirDMHResponse ServiceSoap.GetirDMH(GetirDMHRequest request) {
            return base.Channel.GetirDMH(request);
        }
        
        public headerOutput GetirDMH(headerInput headerInput, decimal[] mahalleIds, string adaNo, string parselNo, Takbis.TapuBolumDurum tapuBolumDurum, out Takbis.Tasinmaz[] GetirDMHResult) {
            GetirDMHRequest inValue = new GetirDMHRequest();
            inValue.headerInput = headerInput;
            inValue.mahalleIds = mahalleIds;
            inValue.adaNo = adaNo;
            inValue.parselNo = parselNo;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirDMHResponse retVal = ((ServiceSoap)(this)).GetirDMH(inValue);
            GetirDMHResult = retVal.GetirDMHResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirEklentiResponse ServiceSoap.GetirEklenti(GetirEklentiRequest request) {
            return base.Channel.GetirEklenti(request);
        }
        
        public headerOutput GetirEklenti(headerInput headerInput, decimal tasinmazID, Takbis.TapuBolumDurum tapuBolumDurum, out Takbis.Eklenti[] GetirEklentiResult) {
            GetirEklentiRequest inValue = new GetirEklentiRequest();
            inValue.headerInput = headerInput;
            inValue.tasinmazID = tasinmazID;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirEklentiResponse retVal = ((ServiceSoap)(this)).GetirEklenti(inValue);
            GetirEklentiResult = retVal.GetirEklentiResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirGercekKisiIletisimKisiIDDenResponse ServiceSoap.GetirGercekKisiIletisimKisiIDDen(GetirGercekKisiIletisimKisiIDDenRequest request) {
            return base.Channel.GetirGercekKisiIletisimKisiIDDen(request);
        }
        
        public headerOutput GetirGercekKisiIletisimKisiIDDen(headerInput headerInput, decimal kisiId, out Takbis.GercekKisiIletisim[] GetirGercekKisiIletisimKisiIDDenResult) {
            GetirGercekKisiIletisimKisiIDDenRequest inValue = new GetirGercekKisiIletisimKisiIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.kisiId = kisiId;
            GetirGercekKisiIletisimKisiIDDenResponse retVal = ((ServiceSoap)(this)).GetirGercekKisiIletisimKisiIDDen(inValue);
            GetirGercekKisiIletisimKisiIDDenResult = retVal.GetirGercekKisiIletisimKisiIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirGercekKisiResponse ServiceSoap.GetirGercekKisi(GetirGercekKisiRequest request) {
            return base.Channel.GetirGercekKisi(request);
        }
        
        public headerOutput GetirGercekKisi(headerInput headerInput, string ad, string soyAd, string tckn, string babaAd, string anaAd, out Takbis.GercekKisi[] GetirGercekKisiResult) {
            GetirGercekKisiRequest inValue = new GetirGercekKisiRequest();
            inValue.headerInput = headerInput;
            inValue.ad = ad;
            inValue.soyAd = soyAd;
            inValue.tckn = tckn;
            inValue.babaAd = babaAd;
            inValue.anaAd = anaAd;
            GetirGercekKisiResponse retVal = ((ServiceSoap)(this)).GetirGercekKisi(inValue);
            GetirGercekKisiResult = retVal.GetirGercekKisiResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirGercekKisiIDDenResponse ServiceSoap.GetirGercekKisiIDDen(GetirGercekKisiIDDenRequest request) {
            return base.Channel.GetirGercekKisiIDDen(request);
        }
        
        public headerOutput GetirGercekKisiIDDen(headerInput headerInput, decimal id, out Takbis.GercekKisi GetirGercekKisiIDDenResult) {
            GetirGercekKisiIDDenRequest inValue = new GetirGercekKisiIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.id = id;
            GetirGercekKisiIDDenResponse retVal = ((ServiceSoap)(this)).GetirGercekKisiIDDen(inValue);
            GetirGercekKisiIDDenResult = retVal.GetirGercekKisiIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirHisseMalikIDDenResponse ServiceSoap.GetirHisseMalikIDDen(GetirHisseMalikIDDenRequest request) {
            return base.Channel.GetirHisseMalikIDDen(request);
        }
        
        public headerOutput GetirHisseMalikIDDen(headerInput headerInput, decimal[] mahalleIds, decimal malikID, Takbis.MalikTip malikTip, Takbis.TapuBolumDurum tapuBolumDurum, out TakbisV1.Lib.Takbis.Hisse[] GetirHisseMalikIDDenResult) {
            GetirHisseMalikIDDenRequest inValue = new GetirHisseMalikIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.mahalleIds = mahalleIds;
            inValue.malikID = malikID;
            inValue.malikTip = malikTip;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirHisseMalikIDDenResponse retVal = ((ServiceSoap)(this)).GetirHisseMalikIDDen(inValue);
            GetirHisseMalikIDDenResult = retVal.GetirHisseMalikIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirHisseTasinmazIDDenResponse ServiceSoap.GetirHisseTasinmazIDDen(GetirHisseTasinmazIDDenRequest request) {
            return base.Channel.GetirHisseTasinmazIDDen(request);
        }
        
        public headerOutput GetirHisseTasinmazIDDen(headerInput headerInput, decimal tasinmazID, Takbis.TapuBolumDurum tapuBolumDurum, out TakbisV1.Lib.Takbis.Hisse[] GetirHisseTasinmazIDDenResult) {
            GetirHisseTasinmazIDDenRequest inValue = new GetirHisseTasinmazIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.tasinmazID = tasinmazID;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirHisseTasinmazIDDenResponse retVal = ((ServiceSoap)(this)).GetirHisseTasinmazIDDen(inValue);
            GetirHisseTasinmazIDDenResult = retVal.GetirHisseTasinmazIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirMuhdesatResponse ServiceSoap.GetirMuhdesat(GetirMuhdesatRequest request) {
            return base.Channel.GetirMuhdesat(request);
        }
        
        public headerOutput GetirMuhdesat(headerInput headerInput, decimal tasinmazID, Takbis.TapuBolumDurum tapuBolumDurum, out Takbis.Muhdesat[] GetirMuhdesatResult) {
            GetirMuhdesatRequest inValue = new GetirMuhdesatRequest();
            inValue.headerInput = headerInput;
            inValue.tasinmazID = tasinmazID;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirMuhdesatResponse retVal = ((ServiceSoap)(this)).GetirMuhdesat(inValue);
            GetirMuhdesatResult = retVal.GetirMuhdesatResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirMuhdesatMalikIDDenResponse ServiceSoap.GetirMuhdesatMalikIDDen(GetirMuhdesatMalikIDDenRequest request) {
            return base.Channel.GetirMuhdesatMalikIDDen(request);
        }
        
        public headerOutput GetirMuhdesatMalikIDDen(headerInput headerInput, decimal[] mahalleIds, Takbis.MalikTip malikTip, decimal malikID, Takbis.TapuBolumDurum tapuBolumDurum, out Takbis.Muhdesat[] GetirMuhdesatMalikIDDenResult) {
            GetirMuhdesatMalikIDDenRequest inValue = new GetirMuhdesatMalikIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.mahalleIds = mahalleIds;
            inValue.malikTip = malikTip;
            inValue.malikID = malikID;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirMuhdesatMalikIDDenResponse retVal = ((ServiceSoap)(this)).GetirMuhdesatMalikIDDen(inValue);
            GetirMuhdesatMalikIDDenResult = retVal.GetirMuhdesatMalikIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirRehinHisseIDDenResponse ServiceSoap.GetirRehinHisseIDDen(GetirRehinHisseIDDenRequest request) {
            return base.Channel.GetirRehinHisseIDDen(request);
        }
        
        public headerOutput GetirRehinHisseIDDen(headerInput headerInput, decimal hisseID, Takbis.TapuBolumDurum tapuBolumDurum, out TakbisV1.Lib.Takbis.Rehin[] GetirRehinHisseIDDenResult) {
            GetirRehinHisseIDDenRequest inValue = new GetirRehinHisseIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.hisseID = hisseID;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirRehinHisseIDDenResponse retVal = ((ServiceSoap)(this)).GetirRehinHisseIDDen(inValue);
            GetirRehinHisseIDDenResult = retVal.GetirRehinHisseIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirRehinLehtarIDDenResponse ServiceSoap.GetirRehinLehtarIDDen(GetirRehinLehtarIDDenRequest request) {
            return base.Channel.GetirRehinLehtarIDDen(request);
        }
        
        public headerOutput GetirRehinLehtarIDDen(headerInput headerInput, decimal[] mahalleIds, Takbis.MalikTip malikTip, decimal lehtarID, Takbis.TapuBolumDurum tapuBolumDurum, out TakbisV1.Lib.Takbis.Rehin[] GetirRehinLehtarIDDenResult) {
            GetirRehinLehtarIDDenRequest inValue = new GetirRehinLehtarIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.mahalleIds = mahalleIds;
            inValue.malikTip = malikTip;
            inValue.lehtarID = lehtarID;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirRehinLehtarIDDenResponse retVal = ((ServiceSoap)(this)).GetirRehinLehtarIDDen(inValue);
            GetirRehinLehtarIDDenResult = retVal.GetirRehinLehtarIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirSerhBeyanResponse ServiceSoap.GetirSerhBeyan(GetirSerhBeyanRequest request) {
            return base.Channel.GetirSerhBeyan(request);
        }
        
        public headerOutput GetirSerhBeyan(headerInput headerInput, Takbis.TapuBolum tapuBolum, decimal referans, Takbis.TapuBolumDurum tapuBolumDurum, out TakbisV1.Lib.Takbis.SerhBeyan[] GetirSerhBeyanResult) {
            GetirSerhBeyanRequest inValue = new GetirSerhBeyanRequest();
            inValue.headerInput = headerInput;
            inValue.tapuBolum = tapuBolum;
            inValue.referans = referans;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirSerhBeyanResponse retVal = ((ServiceSoap)(this)).GetirSerhBeyan(inValue);
            GetirSerhBeyanResult = retVal.GetirSerhBeyanResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirSerhBeyanUstSerhBeyanliResponse ServiceSoap.GetirSerhBeyanUstSerhBeyanli(GetirSerhBeyanUstSerhBeyanliRequest request) {
            return base.Channel.GetirSerhBeyanUstSerhBeyanli(request);
        }
        
        public headerOutput GetirSerhBeyanUstSerhBeyanli(headerInput headerInput, Takbis.TapuBolum tapuBolum, decimal referans, Takbis.TapuBolumDurum tapuBolumDurum, out TakbisV1.Lib.Takbis.SerhBeyan[] GetirSerhBeyanUstSerhBeyanliResult) {
            GetirSerhBeyanUstSerhBeyanliRequest inValue = new GetirSerhBeyanUstSerhBeyanliRequest();
            inValue.headerInput = headerInput;
            inValue.tapuBolum = tapuBolum;
            inValue.referans = referans;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirSerhBeyanUstSerhBeyanliResponse retVal = ((ServiceSoap)(this)).GetirSerhBeyanUstSerhBeyanli(inValue);
            GetirSerhBeyanUstSerhBeyanliResult = retVal.GetirSerhBeyanUstSerhBeyanliResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirSerhBeyanTanimIDDenResponse ServiceSoap.GetirSerhBeyanTanimIDDen(GetirSerhBeyanTanimIDDenRequest request) {
            return base.Channel.GetirSerhBeyanTanimIDDen(request);
        }
        
        public headerOutput GetirSerhBeyanTanimIDDen(headerInput headerInput, decimal mahalleID, int serhBeyanTanimID, out TakbisV1.Lib.Takbis.SerhBeyan[] GetirSerhBeyanTanimIDDenResult) {
            GetirSerhBeyanTanimIDDenRequest inValue = new GetirSerhBeyanTanimIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.mahalleID = mahalleID;
            inValue.serhBeyanTanimID = serhBeyanTanimID;
            GetirSerhBeyanTanimIDDenResponse retVal = ((ServiceSoap)(this)).GetirSerhBeyanTanimIDDen(inValue);
            GetirSerhBeyanTanimIDDenResult = retVal.GetirSerhBeyanTanimIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirSerhBeyanLehtarIDDenResponse ServiceSoap.GetirSerhBeyanLehtarIDDen(GetirSerhBeyanLehtarIDDenRequest request) {
            return base.Channel.GetirSerhBeyanLehtarIDDen(request);
        }
        
        public headerOutput GetirSerhBeyanLehtarIDDen(headerInput headerInput, decimal[] mahalleIds, Takbis.MalikTip malikTip, decimal malikID, out TakbisV1.Lib.Takbis.SerhBeyan[] GetirSerhBeyanLehtarIDDenResult) {
            GetirSerhBeyanLehtarIDDenRequest inValue = new GetirSerhBeyanLehtarIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.mahalleIds = mahalleIds;
            inValue.malikTip = malikTip;
            inValue.malikID = malikID;
            GetirSerhBeyanLehtarIDDenResponse retVal = ((ServiceSoap)(this)).GetirSerhBeyanLehtarIDDen(inValue);
            GetirSerhBeyanLehtarIDDenResult = retVal.GetirSerhBeyanLehtarIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmazCiltSayfaDanResponse ServiceSoap.GetirTasinmazCiltSayfaDan(GetirTasinmazCiltSayfaDanRequest request) {
            return base.Channel.GetirTasinmazCiltSayfaDan(request);
        }
        
        public headerOutput GetirTasinmazCiltSayfaDan(headerInput headerInput, decimal[] mahalleIds, Takbis.KutukTip kutukTip, string ciltNo, string sayfaNo, Takbis.TapuBolumDurum tapuBolumDurum, out Takbis.Tasinmaz[] GetirTasinmazCiltSayfaDanResult) {
            GetirTasinmazCiltSayfaDanRequest inValue = new GetirTasinmazCiltSayfaDanRequest();
            inValue.headerInput = headerInput;
            inValue.mahalleIds = mahalleIds;
            inValue.kutukTip = kutukTip;
            inValue.ciltNo = ciltNo;
            inValue.sayfaNo = sayfaNo;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirTasinmazCiltSayfaDanResponse retVal = ((ServiceSoap)(this)).GetirTasinmazCiltSayfaDan(inValue);
            GetirTasinmazCiltSayfaDanResult = retVal.GetirTasinmazCiltSayfaDanResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmazIDDenResponse ServiceSoap.GetirTasinmazIDDen(GetirTasinmazIDDenRequest request) {
            return base.Channel.GetirTasinmazIDDen(request);
        }
        
        public headerOutput GetirTasinmazIDDen(headerInput headerInput, decimal tasinmazID, out Takbis.Tasinmaz GetirTasinmazIDDenResult) {
            GetirTasinmazIDDenRequest inValue = new GetirTasinmazIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.tasinmazID = tasinmazID;
            GetirTasinmazIDDenResponse retVal = ((ServiceSoap)(this)).GetirTasinmazIDDen(inValue);
            GetirTasinmazIDDenResult = retVal.GetirTasinmazIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmazMalikBilgisindenResponse ServiceSoap.GetirTasinmazMalikBilgisinden(GetirTasinmazMalikBilgisindenRequest request) {
            return base.Channel.GetirTasinmazMalikBilgisinden(request);
        }
        
        public headerOutput GetirTasinmazMalikBilgisinden(headerInput headerInput, decimal[] mahalleIds, decimal malikID, Takbis.MalikTip malikTip, Takbis.TapuBolumDurum tapuBolumDurum, out Takbis.Tasinmaz[] GetirTasinmazMalikBilgisindenResult) {
            GetirTasinmazMalikBilgisindenRequest inValue = new GetirTasinmazMalikBilgisindenRequest();
            inValue.headerInput = headerInput;
            inValue.mahalleIds = mahalleIds;
            inValue.malikID = malikID;
            inValue.malikTip = malikTip;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirTasinmazMalikBilgisindenResponse retVal = ((ServiceSoap)(this)).GetirTasinmazMalikBilgisinden(inValue);
            GetirTasinmazMalikBilgisindenResult = retVal.GetirTasinmazMalikBilgisindenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTeferruatResponse ServiceSoap.GetirTeferruat(GetirTeferruatRequest request) {
            return base.Channel.GetirTeferruat(request);
        }
        
        public headerOutput GetirTeferruat(headerInput headerInput, decimal tasinmazID, Takbis.TapuBolumDurum tapuBolumDurum, out Takbis.Teferruat[] GetirTeferruatResult) {
            GetirTeferruatRequest inValue = new GetirTeferruatRequest();
            inValue.headerInput = headerInput;
            inValue.tasinmazID = tasinmazID;
            inValue.tapuBolumDurum = tapuBolumDurum;
            GetirTeferruatResponse retVal = ((ServiceSoap)(this)).GetirTeferruat(inValue);
            GetirTeferruatResult = retVal.GetirTeferruatResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTuikIstatistikResponse ServiceSoap.GetirTuikIstatistik(GetirTuikIstatistikRequest request) {
            return base.Channel.GetirTuikIstatistik(request);
        }
        
        public headerOutput GetirTuikIstatistik(headerInput headerInput, int kurumID, System.DateTime yevmiyeTarihBaslangic, System.DateTime yevmiyeTarihBitis, out TakbisV1.Lib.Takbis.TuikIstatistik[] GetirTuikIstatistikResult) {
            GetirTuikIstatistikRequest inValue = new GetirTuikIstatistikRequest();
            inValue.headerInput = headerInput;
            inValue.kurumID = kurumID;
            inValue.yevmiyeTarihBaslangic = yevmiyeTarihBaslangic;
            inValue.yevmiyeTarihBitis = yevmiyeTarihBitis;
            GetirTuikIstatistikResponse retVal = ((ServiceSoap)(this)).GetirTuikIstatistik(inValue);
            GetirTuikIstatistikResult = retVal.GetirTuikIstatistikResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTuzelKisiResponse ServiceSoap.GetirTuzelKisi(GetirTuzelKisiRequest request) {
            return base.Channel.GetirTuzelKisi(request);
        }
        
        public headerOutput GetirTuzelKisi(headerInput headerInput, string ad, string vergiNo, out Takbis.TuzelKisi[] GetirTuzelKisiResult) {
            GetirTuzelKisiRequest inValue = new GetirTuzelKisiRequest();
            inValue.headerInput = headerInput;
            inValue.ad = ad;
            inValue.vergiNo = vergiNo;
            GetirTuzelKisiResponse retVal = ((ServiceSoap)(this)).GetirTuzelKisi(inValue);
            GetirTuzelKisiResult = retVal.GetirTuzelKisiResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTuzelKisiIDDenResponse ServiceSoap.GetirTuzelKisiIDDen(GetirTuzelKisiIDDenRequest request) {
            return base.Channel.GetirTuzelKisiIDDen(request);
        }
        
        public headerOutput GetirTuzelKisiIDDen(headerInput headerInput, decimal id, out Takbis.TuzelKisi GetirTuzelKisiIDDenResult) {
            GetirTuzelKisiIDDenRequest inValue = new GetirTuzelKisiIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.id = id;
            GetirTuzelKisiIDDenResponse retVal = ((ServiceSoap)(this)).GetirTuzelKisiIDDen(inValue);
            GetirTuzelKisiIDDenResult = retVal.GetirTuzelKisiIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirUstTasinmazSayisiResponse ServiceSoap.GetirUstTasinmazSayisi(GetirUstTasinmazSayisiRequest request) {
            return base.Channel.GetirUstTasinmazSayisi(request);
        }
        
        public headerOutput GetirUstTasinmazSayisi(headerInput headerInput, decimal tasinmazId, Takbis.TasinmazTip tip, out int GetirUstTasinmazSayisiResult) {
            GetirUstTasinmazSayisiRequest inValue = new GetirUstTasinmazSayisiRequest();
            inValue.headerInput = headerInput;
            inValue.tasinmazId = tasinmazId;
            inValue.tip = tip;
            GetirUstTasinmazSayisiResponse retVal = ((ServiceSoap)(this)).GetirUstTasinmazSayisi(inValue);
            GetirUstTasinmazSayisiResult = retVal.GetirUstTasinmazSayisiResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmazHaraketResponse ServiceSoap.GetirTasinmazHaraket(GetirTasinmazHaraketRequest request) {
            return base.Channel.GetirTasinmazHaraket(request);
        }
        
        public headerOutput GetirTasinmazHaraket(headerInput headerInput, decimal tasinmazId, bool geldi, out Takbis.Tasinmaz[] GetirTasinmazHaraketResult) {
            GetirTasinmazHaraketRequest inValue = new GetirTasinmazHaraketRequest();
            inValue.headerInput = headerInput;
            inValue.tasinmazId = tasinmazId;
            inValue.geldi = geldi;
            GetirTasinmazHaraketResponse retVal = ((ServiceSoap)(this)).GetirTasinmazHaraket(inValue);
            GetirTasinmazHaraketResult = retVal.GetirTasinmazHaraketResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirHarcIslemIDDenResponse ServiceSoap.GetirHarcIslemIDDen(GetirHarcIslemIDDenRequest request) {
            return base.Channel.GetirHarcIslemIDDen(request);
        }
        
        public headerOutput GetirHarcIslemIDDen(headerInput headerInput, decimal islemId, out Takbis.Harc[] GetirHarcIslemIDDenResult) {
            GetirHarcIslemIDDenRequest inValue = new GetirHarcIslemIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.islemId = islemId;
            GetirHarcIslemIDDenResponse retVal = ((ServiceSoap)(this)).GetirHarcIslemIDDen(inValue);
            GetirHarcIslemIDDenResult = retVal.GetirHarcIslemIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirHisseHaraketResponse ServiceSoap.GetirHisseHaraket(GetirHisseHaraketRequest request) {
            return base.Channel.GetirHisseHaraket(request);
        }
        
        public headerOutput GetirHisseHaraket(headerInput headerInput, decimal hisseId, bool geldi, out TakbisV1.Lib.Takbis.Hisse[] GetirHisseHaraketResult) {
            GetirHisseHaraketRequest inValue = new GetirHisseHaraketRequest();
            inValue.headerInput = headerInput;
            inValue.hisseId = hisseId;
            inValue.geldi = geldi;
            GetirHisseHaraketResponse retVal = ((ServiceSoap)(this)).GetirHisseHaraket(inValue);
            GetirHisseHaraketResult = retVal.GetirHisseHaraketResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirHisseIslemTarihDenResponse ServiceSoap.GetirHisseIslemTarihDen(GetirHisseIslemTarihDenRequest request) {
            return base.Channel.GetirHisseIslemTarihDen(request);
        }
        
        public headerOutput GetirHisseIslemTarihDen(headerInput headerInput, decimal[] mahalleIds, System.DateTime tarih, out TakbisV1.Lib.Takbis.Hisse[] GetirHisseIslemTarihDenResult) {
            GetirHisseIslemTarihDenRequest inValue = new GetirHisseIslemTarihDenRequest();
            inValue.headerInput = headerInput;
            inValue.mahalleIds = mahalleIds;
            inValue.tarih = tarih;
            GetirHisseIslemTarihDenResponse retVal = ((ServiceSoap)(this)).GetirHisseIslemTarihDen(inValue);
            GetirHisseIslemTarihDenResult = retVal.GetirHisseIslemTarihDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmazIslemTarihDenResponse ServiceSoap.GetirTasinmazIslemTarihDen(GetirTasinmazIslemTarihDenRequest request) {
            return base.Channel.GetirTasinmazIslemTarihDen(request);
        }
        
        public headerOutput GetirTasinmazIslemTarihDen(headerInput headerInput, decimal[] mahalleIds, System.DateTime tarih, out Takbis.Tasinmaz[] GetirTasinmazIslemTarihDenResult) {
            GetirTasinmazIslemTarihDenRequest inValue = new GetirTasinmazIslemTarihDenRequest();
            inValue.headerInput = headerInput;
            inValue.mahalleIds = mahalleIds;
            inValue.tarih = tarih;
            GetirTasinmazIslemTarihDenResponse retVal = ((ServiceSoap)(this)).GetirTasinmazIslemTarihDen(inValue);
            GetirTasinmazIslemTarihDenResult = retVal.GetirTasinmazIslemTarihDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirIslemAsamaIslemIDDenResponse ServiceSoap.GetirIslemAsamaIslemIDDen(GetirIslemAsamaIslemIDDenRequest request) {
            return base.Channel.GetirIslemAsamaIslemIDDen(request);
        }
        
        public headerOutput GetirIslemAsamaIslemIDDen(headerInput headerInput, decimal islemId, out Takbis.IslemAsama[] GetirIslemAsamaIslemIDDenResult) {
            GetirIslemAsamaIslemIDDenRequest inValue = new GetirIslemAsamaIslemIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.islemId = islemId;
            GetirIslemAsamaIslemIDDenResponse retVal = ((ServiceSoap)(this)).GetirIslemAsamaIslemIDDen(inValue);
            GetirIslemAsamaIslemIDDenResult = retVal.GetirIslemAsamaIslemIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirIslemTarafMakbuzNoDanResponse ServiceSoap.GetirIslemTarafMakbuzNoDan(GetirIslemTarafMakbuzNoDanRequest request) {
            return base.Channel.GetirIslemTarafMakbuzNoDan(request);
        }
        
        public headerOutput GetirIslemTarafMakbuzNoDan(headerInput headerInput, string makbuzNo, out Takbis.IslemTaraf[] GetirIslemTarafMakbuzNoDanResult) {
            GetirIslemTarafMakbuzNoDanRequest inValue = new GetirIslemTarafMakbuzNoDanRequest();
            inValue.headerInput = headerInput;
            inValue.makbuzNo = makbuzNo;
            GetirIslemTarafMakbuzNoDanResponse retVal = ((ServiceSoap)(this)).GetirIslemTarafMakbuzNoDan(inValue);
            GetirIslemTarafMakbuzNoDanResult = retVal.GetirIslemTarafMakbuzNoDanResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirIslemAsamaResponse ServiceSoap.GetirIslemAsama(GetirIslemAsamaRequest request) {
            return base.Channel.GetirIslemAsama(request);
        }
        
        public headerOutput GetirIslemAsama(headerInput headerInput, decimal islemId, int islemAsamaTanimId, out Takbis.IslemAsama GetirIslemAsamaResult) {
            GetirIslemAsamaRequest inValue = new GetirIslemAsamaRequest();
            inValue.headerInput = headerInput;
            inValue.islemId = islemId;
            inValue.islemAsamaTanimId = islemAsamaTanimId;
            GetirIslemAsamaResponse retVal = ((ServiceSoap)(this)).GetirIslemAsama(inValue);
            GetirIslemAsamaResult = retVal.GetirIslemAsamaResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirIslemResponse ServiceSoap.GetirIslem(GetirIslemRequest request) {
            return base.Channel.GetirIslem(request);
        }
        
        public headerOutput GetirIslem(headerInput headerInput, decimal islemID, out TakbisV1.Lib.Takbis.Islem GetirIslemResult) {
            GetirIslemRequest inValue = new GetirIslemRequest();
            inValue.headerInput = headerInput;
            inValue.islemID = islemID;
            GetirIslemResponse retVal = ((ServiceSoap)(this)).GetirIslem(inValue);
            GetirIslemResult = retVal.GetirIslemResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmazIslemIDDenResponse ServiceSoap.GetirTasinmazIslemIDDen(GetirTasinmazIslemIDDenRequest request) {
            return base.Channel.GetirTasinmazIslemIDDen(request);
        }
        
        public headerOutput GetirTasinmazIslemIDDen(headerInput headerInput, decimal islemID, out Takbis.Tasinmaz[] GetirTasinmazIslemIDDenResult) {
            GetirTasinmazIslemIDDenRequest inValue = new GetirTasinmazIslemIDDenRequest();
            inValue.headerInput = headerInput;
            inValue.islemID = islemID;
            GetirTasinmazIslemIDDenResponse retVal = ((ServiceSoap)(this)).GetirTasinmazIslemIDDen(inValue);
            GetirTasinmazIslemIDDenResult = retVal.GetirTasinmazIslemIDDenResult;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetirTasinmaz6183SayiliYasaResponse ServiceSoap.GetirTasinmaz6183SayiliYasa(GetirTasinmaz6183SayiliYasaRequest request) {
            return base.Channel.GetirTasinmaz6183SayiliYasa(request);
        }
        
        public headerOutput GetirTasinmaz6183SayiliYasa(headerInput headerInput, Takbis.MalikTip malikTip, decimal malikId, string aciklama, out TakbisV1.Lib.Takbis.TasinmazBilgi6183[] GetirTasinmaz6183SayiliYasaResult) {
            GetirTasinmaz6183SayiliYasaRequest inValue = new GetirTasinmaz6183SayiliYasaRequest();
            inValue.headerInput = headerInput;
            inValue.malikTip = malikTip;
            inValue.malikId = malikId;
            inValue.aciklama = aciklama;
            GetirTasinmaz6183SayiliYasaResponse retVal = ((ServiceSoap)(this)).GetirTasinmaz6183SayiliYasa(inValue);
            GetirTasinmaz6183SayiliYasaResult = retVal.GetirTasinmaz6183SayiliYasaResult;
            return retVal.headerOutput;
        }
    }
}
