/*
 * Passed to and returned from EMobilDilekceListe in ITecilTahakkukSV; it carries scalar values,
 * the ServisKontrol object and a GridListe DataSet.
 */
using BelmeRo.Lib.CIstek;
using System.Data;

namespace Tecil.Lib.CInterface
{
    public class EMobilBaslikType
    {
        public int gbTecilTipi { get; set; }
        public long SicilKodu { get; set; }
        public long EMobilDilekceId { get; set; }
        public int TecilTaksitSayisi { get; set; }
        public string Aciklama { get; set; }
        public ServisIstek ServisKontrol = new ServisIstek(); //Servis için gerekli sınama bilgileri
        public DataSet GridListe = new DataSet();
        /// <summary>
        /// The constructor assigns new instances again after the field initializers, so neither
        /// reference field is null on a new object.
        /// </summary>
        public EMobilBaslikType()
        {
            ServisKontrol = new ServisIstek(); //Servis için gerekli sınama bilgileri
            GridListe = new DataSet();
        }
    }
}
