/*
 * Envelope passed into and returned from each IEmanetTahakkukMahsupSV operation: sicil ids and
 * codes, OdemeTarihi, MahsupTarihi, TahakkukDetayId and MahsupNo, the TahsilatBorcSecilenler list,
 * a GenelParametre row, and IslemSonuc with IslemSonucAciklama for the result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using Tahsilat.Lib.CLib;
using BireyKurum.Lib.CLib;
using Emanet.Lib.CLib;

namespace Emanet.Lib.CInterface
{
    public class EmanetTahakkukMahsupType
    {
        public long SicilId = 0;
        public long SicilKodu = 0;
        public long BorcluSicilKodu = 0;
        /// <summary>
        /// Both dates are nullable and start null.
        /// </summary>
        public DateTime? OdemeTarihi;
        public DateTime? MahsupTarihi;
        public long TahakkukDetayId = 0;
        public string MahsupNo = "";
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public BvkSicilCL Sicil = new BvkSicilCL();
        public DataSet Data = new DataSet();
        public List<TahsilatBorcSecilenler> TahsilatBorcSecilenler = new List<TahsilatBorcSecilenler>();
        public ServisIstek ServisKontrol = new ServisIstek();
		public EmanetGenelParametreCL GenelParametre = new EmanetGenelParametreCL();
        public EmanetTahakkukMahsupType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            GenelParametre = new EmanetGenelParametreCL();
        }
    }
}
