/*
 * Declares the WCF service contracts and the serializable request and result types sent across
 * them: setup and general lookups, module update checks and file delivery, user, role and region
 * rights, report formats and database object checks. Most operations take a ServisIstek, either
 * directly or inside a wrapper type whose other members carry the payload. Several wrappers also
 * come back as the result, so one object travels both ways. Update files move in two ways:
 * DorlezaBulutGuncelle nests file bytes in DorlezaGuncellemeDosyasi trees, while RemoteFileInfo
 * streams a single file and puts its length and an error text in message headers.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.DorlezaNesne;
using System.IO;

namespace BelmeRo.Lib.CInterface
{
    #region Kurulum


    /// <summary>
    /// ServisKontrol takes no ServisIstek, so it can be called without a request context, unlike
    /// the rights checks and lookups beside it.
    /// </summary>
    [ServiceContract()]
    public interface ISrvGenelSV
    {
        [OperationContract()]
        DorlezaServisCType GetAdress(bool local);
        [OperationContract()]
        Link LinkUret(Link link);
        [OperationContract()]
        DorlezaHttpBindingCL KentBasicHttpBindingBilileri();
        [OperationContract()]
        bool KentYetki(ServisIstek istek, long kullaniciId, int nesneTur, long nesneId);
        [OperationContract()]
        bool KayitButonYetki(ServisIstek istek, long kullaniciId, ButonYetkiTur butonTur, long nesneId);
        [OperationContract()]
        string ServerPath(ServisIstek istek);
        [OperationContract()]
        DataTable AktifGorev(ServisIstek istek);
        [OperationContract()]
        bool ServisKontrol();
    }

    /// <summary>
    /// Reply from GetAdress; Url is created by its initializer, so a new instance never has a null
    /// Url.
    /// </summary>
    [Serializable()]
    public class DorlezaServisCType
    {
        public string LisansNo;
        public ServiceUrl Url = new ServiceUrl();
    }

    /// <summary>
    /// CheckModul answers for the one module named in CheckModulGType, the list operations return
    /// per-file details, and ClientUpdateTimeSet and ClientUpdateTimeGet write and read an int
    /// value.
    /// </summary>
    [ServiceContract()]
    public interface ISrvGuncelBilgiSV
    {
        [OperationContract()]
        string CheckModul(CheckModulGType gType);
        [OperationContract()]
        List<GuncelDosyaBilgisiCL> CheckModulList(CheckModulListGType gType);
        [OperationContract()]
        List<GuncelDosyaBilgisiCL> GuncelModulList();
        [OperationContract()]
        DataTable VtGuncelModulList(ServisIstek istek);
        [OperationContract()]
        DataTable VtGuncelModulYaz(ServisIstek istek);
        [OperationContract()]
        void ClientUpdateTimeSet(ServisIstek istek, int zaman);
        [OperationContract()]
        int ClientUpdateTimeGet(ServisIstek istek);
    }

    /// <summary>
    /// Request and document pair taken by every ISrvDjaGridSV operation; both properties start
    /// null.
    /// </summary>
    [Serializable()]
    public class DjaBelgeType
    {
        public ServisIstek Istek { get; set; }
        public DjaBelgeCL Belge { get; set; }
    }

    [Serializable]
    public class RaporCType
    {
        public ServisIstek Istek { get; set; }
        public RolYetkiCL Bilgi { get; set; }
        public DataSet Data { get; set; }
        public long KullaniciId { get; set; }

        /// <summary>
        /// Creates every reference member, so a new instance has no null property and KullaniciId
        /// is 0; ISrvRaporSV.Kullanicilar takes and returns this type.
        /// </summary>
        public RaporCType()
        {
            this.Istek = new ServisIstek();
            this.Bilgi = new RolYetkiCL();
            this.Data = new DataSet();
            this.KullaniciId = 0;
        }
    }

    /// <summary>
    /// Each operation takes and returns SrvKullaniciBolgeYetkiType, so its IslemSonuc and
    /// IslemSonucAciklama fields can bring the outcome back in the same object.
    /// </summary>
    [ServiceContract()]
    public interface ISrvKullaniciBolgeYetkiSV
    {
        [OperationContract()]
        SrvKullaniciBolgeYetkiType SabitYukleme(SrvKullaniciBolgeYetkiType pType);
        [OperationContract()]
        SrvKullaniciBolgeYetkiType KayitOku(SrvKullaniciBolgeYetkiType pType);
        [OperationContract()]
        SrvKullaniciBolgeYetkiType KayitYaz(SrvKullaniciBolgeYetkiType pType);
    }

    /// <summary>
    /// Every operation exchanges RaporFormatType; RaporOkuId and RaporOkuKey are two ways to read
    /// one report format, and SabitUpdate is the only one that returns just a bool.
    /// </summary>
    [ServiceContract()]
    public interface ISrvRaporFormatSV
    {
        [OperationContract()]
        RaporFormatType SabitOku(RaporFormatType gType);
        [OperationContract()]
        RaporFormatType SabitKayit(RaporFormatType gType);
        [OperationContract()]
        DataTable SabitDetayTable(RaporFormatType gType);
        [OperationContract()]
        bool SabitUpdate(RaporFormatType gType);
        [OperationContract()]
        RaporFormatType RaporOkuId(RaporFormatType gType);
        [OperationContract()]
        RaporFormatType RaporOkuKey(RaporFormatType gType);
        [OperationContract()]
        RaporFormatType RaporKayit(RaporFormatType gType);
        [OperationContract()]
        RaporFormatType RaporIptal(RaporFormatType gType);
    }

    [ServiceContract()]
    public interface ISrvKullaniciSV
    {
        [OperationContract()]
        KullaniciBilgileriCL KullaniciDogrula(KullaniciBilgileriCL user);
        [OperationContract()]
        KullaniciModulType KullaniciModulleriVs(KullaniciModulType gType);
        [OperationContract()]
        List<KullaniciCL> KullaniciList(ServisIstek servisKontrol);
        [OperationContract()]
        KullaniciYetkilerimCL KullaniciGetir(KullaniciYetkilerimGType gType);
        [OperationContract()]
        List<FavouritesCL> FavouritesList(ServisIstek istek);
        [OperationContract()]
        void AddFavourites(FavouritesGType gType);
        [OperationContract()]
        void DeleteFavourites(FavouritesGType gType);
        [OperationContract()]
        void UpdateFavourites(FavouritesListGType gType);
        [OperationContract()]
        long KullaniciYetkiYaz(KullaniciYetkileriDegisiklikGType gType);
        [OperationContract()]
        void TemaKaydet(FavouritesGType gType);
        [OperationContract()]
        short TemaCek(ServisIstek servisKontrol);
        [OperationContract()]
        KullaniciDigerBilgileriCL KullaniciDigerBilgileri(ServisIstek servisKontrol);
        [OperationContract()]
        int SifreDegistir(KullaniciISlemleriType gType);
        /// <summary>
        /// The picture is sent as one byte array inside the message, so its size is bounded by the
        /// binding's MaxReceivedMessageSize; ConfigWebCL.Binding sets that to int.MaxValue.
        /// </summary>
        [OperationContract()]
        int ResimYukle(ServisIstek link, byte[] resim);
        [OperationContract()]
        byte[] ResimCek(ServisIstek link);
        [OperationContract()]
        string KullaniciCikis(ServisIstek servisKontrol);
    }

    /// <summary>
    /// GuncellenecekModulListesi returns module names in the same List&lt;string&gt; form that
    /// VtGuncelle takes.
    /// </summary>
    [ServiceContract()]
    public interface ISrvKurulumSV
    {
        [OperationContract()]
        string VtGuncelle(List<string> moduller);
        [OperationContract()]
        List<string> GuncellenecekModulListesi(ServisIstek servisKontrol);
    }
    #endregion

    #region Veri Tabanı Kontrol

    [ServiceContract()]
    public interface ISrvVeriTabaniKontrolSV
    {
        [OperationContract()]
        DataTable GetUserObjects(ServisIstek Istek, VtObjeTur ty);
        [OperationContract()]
        void VtKarsilastir();
    }

    [ServiceContract()]
    public interface ISrvVeriTabaniSV
    {
        [OperationContract()]
        string VtOlustur(VtOlusturGType gtype);
    }
    #endregion

    #region Kurum bilgilendirme

    /// <summary>
    /// This contract and ISvrKurumGuncelDosyaSV declare the same CheckModulList signature and
    /// differ only by contract name; both identify the institution by a license string rather than
    /// a ServisIstek.
    /// </summary>
    [ServiceContract()]
    public interface ISvrKurumGuncelBilgiSV
    {
        [OperationContract()]
        List<GuncelDosyaBilgisiCL> CheckModulList(CheckInstitutionListGType gType);
    }

    [ServiceContract()]
    public interface ISvrKurumGuncelDosyaSV
    {
        [OperationContract()]
        List<GuncelDosyaBilgisiCL> CheckModulList(CheckInstitutionListGType gType);
    }

    [Serializable()]
    public class CheckInstitutionListGType
    {
        public bool SystemUpdate { get; set; }
        public string Lisans { get; set; }
    }
    #endregion

    #region Dorleza güncelleme bulut işlemleri

    [ServiceContract()]
    public interface ISrvDorlezaGuncellemeSV
    {
        [OperationContract()]
        DataTable GuncelModulListe(string kurumLisans);
        [OperationContract()]
        DorlezaBulutGuncelle GetUpdateModul(CheckInstitutionGType istek);
    }

    /// <summary>
    /// Holds one module's update in four file slots, each a DorlezaGuncellemeDosyasi tree; the type
    /// creates none of them, so an absent slot is null.
    /// </summary>
    [Serializable()]
    public class DorlezaBulutGuncelle
    {
        public short ModulId { get; set; }
        public DorlezaGuncellemeDosyasi DllFile { get; set; }
        public DorlezaGuncellemeDosyasi LibDllFile { get; set; }
        public DorlezaGuncellemeDosyasi WsDllFile { get; set; }
        public DorlezaGuncellemeDosyasi ServisFile { get; set; }
    }

    [Serializable()]
    public class CheckInstitutionGType
    {
        public string ModulAd { get; set; }
        public string Lisans { get; set; }
        public short ModulTip { get; set; }
    }

    /// <summary>
    /// A recursive file tree: each node holds a folder name, a file name and its bytes, and
    /// AltKlasor nests child nodes to any depth; AltKlasor is not initialized here, so a leaf may
    /// carry null.
    /// </summary>
    [Serializable()]
    public class DorlezaGuncellemeDosyasi
    {
        public string KlasorAd { get; set; }
        public string DosyaAd { get; set; }
        public byte[] Dosya { get; set; }
        public List<DorlezaGuncellemeDosyasi> AltKlasor { get; set; }
    }

    #endregion

    /// <summary>
    /// WCF streaming requires the Stream to be the only body member, so the error text and the
    /// length travel as headers.
    /// </summary>
    [MessageContract]
    public class RemoteFileInfo : IDisposable
    {
        [MessageHeader]
        public string Hata;
        [MessageHeader]
        public long Length;
        [MessageBodyMember]
        public System.IO.Stream FileByteStream;
        /// <summary>
        /// Closes the stream and clears the field, so a second Dispose finds null and does nothing.
        /// </summary>
        public void Dispose()
        {
            if (FileByteStream != null)
            {
                FileByteStream.Close();
                FileByteStream = null;
            }
        }

    }

    /// <summary>
    /// Both members are headers, which gives GetFile its module name and request context with no
    /// body.
    /// </summary>
    [MessageContract]
    public class GetFileGType
    {
        [MessageHeader]
        public string ModulAd;
        [MessageHeader]
        public ServisIstek Istek;
    }

    [Serializable()]
    public class SrvKullaniciBolgeYetkiType
    {
        public DataTable DataYetki { get; set; }
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public long BolgeId = 0;
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// Field initializers run before this body, so the ServisIstek assigned at declaration is
        /// replaced here. The DataTable gets the name YETKI because WCF cannot serialize a
        /// DataTable that has no name.
        /// </summary>
        public SrvKullaniciBolgeYetkiType()
        {
            this.DataYetki = new DataTable("YETKI");
            this.ServisKontrol = new ServisIstek();
        }
    }

    /// <summary>
    /// Both members are created at declaration, so a new instance carries an empty request and an
    /// empty report, ready to fill.
    /// </summary>
    [Serializable()]
    public class RaporFormatType
    {
        public ServisIstek Istek = new ServisIstek();
        public RaporFormatCL Rapor = new RaporFormatCL();
    }
}
