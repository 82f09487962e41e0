/*
 * A WCF service contract for a mobile client. Each operation takes a single request object and
 * returns a single result object, covering users, registers, declarations, advertisements, address
 * lookup, area and accrual calculation, and accrual reading and saving.
 */
using System.ServiceModel;

namespace Reklam.WS.ReklamServis
{
    [ServiceContract]  
    public interface IMobilReklamSV
    {    
        
        [OperationContract]
        KullaniciCType KullaniciOku(KullaniciGType pType);
        
        [OperationContract]
        SicilAcilisYuklemeCType SicilAcilisYukleme(SicilAcilisYuklemeGType pType);

        [OperationContract]
        SicilCType SicilOku(SicilGType pType);

        /// <summary>
        /// Saving a register returns the same result type as reading one, so the client gets the
        /// record back in read form.
        /// </summary>
        [OperationContract]
        SicilCType SicilKayit(SicilGType pType);

        [OperationContract]
        BeyanAcilisYuklemeCType BeyanAcilisYukleme(BeyanAcilisYuklemeGType pType);

        [OperationContract]
        OkuBeyanSiraCType OkuBeyanSira(OkuBeyanSiraGType pType);

        [OperationContract]
        BeyanCType BeyanOku(BeyanGType pType);

        [OperationContract]
        BeyanCType BeyanKayit(BeyanGType pType);

        [OperationContract]
        ReklamAcilisYuklemeCType ReklamAcilisYukleme(ReklamAcilisYuklemeGType pType);

        [OperationContract]
        ReklamCType ReklamOku(ReklamGType pType);

        [OperationContract]
        ReklamCType ReklamKayit(ReklamGType pType);

        [OperationContract]
        AlanHesaplamaCType ReklamAlanHesapla(AlanHesaplamaGType pType);

        [OperationContract]
        TahakkukHesaplamaCType TahakkukHesapla(TahakkukHesaplamaGType pType);


        [OperationContract]
        AdresAramaCType AdresArama(AdresAramaGType pType);

        [OperationContract]
        AdresOkuCType AdresOku(AdresOkuGType pType);

        [OperationContract]
        TahakkukOkuCType TahakkukOku(TahakkukOkuGType pType);

        /// <summary>
        /// Saving accruals answers with the TahakkukOku result type, not a separate save result.
        /// </summary>
        [OperationContract]
        TahakkukOkuCType TahakkukKayit(TahakkukKayitGType pType);
        
    }    
}
