using System.Collections.Generic;

using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Ebys sistemi içerisinde bulunan evrak bilgilerini tutmak için oluşturulan sınıf
    /// </summary>
    public class EbysEvrakZimmetPersonelType
    {
        /// <summary>
        /// Evrak arama türü 
        /// </summary>
        public int aramaTuru = 0;
        /// <summary>
        /// Evrağın kodu (o anki evrağın Id numarası aramalarda kullanılır.)
        /// </summary>
        public long aramaKodu = 0;
        /// <summary>
        /// Evrağın no'su (Aramalarda kullanılması için)
        /// </summary>
        public string aramaAdi = "";
        /// <summary>
        /// Evrağkın kayıt edildiği kullanıcının bilgilerini tutan kullanıcı Id'si
        /// (evrak üzerinde işlem yapacak kullanıcının Id numarasıdır.)
        /// </summary>
        public long aramaKullaniciId = 0;
        /// <summary>
        /// Evrak bilgisi tutan class
        /// </summary>
        public EbysEvrakZimmetPersonelBean EbysEvrakZimmetPersonelBilgisi = new EbysEvrakZimmetPersonelBean();

        /// <summary>
        /// grid and gridListe start as empty data sets and are filled by callers with the search
        /// results.
        /// </summary>
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();
        /// <summary>
        /// Search criteria, the single record being worked on and the result containers. The
        /// constructor resets each of them, so a new instance never shares state with another.
        /// </summary>
        public EbysEvrakZimmetPersonelType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            EbysEvrakZimmetPersonelBilgisi = new EbysEvrakZimmetPersonelBean();
            Liste = new List<EbysEvrakZimmetPersonelBean>();
            ServisKontrol = new ServisIstek();
        }


        /// <summary>
        /// IslemSonuc is false until a caller sets it, so an operation that never reports back
        /// reads as unsuccessful.
        /// </summary>
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public List<EbysEvrakZimmetPersonelBean> Liste = new List<EbysEvrakZimmetPersonelBean>();
        public ServisIstek ServisKontrol = new ServisIstek();

    }
}
