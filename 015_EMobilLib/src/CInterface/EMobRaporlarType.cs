using BelmeRo.Lib.CIstek;
using System;
using System.Collections.Generic;
using System.Data;

namespace EMobil.Lib.CInterface
{
    /// <summary>
    /// Carrier of IEMobRaporlarSV: the restructuring application type and date range to list, the
    /// ids of applications to cancel, and the list in Data.
    /// </summary>
    public class EMobRaporlarType
    {
        #region Public Değişkenler
        public int Tur = 0;
        public DateTime? BaslamaTarih = null;
        public DateTime? BitisTarih = null;
        public List<int> IptalListe = new List<int>();
        #endregion

        #region Kullanılanlar
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet Data = new DataSet();
        #endregion

        public EMobRaporlarType()
        {
            this.IptalListe = new List<int>();
            this.ServisKontrol = new ServisIstek();
        }
    }
}
