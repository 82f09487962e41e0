/*
 * Carries what is needed to produce a tahakkuk slip. It holds the beyan and region keys, the
 * loaded sicil, independent unit and beyan objects, and a separate
 * BvkBeyanTahakkukFisiParametreler with header and account text. A DataSet and the result flag and
 * message carry the response.
 */
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using Numarataj.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;
using System.Data;

namespace BireyKurum.Lib.CInterface
{
    public class BvkBeyanTahakkukFisiType
    {
        public long BeyanId = 0;
        public long BolgeId = 0;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        /// <summary>
        /// All nested objects come from field initializers alone. The constructor creates none of
        /// them.
        /// </summary>
        public BvkBeyanTahakkukFisiParametreler FisParametreler = new BvkBeyanTahakkukFisiParametreler();
        public BvkSicilCL Sicil = new BvkSicilCL();
        public NumBagimsizBolumCL BagimsizBolum = new NumBagimsizBolumCL();
        public BvkBeyanCL Beyan = new BvkBeyanCL();

        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();

        public DataSet Data = new DataSet();

        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>
        /// The constructor sets the result flag and message to the values their initializers
        /// already gave.
        /// </summary>
        public BvkBeyanTahakkukFisiType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";


        }
    }

    /// <summary>
    /// Holds nine text values for the slip: four header lines plus account, IBAN, tax number and
    /// postal cheque fields. Each starts as an empty string, never null.
    /// </summary>
    public class BvkBeyanTahakkukFisiParametreler
    {
        public string Baslik1 = "";
        public string Baslik2 = "";
        public string Baslik3 = "";
        public string Baslik4 = "";
        public string HesapNo = "";
        public string Iban = "";
        public string Iban1 = "";
        public string VergiNo = "";
        public string PostaCeki = "";
    }
}
