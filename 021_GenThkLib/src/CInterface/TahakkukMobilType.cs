/*
 * Carries the record, user and region ids for an accrual call and its string result. It holds a
 * named DataSet and a separate named DataTable for the accrual rows.
 */
using System;
using System.Data;
using BelmeRo.Lib.CIstek;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class TahakkukMobilType
    {

        public long TahakkukSicilId { get; set; }
        public long KullaniciId { get; set; }
        public long BolgeId { get; set; }
        public string IslemSonuc { get; set; }

        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet Data = new DataSet();
        public DataTable DtTahakkuk = new DataTable();

        public TahakkukMobilType()
        {
            IslemSonuc = "";
            ServisKontrol = new ServisIstek();
            // The name given here becomes DataSetName, which appears as the root element when the
            // DataSet is written as XML.
            Data = new DataSet("data");
            // The DataTable is created apart from Data and is not added to Data.Tables here. A
            // DataTable can belong to only one DataSet at a time.
            DtTahakkuk = new DataTable("dtTahakkuk");
            TahakkukSicilId = 0;
            KullaniciId = 0;
            BolgeId = 0;
        }
    }
}
