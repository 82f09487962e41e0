/*
 * Exposes land-registry lookups, mostly by relaying each call to a SOAP service and, in the last
 * three public methods, by querying a WFS endpoint over HTTP. Every SOAP method follows one path:
 * it builds a fresh channel factory and channel from the shared binding and endpoint helpers,
 * fills a request whose header carries the configured token and host address, makes one call
 * inside try, and always closes the channel in finally before returning the typed result. A few
 * lookups also write a log record of the search terms and result count through TakbisLogCI, but
 * only after the call has succeeded. The WFS methods build a GetFeature URL, fetch and parse the
 * XML through tkgmoku with the configured user name and password, and walk its elements to fill a
 * MegsisType. The instance fields are set from app settings at construction and are only read
 * afterwards.
 */
using System;
using BelmeRo.Lib.CIstek;
using TakbisV1.Lib.Takbis;
using System.ServiceModel;
using TakbisV1.Lib.CInterface;
using Kent.Common;
using System.Data;
using System.Xml.Linq;
using System.Net;
using System.Xml;
using System.IO;
using static BelmeRo.Lib.CIstek.KanalIslem;

namespace TakbisV1.WS.TakbisV1Servis
{
    /// <summary>
    /// Holds no per-call state. Each method creates and releases its own channel or HTTP request,
    /// so the only shared data are the five configuration strings read when an instance is
    /// constructed.
    /// </summary>
    public class TakbisServisV1SV : ITakbisServisV1SV
    {
        /// <summary>
        /// The user name and password are used only by tkgmoku when it builds a NetworkCredential;
        /// the SOAP methods authenticate through the header token instead.
        /// </summary>
        string username = ObjeDonustur.KentString(System.Configuration.ConfigurationSettings.AppSettings["MegsisUser"]);
        string password = ObjeDonustur.KentString(System.Configuration.ConfigurationSettings.AppSettings["MegsisPassword"]);
        /// <summary>
        /// Base address of the WFS service. TasinmazId, MahalleId and Koordinat append a query
        /// string that starts with '?', so an address that already carries a query part would end
        /// up with two.
        /// </summary>
        string wfs = ObjeDonustur.KentString(System.Configuration.ConfigurationSettings.AppSettings["MegsisEndPoint"]);


        /// <summary>
        /// _hostAddress and _token are copied into the TKGMSoapHeader of every SOAP request;
        /// whatever ObjeDonustur.KentString returns for a missing setting is sent as is.
        /// </summary>
        private string _hostAddress = ObjeDonustur.KentString(System.Configuration.ConfigurationSettings.AppSettings["TakbisHostAddress"]);
        private string _token = ObjeDonustur.KentString(System.Configuration.ConfigurationSettings.AppSettings["TakbisAnahtar"]);

        /// <summary>
        /// Returns the full province list. pKontrol is not read here; only the methods that write a
        /// log use it, and they only forward it into the log record.
        /// </summary>
        public TakbisV1.Lib.Takbis.Il[] IlTumGetir(BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            // A new factory per call keeps calls independent of each other. The binding and
            // address both come from DorlezaTakbisBinding, so changing them there changes every
            // SOAP method in this class at once.
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();


            GetirIlTumRequest istek = new GetirIlTumRequest();
            // Every request type gets this same two-value header; a request sent without it would
            // carry no token.
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            GetirIlTumResponse response;
            try
            {
                // If the call throws, the exception leaves the method after the finally block
                // runs, so response is only read on the success path.
                response = client.GetirIlTum(istek);
            }
            finally
            {
                // Runs on success and on failure so neither the channel nor its factory is left
                // open. KanalKapat receives both because the channel was created from this
                // factory.
                KanalKapat(client, clientChannel);
            }
            // A null result from the service is handed back to the caller unchanged.
            return response.GetirIlTumResult;

        }

