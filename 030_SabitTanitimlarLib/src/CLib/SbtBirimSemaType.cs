/*
 * Bundles one request or reply about SBTBIRIMSEMA rows. It carries the search criteria, a result
 * flag and message, one record, a list of records, a ServisIstek and a DataSet. The constructor
 * repeats the field initializers' defaults, so each instance starts with empty search values, a
 * fresh record, list and DataSet.
 */
using System.Collections.Generic;
using System.Xml.Schema;
using System.Data;
using System.Data.SqlClient;
using System.ServiceModel;
using Kent.Common;
using BelmeRo.Lib.CIstek; 


namespace SabitTanitimlar.Lib.CLib
{
    public class SbtBirimSemaType
    {
        public SbtBirimSemaType()
        {
            AramaTuru=0;
            AramaKodu=0;
            AramaAdi="";
            dsSema = new DataSet();
            semaBilgisi = new SbtBirimSemaCL();
            Liste = new List<SbtBirimSemaCL>();
            ServisKontrol = new ServisIstek();
        }
        /// <summary>
        /// IslemSonuc and IslemSonucAciklama are set only by their initializers, so they start as
        /// false and empty.
        /// </summary>
        public int AramaTuru = 0;
        public long AramaKodu=0;
        public string AramaAdi="";
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public SbtBirimSemaCL semaBilgisi = new SbtBirimSemaCL();
        public List<SbtBirimSemaCL> Liste = new List<SbtBirimSemaCL>();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet dsSema = new DataSet();
    }
}
