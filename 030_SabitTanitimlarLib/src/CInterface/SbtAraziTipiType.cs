/*
 * Holds search values, LogIslemNo, one SbtAraziTipiCL with a list of them, a ServisIstek and a
 * DataTable instead of a DataSet.
 */
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;
using BelmeRo.Lib.CIstek;
using Kent;
using SabitTanitimlar.Lib.CLib;


namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtAraziTipiType
    {
        #region Property
        public string LogIslemNo { get; set; }
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public SbtAraziTipiCL AraziTipi = new SbtAraziTipiCL();
        public List<SbtAraziTipiCL> Liste = new List<SbtAraziTipiCL>();
        #endregion
        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
        /// <summary>
        /// The table is named with a single space. The constructor creates it again with the same
        /// name, so dtListe starts with no columns or rows.
        /// </summary>
        public DataTable dtListe = new DataTable(" ");

        public SbtAraziTipiType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            LogIslemNo = "0";

            AraziTipi = new SbtAraziTipiCL();
            Liste = new List<SbtAraziTipiCL>();
            ServisKontrol = new ServisIstek();
            dtListe = new DataTable(" ");
        }



    }
}
