using System;
using System.Collections.Generic;
using System.Data;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Search criteria, result flag and result lists passed between the service and its callers for
    /// the certificate blacklist.
    /// </summary>
    public class EbysImzaBlackListSertifikaType
    {
        /// <summary>
        /// The search fields start at 0 and "". Their meaning is set by the code that reads them.
        /// </summary>
        public Int32 aramaTuru = 0;
        public Int64 aramaKodu = 0;
        public Int64 aramaKullaniciId = 0;
        public String aramaAdi = "";

        /// <summary>
        /// Stays false with an empty explanation until a caller sets it.
        /// </summary>
        public Boolean IslemSonuc = false;
        public String IslemSonucAciklama = "";

        /// <summary>
        /// Field initialisers build these objects, and the constructor builds the bean, list and
        /// ServisIstek again. The grid DataSets are created only once.
        /// </summary>
        public EbysImzaBlackListSertifikaBean EbysImzaBlackListSertifikaBilgisi = new EbysImzaBlackListSertifikaBean();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();
        public List<EbysImzaBlackListSertifikaBean> Liste = new List<EbysImzaBlackListSertifikaBean>();

        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        /// <summary>
        /// aramaKullaniciId is not reset here and keeps its initialiser value of 0.
        /// </summary>
        public EbysImzaBlackListSertifikaType()
        {
            this.aramaTuru = 0;
            this.aramaKodu = 0;
            this.aramaAdi = "";
            this.EbysImzaBlackListSertifikaBilgisi = new EbysImzaBlackListSertifikaBean();
            this.Liste = new List<EbysImzaBlackListSertifikaBean>();
            this.ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
