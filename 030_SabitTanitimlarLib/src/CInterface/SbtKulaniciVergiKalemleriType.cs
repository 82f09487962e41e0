/*
 * Groups the data for one call about a user's tax items: ids, a search code, a ServisIstek and
 * DataSet, single tax-item fields, a result flag with message, a log number, a list of
 * SbtKulaniciVergiKalemleriCL, one such record and an SbtVergiKalemiCL. Field initializers and the
 * constructor together leave every reference member non-null and every string empty, while
 * KullaniciId keeps its default of 0.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data;

using SabitTanitimlar.Lib.CLib;

using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using Kent.Common;

namespace SabitTanitimlar.Lib.CInterface
{
	/// <summary>
	/// Summary description for SbtKulaniciVergiKalemleriType
	/// </summary>
	[Serializable()]
	public class SbtKulaniciVergiKalemleriType
	{
        public long Id { get; set; }
        public long KullaniciId { get; set; }
        public string AramaKodu { get; set; }
        public ServisIstek ServisKontrol { get; set; }
        public DataSet Data { get; set; }

        public long VergiKalemiKodu = 0;
        public long VergiKalemiId = 0;
        public string VergiKalemiOkumaSekli = "";
        
        public bool IslemSonuc = false; 
		public string IslemSonucAciklama = "";

        public string LogIslemNo = "";

        public List<SbtKulaniciVergiKalemleriCL> Liste = new List<SbtKulaniciVergiKalemleriCL>();
        public SbtKulaniciVergiKalemleriCL KulaniciVergiKalemleriCL = new SbtKulaniciVergiKalemleriCL();
        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();

        public SbtKulaniciVergiKalemleriType()
        {
            Id = 0;
            AramaKodu = "";
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }

       
    }
}
