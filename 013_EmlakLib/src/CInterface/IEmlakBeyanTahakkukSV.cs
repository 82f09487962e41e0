/*
 * Exposes one large WCF service. MesaiTarihi takes and returns a plain DateTime, and
 * AdaPaftaListesi and TopluBeyanKopyalama take and return RaporAdaPaftaType. Every other operation
 * takes and returns EmlakBeyanTahakkukType. WCF serializes arguments and results, so the object a
 * caller passes is never changed by the service, and state must be carried forward by sending the
 * returned instance into the next call. EmlakBeyanOku alone puts a string argument ahead of the
 * carrier.
 */
using System;
using System.ServiceModel;
using Emlak.Lib.CLib;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface IEmlakBeyanTahakkukSV
    {
        /// <summary>
        /// This is the only operation here without a carrier. A DateTime crosses WCF with its Kind,
        /// so a local and a UTC value with the same clock digits are different inputs.
        /// </summary>
        [OperationContract]
        DateTime MesaiTarihi(DateTime pTarih);

        [OperationContract]
        EmlakBeyanTahakkukType SabitYukleme(EmlakBeyanTahakkukType pType);

        
        [OperationContract]
        EmlakBeyanTahakkukType VergiKalemiOkuId(EmlakBeyanTahakkukType pType);
    
        
        [OperationContract]
        EmlakBeyanTahakkukType TasinmazBeyanId(EmlakBeyanTahakkukType pType);

    
        [OperationContract]
        EmlakBeyanTahakkukType VergiKalemiOkuKey(EmlakBeyanTahakkukType pType);


        
        /// <summary>
        /// The four KayitKonumlan operations share one signature, so whatever record they start
        /// from must be read from fields of the carrier, not from separate arguments.
        /// </summary>
        [OperationContract]
        EmlakBeyanTahakkukType KayitKonumlanOnceki(EmlakBeyanTahakkukType pType);

    
        [OperationContract]
        EmlakBeyanTahakkukType KayitKonumlanSonraki(EmlakBeyanTahakkukType pType);

    
        [OperationContract]
        EmlakBeyanTahakkukType KayitKonumlanSicilOnceki(EmlakBeyanTahakkukType pType);

    
        [OperationContract]
        EmlakBeyanTahakkukType KayitKonumlanSicilSonraki(EmlakBeyanTahakkukType pType);


        [OperationContract]
        EmlakBeyanTahakkukType AdresNoOku(EmlakBeyanTahakkukType pType);

    
        [OperationContract]
        EmlakBeyanTahakkukType SicilOkuKey(EmlakBeyanTahakkukType pType);

    
        [OperationContract]
        EmlakBeyanTahakkukType OkuSonSicilBeyanSira(EmlakBeyanTahakkukType pType);

    
        /// <summary>
        /// WCF identifies operations by name within a contract, so this cannot sit beside a
        /// carrier-only EmlakBeyanOku overload unless one of them is given an explicit operation
        /// name.
        /// </summary>
        [OperationContract]
        EmlakBeyanTahakkukType EmlakBeyanOku(string komut, EmlakBeyanTahakkukType pType);

    
        [OperationContract]
        EmlakBeyanTahakkukType EmlakBeyanKayit(EmlakBeyanTahakkukType pType);


        [OperationContract]
        EmlakBeyanTahakkukType EmlakBeyanHesapKayit(EmlakBeyanTahakkukType pType);

        
        [OperationContract]
        EmlakBeyanTahakkukType EmlakBeyanHesaplama(EmlakBeyanTahakkukType pType);


        [OperationContract]
        EmlakBeyanTahakkukType EmlakBeyanGeciciHesaplama(EmlakBeyanTahakkukType pType);


        [OperationContract]
        EmlakBeyanTahakkukType BeyanIptal(EmlakBeyanTahakkukType pType);

    
        [OperationContract]
        EmlakBeyanTahakkukType EmlakBeyanHesapIptal(EmlakBeyanTahakkukType pType);


        /// <summary>
        /// Calculation, save and cancel all take and return the same carrier, so nothing in the
        /// contract enforces calling one before another; any required order lives in the service.
        /// </summary>
        [OperationContract]
        EmlakBeyanTahakkukType EmlakBeyanTahakkukHesaplama(EmlakBeyanTahakkukType pType);

        [OperationContract]
        EmlakBeyanTahakkukType EmlakBeyanTahakkukKayit(EmlakBeyanTahakkukType pType);

        [OperationContract]
        EmlakBeyanTahakkukType EmlakBeyanTahakkukIptal(EmlakBeyanTahakkukType pType);

        [OperationContract]
        EmlakBeyanTahakkukType EmlakBeyanDigerTahakkukKayit(EmlakBeyanTahakkukType pType);

    
        [OperationContract]
        EmlakBeyanTahakkukType EmlakBeyanUsulsuzlukTahakkukOku(EmlakBeyanTahakkukType pType);

    
        [OperationContract]
        EmlakBeyanTahakkukType EmlakBeyanUsulsuzlukDilekce(EmlakBeyanTahakkukType pType);

    
        [OperationContract]
        EmlakBeyanTahakkukType DigerBeyanlar(EmlakBeyanTahakkukType pType);

    
        [OperationContract]
        EmlakBeyanTahakkukType DigerAdresnoBeyanlar(EmlakBeyanTahakkukType pType);

    
        [OperationContract]
        EmlakBeyanTahakkukType Tahakkuk(EmlakBeyanTahakkukType pType);

    
        [OperationContract]
        EmlakBeyanTahakkukType UsulsuzlukOkuKey(EmlakBeyanTahakkukType pType);

        
        /// <summary>
        /// These two match IEmlakBeyanAramaSV exactly, so one class could satisfy both contracts
        /// with a single method each.
        /// </summary>
        [OperationContract]
        RaporAdaPaftaType AdaPaftaListesi(RaporAdaPaftaType paramIslem);

        [OperationContract]
        RaporAdaPaftaType TopluBeyanKopyalama(RaporAdaPaftaType paramIslem);


        [OperationContract]
        EmlakBeyanTahakkukType EmlakBinaBagimsizBolumKayit(EmlakBeyanTahakkukType pType);


        [OperationContract]
        EmlakBeyanTahakkukType DoluAdresNoOku(EmlakBeyanTahakkukType pType);


        [OperationContract]
        EmlakBeyanTahakkukType BeyanDuzelt(EmlakBeyanTahakkukType pType);


        /// <summary>
        /// WCF builds message part names from parameter names, so renaming paramIslem to match its
        /// neighbours would change the wire contract for existing clients.
        /// </summary>
        [OperationContract]
        EmlakBeyanTahakkukType AdresTasima(EmlakBeyanTahakkukType paramIslem);


        [OperationContract]
        EmlakBeyanTahakkukType MusterekBeyanIdOku(EmlakBeyanTahakkukType pType);

        [OperationContract]
        EmlakBeyanTahakkukType MusterekKayit(EmlakBeyanTahakkukType pType);

        [OperationContract]
        EmlakBeyanTahakkukType MusterekTumKayit(EmlakBeyanTahakkukType pType);

        [OperationContract]
        EmlakBeyanTahakkukType EmlakBeyanHesapKopya(EmlakBeyanTahakkukType pType);
        
        [OperationContract]
        EmlakBeyanTahakkukType EmlakBeyanBireBirKopya(EmlakBeyanTahakkukType pType);

        /// <summary>
        /// InsaatSinifi, InsaatTuru, KullanimTuru and AraziTipi share the common signature, so
        /// their inputs and outputs are fields of the carrier.
        /// </summary>
        [OperationContract]
        EmlakBeyanTahakkukType InsaatSinifi(EmlakBeyanTahakkukType pType);

        [OperationContract]
        EmlakBeyanTahakkukType InsaatTuru(EmlakBeyanTahakkukType pType);

        [OperationContract]
        EmlakBeyanTahakkukType KullanimTuru(EmlakBeyanTahakkukType pType);

        [OperationContract]
        EmlakBeyanTahakkukType AraziTipi(EmlakBeyanTahakkukType pType);
    }
}
