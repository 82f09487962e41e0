/*
 * Defines three transfer classes for the same flow: one carries a record to be saved with its
 * header, detail and changed-row tables, one carries the keys to read records for correction, and
 * one carries keys for an accrual call with a string result. Each is [Serializable] and gets its
 * own service object at construction.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Data;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class VeriKayitType
    {
        public int IslemTipi { get; set; }
        public long IslemId { get; set; }
        public long KullaniciId { get; set; }
        public int IslemYili { get; set; }
        public long IslemNo { get; set; }
        public long IslemNoKontrol { get; set; }
        public long MakbuzNo { get; set; }
        /// <summary>
        /// IslemTarihi is nullable, so null means no date was given.
        /// </summary>
        public DateTime? IslemTarihi { get; set; }

        public DataSet Data { get; set; }
        /// <summary>
        /// The three DataTables have no initializer and the constructor does not set them, so they
        /// are null until assigned and are not part of Data.
        /// </summary>
        public DataTable dtBaslik { get; set; }
        public DataTable dtDetay { get; set; }
        public DataTable dtDegisen { get; set; }

        public ServisIstek ServisKontrol = new ServisIstek();
        public VeriKayitType()
        {
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }

    /// <summary>
    /// Carries the year, operation number, last operation number and user id used to read records
    /// for correction.
    /// </summary>
    [Serializable]
    public class DuzeltmeVeriOkuType
    {
        public int IslemYili { get; set; }
        public long IslemNo { get; set; }
        public long SonIslemNo { get; set; }
        public long KullaniciId { get; set; }
        public DataSet Data { get; set; }

        public ServisIstek ServisKontrol = new ServisIstek();

        public DuzeltmeVeriOkuType()
        {
            IslemNo = 0;
            // The year defaults to the local clock's year at construction time. Deserialized
            // instances skip this and keep the stored value.
            IslemYili = DateTime.Now.Year;

            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }

    /// <summary>
    /// Carries the operation keys, user id and a DataSet for an accrual call. The string result
    /// starts as "" in the constructor.
    /// </summary>
    [Serializable]
    public class TahakkukType
    {
        public long SonIslemNo { get; set; }
        public long IslemNo { get; set; }
        public long IslemYili { get; set; }
        public long KullaniciId { get; set; }

        public DataSet Data { get; set; }
        public string IslemSonuc { get; set; }

        public ServisIstek ServisKontrol = new ServisIstek();
        public TahakkukType()
        {
            IslemSonuc = "";
            ServisKontrol = new ServisIstek();
        }
    }
}
