/*
 * Request and reply object for kasa teminat records. It carries identifiers (KasaId, IslemNo,
 * SonIslemNo, TeminatIsKodu, Id), the related kasa, teminat and work-code objects, and the
 * record's own amount, description and handover fields. Results come back in Data, IslemSonuc and
 * IslemSonucAciklama.
 */
using System;
using System.Data;

namespace Tahsilat.Lib.CInterface
{
    public class TahsilatKasaTeminatType
    {
        public long KasaId = 0;
        public long IslemNo = 0;
        public long SonIslemNo = 0;
        public long TeminatIsKodu = 0;

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public CLib.TahsilatKasaTanitimiCL Kasa = new CLib.TahsilatKasaTanitimiCL();
        public CLib.TahsilatKasaTeminatCL Teminat = new CLib.TahsilatKasaTeminatCL();
        public CLib.TahsilatKasaTeminatIsTanitimiCL IsKodu = new CLib.TahsilatKasaTeminatIsTanitimiCL();
        public DataSet Data = new DataSet();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        /// <summary>
        /// The three dates are nullable and start as null, so a request can leave any of them
        /// unset.
        /// </summary>
        public DateTime? BslTarih = null;
        public DateTime? BtsTarih = null;
        public DateTime? IadeTarihi = null;
        public string Aciklama = "";
        public decimal Tutar = 0;
        public string TeslimEden = "";
        public long Id = 0;

        /// <summary>
        /// Replaces the DataSet that the field initializer already created.
        /// </summary>
        public TahsilatKasaTeminatType()
        {
            this.Data = new DataSet();

        }

    }
}
