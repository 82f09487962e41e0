/*
 * Bundles one request or reply about SBTBIRIMYONETIM rows. Besides code and name criteria, it
 * carries a schema id and a group as search values, a result flag and message, one record, a list
 * of records, a ServisIstek and a DataSet. The constructor sets the same defaults as the field
 * initializers, giving each instance fresh, empty objects.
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
    public class SbtBirimYonetimType
    {
        public SbtBirimYonetimType()
        {
            AramaTuru = 0;
            AramaKodu = 0;
            AramaAdi = "";
            AramaSemaID = 0;
            AramaGrup = 0;
            dsYonetim = new DataSet();
            yonetimBilgisi = new SbtBirimYonetimCL();
            Liste = new List<SbtBirimYonetimCL>();
            ServisKontrol = new ServisIstek();
        }
        /// <summary>
        /// The search fields start at zero or empty. IslemSonuc and IslemSonucAciklama take their
        /// initial values only from the initializers.
        /// </summary>
        public int AramaTuru = 0;
        public long AramaKodu=0;
        public string AramaAdi="";
        public long AramaSemaID=0;
        public long AramaGrup=0;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public SbtBirimYonetimCL yonetimBilgisi = new SbtBirimYonetimCL();
        public List<SbtBirimYonetimCL> Liste = new List<SbtBirimYonetimCL>();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet dsYonetim = new DataSet();
    }
}