        /// <summary>
        /// Lists the districts of one province. ilID is passed through without validation, so a
        /// zero or unknown ID is left for the remote service to answer.
        /// </summary>
        public TakbisV1.Lib.Takbis.Ilce[] IlceTumGetir(decimal ilID, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();

            GetirIlceIlIDDenRequest istek = new GetirIlceIlIDDenRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;

            istek.ilID = ilID;
            GetirIlceIlIDDenResponse response;
            try
            {
                response = client.GetirIlceIlIDDen(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            return response.GetirIlceIlIDDenResult;

        }

        /// <summary>
        /// Lists neighbourhoods for one district, with ilceID as the only filter.
        /// </summary>
        public TakbisV1.Lib.Takbis.Mahalle[] GetirMahalleIlce(decimal ilceID, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();
            GetirMahalleIlceIDDenRequest istek = new GetirMahalleIlceIDDenRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            istek.ilceID = ilceID;

            GetirMahalleIlceIDDenResponse response;
            try
            {
                response = client.GetirMahalleIlceIDDen(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            return response.GetirMahalleIlceIDDenResult;
        }

        /// <summary>
        /// Returns block numbers as strings for one neighbourhood. They have the same type as the
        /// adaNo parameter of GetirParselNumaralari, which takes the same mahalleID.
        /// </summary>
        public string[] GetirAdaNumaralari(decimal mahalleID, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();

            GetirAdaNumaralariRequest istek = new GetirAdaNumaralariRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            istek.mahalleID = mahalleID;


            GetirAdaNumaralariResponse response;
            try
            {
                response = client.GetirAdaNumaralari(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            return response.GetirAdaNumaralariResult;
        }

        /// <summary>
        /// Needs both mahalleID and adaNo. adaNo is sent as a string, so null or an empty string
        /// reaches the service exactly as given.
        /// </summary>
        public string[] GetirParselNumaralari(decimal mahalleID, string adaNo, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();
            GetirParselNumaralariRequest istek = new GetirParselNumaralariRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            istek.mahalleID = mahalleID;
            istek.adaNo = adaNo;
            GetirParselNumaralariResponse response;
            try
            {
                response = client.GetirParselNumaralari(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            return response.GetirParselNumaralariResult;
        }

        /// <summary>
        /// Looks up main parcels by a list of neighbourhoods, a block and a parcel number, then
        /// logs the query. The log record is written only when the remote call returned without
        /// throwing, so failed calls leave no log entry.
        /// </summary>
        public TakbisV1.Lib.Takbis.Tasinmaz[] GetirAnaTasinmaz(decimal[] mahalleIds, string adaNo, string parselNo, TakbisV1.Lib.Takbis.TapuBolumDurum tapuBolumDurum, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();
            GetirAnaTasinmazRequest istek = new GetirAnaTasinmazRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            // Assigning the array stores a reference to the caller's array and does not copy it; a
            // null array is sent as null.
            istek.mahalleIds = mahalleIds;


            istek.adaNo = adaNo;
            istek.parselNo = parselNo;
            istek.tapuBolumDurum = tapuBolumDurum;

            GetirAnaTasinmazResponse response;
            try
            {
                response = client.GetirAnaTasinmaz(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            // Builds the log record: IstekCL carries the caller's pKontrol, GType holds the search
            // terms as text and CType holds the number of results.
            WS.CIslem.TakbisVeri pType = new WS.CIslem.TakbisVeri();
            pType.IstekCL = pKontrol;
            pType.SorgulananServisAdi = "GetirAnaTasinmaz";
            // Only mahalleIds, adaNo and parselNo are written; tapuBolumDurum is not part of the
            // log text.
            pType.GType = "mahalleIds:" + ObjeDonustur.KentString(mahalleIds) + " Ada no: " + ObjeDonustur.KentString(adaNo) + " Parsel no:" + ObjeDonustur.KentString(parselNo);
            // A null result is logged as 0. For example, three returned parcels give CType "3".
            pType.CType = (response.GetirAnaTasinmazResult == null ? 0 : response.GetirAnaTasinmazResult.Length).ToString();
            var log = new WS.CIslem.TakbisLogCI();
            // Log runs before the return, so an exception thrown from it would keep the caller
            // from receiving a result it has already fetched.
            log.Log(pType);
            return response.GetirAnaTasinmazResult;
        }

        /// <summary>
        /// Same flow as GetirAnaTasinmaz, with bbno, kat, blok and giris added to the request as
        /// extra filters.
        /// </summary>
        public TakbisV1.Lib.Takbis.Tasinmaz[] GetirBagimsizBolum(decimal[] mahalleIds, string adaNo, string parselNo, TakbisV1.Lib.Takbis.TapuBolumDurum tapuBolumDurum, string bbno, string kat, string blok, string giris, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();
            GetirBagimsizBolumRequest istek = new GetirBagimsizBolumRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            istek.mahalleIds = mahalleIds;


            istek.adaNo = adaNo;
            istek.parselNo = parselNo;
            istek.tapuBolumDurum = tapuBolumDurum;
            istek.bbno = bbno;
            istek.kat = kat;
            istek.blok = blok;
            istek.giris = giris;
            GetirBagimsizBolumResponse response;
            try
            {
                response = client.GetirBagimsizBolum(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            WS.CIslem.TakbisVeri pType = new WS.CIslem.TakbisVeri();
            pType.IstekCL = pKontrol;
            pType.SorgulananServisAdi = "GetirBagimsizBolum";
            // The log text records the same three fields as GetirAnaTasinmaz. bbno, kat, blok and
            // giris do not appear in it, so two searches that differ only in those read the same
            // in the log.
            pType.GType = "mahalleIds:" + ObjeDonustur.KentString(mahalleIds) + " Ada no: " + ObjeDonustur.KentString(adaNo) + " Parsel no:" + ObjeDonustur.KentString(parselNo);
            pType.CType = (response.GetirBagimsizBolumResult == null ? 0 : response.GetirBagimsizBolumResult.Length).ToString();
            var log = new WS.CIslem.TakbisLogCI();
            log.Log(pType);
            return response.GetirBagimsizBolumResult;

        }

        /// <summary>
        /// Searches with the five given strings. Any of them may be null or empty; they go to the
        /// service unmodified, and the remote side decides how blanks are treated.
        /// </summary>
        public TakbisV1.Lib.Takbis.GercekKisi[] GercekkisiList(string ad, string soyAd, string tckn, string babaAd, string anaAd, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();

            GetirGercekKisiRequest istek = new GetirGercekKisiRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            istek.ad = ad;
            istek.soyAd = soyAd;
            istek.tckn = tckn;
            istek.babaAd = babaAd;
            istek.anaAd = anaAd;
            GetirGercekKisiResponse response;
            try
            {
                response = client.GetirGercekKisi(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            WS.CIslem.TakbisVeri pType = new WS.CIslem.TakbisVeri();
            pType.IstekCL = pKontrol;
            pType.SorgulananServisAdi = "GetirGercekKisi";
            // All five search terms are written into GType, each passed through
            // ObjeDonustur.KentString before concatenation, with tckn placed first.
            pType.GType = "tc:" + ObjeDonustur.KentString(tckn) + " Ad:" + ObjeDonustur.KentString(ad) + " Soyadi:" + ObjeDonustur.KentString(soyAd) + " Baba Adı:" + ObjeDonustur.KentString(babaAd) + " Ana Adı:" + ObjeDonustur.KentString(anaAd);
            // Counts the returned records for CType, and a null array is logged as 0.
            pType.CType = (response.GetirGercekKisiResult == null ? 0 : response.GetirGercekKisiResult.Length).ToString();
            var log = new WS.CIslem.TakbisLogCI();
            log.Log(pType);
            return response.GetirGercekKisiResult;

        }

        /// <summary>
        /// Fetches a single record by id, so the log stores presence rather than a length.
        /// </summary>
        public TakbisV1.Lib.Takbis.GercekKisi GetirGercekKisiIDDen(decimal Id, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();

            GetirGercekKisiIDDenRequest istek = new GetirGercekKisiIDDenRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            istek.id = Id;
            GetirGercekKisiIDDenResponse response;
            try
            {
                response = client.GetirGercekKisiIDDen(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            WS.CIslem.TakbisVeri pType = new WS.CIslem.TakbisVeri();
            pType.IstekCL = pKontrol;
            // Uses the same service name as the label in GercekkisiList, so entries from these two
            // methods share one SorgulananServisAdi value.
            pType.SorgulananServisAdi = "GetirGercekKisi";
            pType.GType = "KimlikNo:" + ObjeDonustur.KentString(pType.KimlikNo);
            // A single object result is logged as "1" when present and "0" when the service
            // returned null.
            pType.CType = (response.GetirGercekKisiIDDenResult == null ? 0 : 1).ToString();
            var log = new WS.CIslem.TakbisLogCI();
            log.Log(pType);
            return response.GetirGercekKisiIDDenResult;
        }

        /// <summary>
        /// Lists parcels for one owner ID and owner type, filtered by tapuBolumDurum. No log record
        /// is written.
        /// </summary>
        public TakbisV1.Lib.Takbis.Tasinmaz[] GetirTasinmazMalikBilgisindenList(decimal malikID, TakbisV1.Lib.Takbis.MalikTip malikTipAd, TakbisV1.Lib.Takbis.TapuBolumDurum tapuBolumDurum, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();

            GetirTasinmazMalikBilgisindenRequest istek = new GetirTasinmazMalikBilgisindenRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            // mahalleIds is always sent as null, so this method gives its caller no way to narrow
            // the search by neighbourhood.
            istek.mahalleIds = null;
            istek.malikID = malikID;
            istek.malikTip = malikTipAd;
            istek.tapuBolumDurum = tapuBolumDurum;

            GetirTasinmazMalikBilgisindenResponse response;
            try
            {
                response = client.GetirTasinmazMalikBilgisinden(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            return response.GetirTasinmazMalikBilgisindenResult;
        }

        /// <summary>
        /// Returns a single Tasinmaz, not an array, for the given tasinmazID, or null when the
        /// service sends none back.
        /// </summary>
        public TakbisV1.Lib.Takbis.Tasinmaz GetirTasinmazIDDenList(decimal tasinmazID, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();

            GetirTasinmazIDDenRequest istek = new GetirTasinmazIDDenRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            istek.tasinmazID = tasinmazID;
            GetirTasinmazIDDenResponse response;
            try
            {
                response = client.GetirTasinmazIDDen(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            return response.GetirTasinmazIDDenResult;
        }

        /// <summary>
        /// Returns share records for an owner. The request is set up the same way as in
        /// GetirTasinmazMalikBilgisindenList.
        /// </summary>
        public TakbisV1.Lib.Takbis.Hisse[] GetirHisseMalikIDDenListe(decimal malikID, TakbisV1.Lib.Takbis.MalikTip malikTipAd, TakbisV1.Lib.Takbis.TapuBolumDurum tapuBolumDurum, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();


            GetirHisseMalikIDDenRequest istek = new GetirHisseMalikIDDenRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            // As there, mahalleIds is fixed to null.
            istek.mahalleIds = null;
            istek.malikID = malikID;
            istek.malikTip = malikTipAd;
            istek.tapuBolumDurum = tapuBolumDurum;
            GetirHisseMalikIDDenResponse response;
            try
            {
                response = client.GetirHisseMalikIDDen(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            return response.GetirHisseMalikIDDenResult;
        }

        /// <summary>
        /// Returns the share records of one parcel ID, filtered by tapuBolumDurum.
        /// </summary>
        public TakbisV1.Lib.Takbis.Hisse[] GetirHisseTasinmazIDDenListe(decimal tasinmazID, TakbisV1.Lib.Takbis.TapuBolumDurum tapuBolumDurum, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();
            GetirHisseTasinmazIDDenRequest istek = new GetirHisseTasinmazIDDenRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            istek.tasinmazID = tasinmazID;
            istek.tapuBolumDurum = tapuBolumDurum;
            GetirHisseTasinmazIDDenResponse response;
            try
            {
                response = client.GetirHisseTasinmazIDDen(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            return response.GetirHisseTasinmazIDDenResult;
        }

        /// <summary>
        /// TapuBolumTipi and referans are sent together. Nothing here checks that referans matches
        /// the chosen TapuBolum value, so getting that pairing right is up to the caller.
        /// </summary>
        public TakbisV1.Lib.Takbis.SerhBeyan[] SerhBeyan(TakbisV1.Lib.Takbis.TapuBolum TapuBolumTipi, decimal referans, TakbisV1.Lib.Takbis.TapuBolumDurum tapuBolumDurum, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();

            GetirSerhBeyanRequest istek = new GetirSerhBeyanRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            istek.tapuBolum = TapuBolumTipi;
            istek.referans = referans;
            istek.tapuBolumDurum = tapuBolumDurum;
            GetirSerhBeyanResponse response;
            try
            {
                response = client.GetirSerhBeyan(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            return response.GetirSerhBeyanResult;
        }

        /// <summary>
        /// The parameter order here is mahalleIds, malikTipAd, malikID, while the owner methods
        /// above take malikID first; positional callers must follow this order.
        /// </summary>
        public TakbisV1.Lib.Takbis.SerhBeyan[] GetirSerhBeyanLehtarIDDen(decimal[] mahalleIds, TakbisV1.Lib.Takbis.MalikTip malikTipAd, decimal malikID, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();
            GetirSerhBeyanLehtarIDDenRequest istek = new GetirSerhBeyanLehtarIDDenRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            istek.mahalleIds = mahalleIds;
            istek.malikTip = malikTipAd;
            istek.malikID = malikID;


            GetirSerhBeyanLehtarIDDenResponse response;
            try
            {
                response = client.GetirSerhBeyanLehtarIDDen(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            return response.GetirSerhBeyanLehtarIDDenResult;
        }

        /// <summary>
        /// Returns the records for one hisseID under the given tapuBolumDurum.
        /// </summary>
        public TakbisV1.Lib.Takbis.Rehin[] GetirRehinHisseIDDen(decimal hisseID, TakbisV1.Lib.Takbis.TapuBolumDurum tapuBolumDurum, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();
            GetirRehinHisseIDDenRequest istek = new GetirRehinHisseIDDenRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            istek.hisseID = hisseID;
            istek.tapuBolumDurum = tapuBolumDurum;
            GetirRehinHisseIDDenResponse response;
            try
            {
                response = client.GetirRehinHisseIDDen(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            return response.GetirRehinHisseIDDenResult;
        }

        /// <summary>
        /// tarih is assigned as is, with no truncation to its date part, so any time of day travels
        /// with it.
        /// </summary>
        public TakbisV1.Lib.Takbis.Hisse[] GetirHisseIslemTarihDen(decimal[] mahalleIds, DateTime tarih, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();
            GetirHisseIslemTarihDenRequest istek = new GetirHisseIslemTarihDenRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            istek.mahalleIds = mahalleIds;
            istek.tarih = tarih;

            GetirHisseIslemTarihDenResponse response;
            try
            {
                response = client.GetirHisseIslemTarihDen(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            return response.GetirHisseIslemTarihDenResult;
        }

        /// <summary>
        /// Returns the area records of one parcel ID under the given tapuBolumDurum.
        /// </summary>
        public TakbisV1.Lib.Takbis.Alan[] GetirAlanTasinmazIDDen(decimal tasinmazID, TakbisV1.Lib.Takbis.TapuBolumDurum tapuBolumDurum, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();
            GetirAlanTasinmazIDDenRequest istek = new GetirAlanTasinmazIDDenRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            istek.tasinmazID = tasinmazID;
            istek.tapuBolumDurum = tapuBolumDurum;
            GetirAlanTasinmazIDDenResponse response;
            try
            {
                response = client.GetirAlanTasinmazIDDen(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            return response.GetirAlanTasinmazIDDenResult;

        }

        /// <summary>
        /// Same single-ID pattern as GetirAlanTasinmazIDDen, returning a Muhdesat array.
        /// </summary>
        public TakbisV1.Lib.Takbis.Muhdesat[] GetirMuhdesat(decimal tasinmazID, TakbisV1.Lib.Takbis.TapuBolumDurum tapuBolumDurum, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();

            GetirMuhdesatRequest istek = new GetirMuhdesatRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            istek.tasinmazID = tasinmazID;
            istek.tapuBolumDurum = tapuBolumDurum;
            GetirMuhdesatResponse response;
            try
            {
                response = client.GetirMuhdesat(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            return response.GetirMuhdesatResult;
        }

        /// <summary>
        /// Searches by name and tax number, then logs the query in the same way as the person
        /// search.
        /// </summary>
        public TakbisV1.Lib.Takbis.TuzelKisi[] TuzelKisiList(string ad, string vergiNo, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();

            GetirTuzelKisiRequest istek = new GetirTuzelKisiRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            istek.ad = ad;
            istek.vergiNo = vergiNo;
            GetirTuzelKisiResponse response;
            try
            {
                response = client.GetirTuzelKisi(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            WS.CIslem.TakbisVeri pType = new WS.CIslem.TakbisVeri();
            pType.IstekCL = pKontrol;
            pType.SorgulananServisAdi = "GercekkisiList";
            // GType records the tax number first, then the name.
            pType.GType = "Vergi No:" + ObjeDonustur.KentString(vergiNo) + " Ad:" + ObjeDonustur.KentString(ad);
            // A null array is logged as 0; otherwise the array length is logged.
            pType.CType = (response.GetirTuzelKisiResult == null ? 0 : response.GetirTuzelKisiResult.Length).ToString();
            var log = new WS.CIslem.TakbisLogCI();
            log.Log(pType);
            return response.GetirTuzelKisiResult;
        }

        /// <summary>
        /// Single-record lookup by id. Unlike GetirGercekKisiIDDen, it writes no log record.
        /// </summary>
        public TakbisV1.Lib.Takbis.TuzelKisi GetirTuzelKisiIDDen(decimal Id, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            ChannelFactory<ServiceSoap> clientChannel = new ChannelFactory<ServiceSoap>(WS.Utilities.DorlezaTakbisBinding.TakbisV1Binding(), WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV1EndpointAddress());
            ServiceSoap client = clientChannel.CreateChannel();

            GetirTuzelKisiIDDenRequest istek = new GetirTuzelKisiIDDenRequest();
            istek.TKGMSoapHeader = new TKGMSoapHeader();
            istek.TKGMSoapHeader.Token = _token;
            istek.TKGMSoapHeader.UserHostAddress = _hostAddress;
            istek.id = Id;
            GetirTuzelKisiIDDenResponse response;
            try
            {
                response = client.GetirTuzelKisiIDDen(istek);
            }
            finally
            {
                KanalKapat(client, clientChannel);
            }
            return response.GetirTuzelKisiIDDenResult;
        }

        #region Yeni Servisler

        /// <summary>
        /// Returns the coordinates of one parcel, found by its tapuzeminref. On success only geom
        /// is set on the returned MegsisType; the incoming pType is read but never modified.
        /// </summary>
        public MegsisType TasinmazId(MegsisType pType)
        {
            MegsisType donecek = new MegsisType();
            // The ID is escaped with Uri.EscapeDataString before it is placed inside the CQL
            // filter. durum=3 and MaxFeatures=1 are fixed, so at most one feature is requested.
            string tasinmazId = wfs + "?version=1.0.0&REQUEST=GetFeature&SERVICE=WFS&TYPENAME=TKGM:parseller&cql_Filter=%28tapuzeminref=" + Uri.EscapeDataString(ObjeDonustur.KentString(pType.Tasinmazid)) + "%20and%20durum=3)&MaxFeatures=1";
            // tkgmoku is called before the try, so a network or XML parse failure reaches the
            // caller as an exception rather than through IslemSonuc.
            XmlReader reader = tkgmoku(tasinmazId);
            string ex = "";
            try
            {
                // Walks every node but only inspects elements. ReadString moves the reader past
                // the element's text, so the next Read continues after it.
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        switch (reader.Name)
                        {
                            case "gml:coordinates":
                                // Each gml:coordinates element overwrites ex, so the last one read
                                // wins. With no match, ex stays empty and geom is returned as an
                                // empty string.
                                ex = Convert.ToString(reader.ReadString());
                                break;
                        }
                    }
                }
                // Closed only on the success path. On the error path the reader is left open, but
                // it reads from an in-memory string, not from the network response.
                reader.Close();
            }
            catch (Exception ex1)
            {
                // A reading error sets IslemSonuc to true and puts the message after a fixed
                // prefix, so such failures come back in the result instead of as an exception.
                donecek.IslemSonuc = true;
                donecek.IslemSonucAciklama = "Xml Bağlantı Hatası : " + ex1.Message;
                return donecek;
            }
            donecek.geom = ex;
            return donecek;


        }

        /// <summary>
        /// Builds a table of the parcels matching tapumahalleref and durum=3 for one neighbourhood,
        /// with one row per distinct coordinates string and columns for tapuzeminref, block, parcel
        /// number and geometry.
        /// </summary>
        public MegsisType MahalleId(MegsisType pType)
        {
            MegsisType donecek = new MegsisType();
            string mahalleId = wfs + "?service=WFS&version=1.0.0&request=GetFeature&typeName=TKGM:parseller&cql_filter=(tapumahalleref=" + Uri.EscapeDataString(ObjeDonustur.KentString(pType.MahalleId)) + "%20and%20durum=3)";
            XmlReader reader = tkgmoku(mahalleId);
            DataTable dt = new DataTable();
            // TASINMAZID is typed long, so Rows.Add converts the tapuzeminref text. Text that is
            // not a whole number, including an empty string, makes Add throw, and the catch then
            // returns an error result.
            dt.Columns.Add("TASINMAZID", typeof(long));
            dt.Columns.Add("ADA", typeof(string));
            dt.Columns.Add("PARSEL", typeof(string));
            dt.Columns.Add("GEOM", typeof(string));
            // ex holds the latest coordinates, ex1 the coordinates of the last row added, and ex2
            // to ex4 the latest parcel number, block and tapuzeminref.
            string ex = "";
            string ex1 = "";
            string ex2 = "";
            string ex3 = "";
            string ex4 = "";
            try
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        switch (reader.Name)
                        {
                            // Each attribute keeps its value until a later element of the same
                            // name overwrites it. Nothing is reset between features, so a feature
                            // that lacks one of these elements inherits the previous feature's
                            // value.
                            case "TKGM:tapuzeminref":
                                ex4 = Convert.ToString(reader.ReadString());
                                break;
                            case "TKGM:parselno":
                                ex2 = Convert.ToString(reader.ReadString());
                                break;
                            case "TKGM:adano":
                                ex3 = Convert.ToString(reader.ReadString());
                                break;
                             case "gml:coordinates":
                               ex = Convert.ToString(reader.ReadString());
                                break;
                        }
                    }
                    
                    // A row is added as soon as a new coordinates string has been read, using the
                    // attribute values read so far. For example, tapuzeminref 10, adano 5 and
                    // parselno 7 followed by coordinates "a" give the row (10, 5, 7, a) and set
                    // ex1 to "a"; a later feature whose coordinates are also "a" adds no row. This
                    // relies on the attribute elements coming before gml:coordinates within each
                    // feature.
                    if (ex != ex1)
                    {
                        dt.Rows.Add(ex4, ex3, ex2, ex);
                        ex1 = ex;
                    }

                }
                reader.Close();
            }
            catch (Exception ex5)
            {
                donecek.IslemSonuc = true;
                donecek.IslemSonucAciklama = "Xml Bağlantı Hatası : " + ex5.Message;
                return donecek;
            }
            // The table is named MAHALLE here and in Koordinat, so callers find either result
            // under the same table name.
            dt.TableName = "MAHALLE";
            // The table is attached only on success, so an error result carries no MAHALLE table
            // and none of the rows built before the failure.
            donecek.Data.Tables.Add(dt);
            return donecek;


        }

        /// <summary>
        /// Finds parcels whose geometry intersects a polygon built from pType.geom. The caller's
        /// text is placed inside MULTIPOLYGON(((...))), so it supplies only the coordinate list of
        /// a single ring.
        /// </summary>
        public MegsisType Koordinat(MegsisType pType)
        {
            MegsisType donecek = new MegsisType();
            // The query asks for features from index 0 with a limit of 1000, and no further pages
            // are requested, so larger matches are cut off at whatever the server returns for this
            // one request.
            string koordinat = wfs + "?service=WFS&version=1.0.0&request=GetFeature&typeName=TKGM:parseller&cql_filter=(INTERSECTS(geom,MULTIPOLYGON(((" + Uri.EscapeDataString(ObjeDonustur.KentString(pType.geom)) + ")))) and durum =3)&startIndex=0&maxfeatures = 1000";
            // As in TasinmazId, failures inside tkgmoku are not caught here and propagate to the
            // caller.
            XmlReader reader = tkgmoku(koordinat);
            DataTable dt = new DataTable();

            dt.Columns.Add("TASINMAZID", typeof(long));
            dt.Columns.Add("ADA", typeof(string));
            dt.Columns.Add("PARSEL", typeof(string));
            dt.Columns.Add("GEOM", typeof(string));


            string ex = "";
            string ex1 = "";
            string ex2 = "";
            string ex3 = "";
            string ex4 = "";
            try
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        switch (reader.Name)
                        {
                            case "TKGM:tapuzeminref":
                                ex4 = Convert.ToString(reader.ReadString());
                                break;
                            case "TKGM:parselno":
                                ex2 = Convert.ToString(reader.ReadString());
                                break;
                            case "TKGM:adano":
                                ex3 = Convert.ToString(reader.ReadString());
                                break;
                            case "gml:coordinates":
                                ex = Convert.ToString(reader.ReadString());

                                break;


                        }
                    }
                    // Same row rule as in MahalleId: one row per change of the coordinates string,
                    // filled with the most recently read attributes.
                    if (ex != ex1)
                    {
                        dt.Rows.Add(ex4, ex3, ex2, ex);
                        ex1 = ex;
                    }

                }
                reader.Close();
            }
            catch (Exception ex5)
            {
                // Any exception while reading or adding rows, including a failed long conversion
                // of tapuzeminref, ends up here and discards the rows built so far.
                donecek.IslemSonuc = true;
                donecek.IslemSonucAciklama = "Xml Bağlantı Hatası : " + ex5.Message;
                return donecek;
            }
            dt.TableName = "MAHALLE";
            donecek.Data.Tables.Add(dt);

            return donecek;


        }
        #endregion



        #region OKUMA FONSİYONLARI
        /// <summary>
        /// Fetches the URL with HTTP credentials and returns an XmlReader over a parsed copy of the
        /// response, so the caller reads from memory after the network response has been closed.
        /// The caller is responsible for closing the returned reader.
        /// </summary>
        private System.Xml.XmlReader tkgmoku(string adres)
        {
            XmlDocument doc = new XmlDocument();
            // A new cookie container per call means no cookies carry over from one request to the
            // next.
            CookieContainer cookie = new CookieContainer();
            HttpWebRequest wReq = (HttpWebRequest)HttpWebRequest.Create(adres);

            // The credentials are built from the instance fields on every call, so a changed
            // setting only takes effect in new instances of the service class.
            wReq.Credentials = new NetworkCredential(username, password);
            wReq.CookieContainer = cookie;

            wReq.PreAuthenticate = true;

            // GetResponse throws WebException for error status codes and connection failures, and
            // that exception passes straight to the caller.
            HttpWebResponse webresponse = (HttpWebResponse)wReq.GetResponse();

            StreamReader reader2 = new StreamReader(webresponse.GetResponseStream());

            // The whole body is read into one string and trimmed, because XDocument.Parse rejects
            // whitespace before an XML declaration.
            string xmlStr = reader2.ReadToEnd().Trim();
            // Parsing here makes malformed XML fail inside tkgmoku, before any caller starts
            // reading elements.
            XDocument dok = XDocument.Parse(xmlStr);
            // dok.ToString() writes the document back out without its XML declaration, and the new
            // reader runs over that string, independent of the HTTP stream.
            XmlReader reader = XmlReader.Create(new StringReader(dok.ToString()));

            // The response can be closed before returning because the reader no longer depends on
            // it.
            webresponse.Close();
            return reader;
        }
        #endregion

    }
}
