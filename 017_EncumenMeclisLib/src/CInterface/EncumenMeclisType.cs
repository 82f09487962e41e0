/*
 * Plain carrier classes for service calls. Each one bundles search inputs (aramaTuru, aramaKodu,
 * aramaAdi), one record object from the CL classes, a ServisIstek and a DataSet for grid rows. The
 * two EncumenMeclis carriers also hold a result flag, a message and a list of records.
 * IEncumenMeclisGundemMadde is a WCF contract whose operations take and return these carriers, so
 * requests and replies share one shape. Every reference field has an initializer, so a new
 * instance has no null member. All fields are public, so callers can replace them later.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using BelmeRo.Lib.CIstek;
using EncumenMeclis.Lib.CLib;

namespace EncumenMeclis.Lib.CInterface
{
    //Gerekli nitelikleri taşıyan tür sınıfı
    public class EncumenMeclisGundemType
    {
        /// <summary>
        /// Search inputs default to 0, 0 and empty text, and the constructor sets the same values
        /// again.
        /// </summary>
        public int aramaTuru = 0;
        public Int64 aramaKodu = 0;
        public string aramaAdi = "";
        public Int64 aramaKullaniciId = 0;
        /// <summary>
        /// The constructor does not touch IslemSonuc, IslemSonucAciklama, aramaKullaniciId or
        /// gridListe, so they keep their initializer values: false, empty, 0 and an empty DataSet.
        /// </summary>
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public EncumenMeclisGundemCL encumenMeclisBilgisi = new EncumenMeclisGundemCL();
        /// <summary>
        /// Starts as an empty list rather than null, so callers can add to it or enumerate it
        /// without a check.
        /// </summary>
        public List<EncumenMeclisGundemCL> Liste = new List<EncumenMeclisGundemCL>();
        public ServisIstek ServisKontrol = new ServisIstek();
        public System.Data.DataSet gridListe = new System.Data.DataSet();
        /// <summary>
        /// Re-assigns the same defaults as the initializers; gridListe is not rebuilt here.
        /// </summary>
        public EncumenMeclisGundemType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            encumenMeclisBilgisi = new EncumenMeclisGundemCL();
            Liste = new List<EncumenMeclisGundemCL>();
            ServisKontrol = new ServisIstek();
        }
    }

    /// <summary>
    /// Unlike the EncumenMeclis carriers, this one has no result flag, message or list; a single
    /// EncumenMeclisGundemMaddeCL travels in gundemMaddeBilgi.
    /// </summary>
    public class EncumenMeclisGundemMaddeType
    {
        public int aramaTuru = 0;
        public Int64 aramaKodu = 0;
        public string aramaAdi = "";
        public EncumenMeclisGundemMaddeCL gundemMaddeBilgi = new EncumenMeclisGundemMaddeCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        public System.Data.DataSet gridListe = new System.Data.DataSet();
        public EncumenMeclisGundemMaddeType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            gundemMaddeBilgi = new EncumenMeclisGundemMaddeCL();
            ServisKontrol = new ServisIstek();
        }
    }

    /// <summary>
    /// Same layout as EncumenMeclisGundemType, but built around EncumenMeclisCL, with a second
    /// DataSet named grid beside gridListe.
    /// </summary>
    public class EncumenMeclisType
    {
        public int aramaTuru = 0;
        public Int64 aramaKodu = 0;
        public string aramaAdi = "";
        public Int64 aramaKullaniciId = 0;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public EncumenMeclisCL encumenMeclisBilgisi = new EncumenMeclisCL();
        public List<EncumenMeclisCL> Liste = new List<EncumenMeclisCL>();
        public ServisIstek ServisKontrol = new ServisIstek();
        public System.Data.DataSet gridListe = new System.Data.DataSet();
        /// <summary>
        /// The constructor rebuilds neither DataSet; both start empty and are separate objects.
        /// </summary>
        public System.Data.DataSet grid = new System.Data.DataSet();
        public EncumenMeclisType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            encumenMeclisBilgisi = new EncumenMeclisCL();
            Liste = new List<EncumenMeclisCL>();
            ServisKontrol = new ServisIstek();
        }
    }

    /// <summary>
    /// Carries one EncumenPersonelCL as PersonelBean, plus the common search fields, ServisKontrol
    /// and gridListe.
    /// </summary>
    public class EncumenPersonelType
    {
        public int aramaTuru = 0;
        public Int64 aramaKodu = 0;
        public string aramaAdi = "";
        public EncumenPersonelCL PersonelBean = new EncumenPersonelCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        public System.Data.DataSet gridListe = new System.Data.DataSet();
        public EncumenPersonelType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            PersonelBean = new EncumenPersonelCL();
            ServisKontrol = new ServisIstek();
        }
    }
    /// <summary>
    /// Holds one EncumenMeclisSonucCL in kararBilgi, plus the common search fields, ServisKontrol
    /// and gridListe.
    /// </summary>
    public class EncumenMeclisSonucType
    {
        public int aramaTuru = 0;
        public Int64 aramaKodu = 0;
        public string aramaAdi = "";
        public EncumenMeclisSonucCL kararBilgi = new EncumenMeclisSonucCL();
        
        public ServisIstek ServisKontrol = new ServisIstek();
        public System.Data.DataSet gridListe = new System.Data.DataSet();
        public EncumenMeclisSonucType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            kararBilgi = new EncumenMeclisSonucCL();
            ServisKontrol = new ServisIstek();
        }
    }
    public class EncumenPersonelSablonType
    {
        public int aramaTuru = 0;
        public Int64 aramaKodu = 0;
        public string aramaAdi = "";
        public EncumenPersonelSablonCL PersonelSablonBean = new EncumenPersonelSablonCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        public System.Data.DataSet gridListe = new System.Data.DataSet();
        public EncumenPersonelSablonType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            PersonelSablonBean = new EncumenPersonelSablonCL();
            ServisKontrol = new ServisIstek();
        }
    }
    /// <summary>
    /// PersonelBean here is an EncumenPersonelTanimCL, not the EncumenPersonelCL that
    /// EncumenPersonelType holds under the same field name, so one cannot be assigned to the other.
    /// </summary>
    public class EncumenPersonelTanimType
    {
        public int aramaTuru = 0;
        public Int64 aramaKodu = 0;
        public string aramaAdi = "";
        public EncumenPersonelTanimCL PersonelBean = new EncumenPersonelTanimCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        public System.Data.DataSet gridListe = new System.Data.DataSet();
        public EncumenPersonelTanimType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            PersonelBean = new EncumenPersonelTanimCL();
            ServisKontrol = new ServisIstek();
        }
    }
    /// <summary>
    /// Carries only a ServisIstek, with no search fields, record or DataSet.
    /// </summary>
    public class VtOlusturType
    {
       
        public ServisIstek ServisKontrol = new ServisIstek();
        
        public VtOlusturType()
        {
            ServisKontrol = new ServisIstek();
        }
    }

    //Gerekli servis operasyon sözleşmeleri
    [ServiceContract]
    public interface IEncumenMeclisGundemMadde
    {
        /// <summary>
        /// Takes a command string with the carrier and returns a carrier of the same type, so the
        /// record, ServisKontrol and gridListe come back together in one object.
        /// </summary>
        [OperationContract]
        EncumenMeclisGundemMaddeType Islem(string komut, EncumenMeclisGundemMaddeType paramIslem);

        /// <summary>
        /// Returns a bare DataSet instead of a carrier, so no ServisKontrol comes back with it.
        /// </summary>
        [OperationContract]
        DataSet GridListe(EncumenMeclisGundemMaddeType paramIslem);
    }
}
