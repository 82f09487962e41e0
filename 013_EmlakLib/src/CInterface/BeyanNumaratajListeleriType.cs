/*
 * Bundles what passes in and out of every IRapBeyanNumaratajListesiSV operation, since each one
 * takes and returns this type. It holds a DataSet, numeric and string arama filter fields, two
 * nested parameter objects, a FaaliyetTuruListe list, and an IslemSonuc flag with its text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using Numarataj.Lib.CLib;
using SabitTanitimlar.Lib.CLib;

namespace Emlak.Lib.CInterface
{
    /// <summary>
    /// Serializable lets WCF copy the whole object across a call. On deserialization the fields are
    /// set from the stream, and the constructor and field initializers do not run.
    /// </summary>
    [Serializable]
    public class BeyanNumaratajListeleriType
    {
        public DataSet Data { get; set; }
        public Int32 BeyanTipi = 0;
        public Int32 tur = 0;
        public Int64 aramaKpsKodu = 0;
        public Int64 aramaBBId = 0;
        public Int64 aramaKodu = 0;
        public string aramaAdi = "";
        public string aramaBinaler = "";
        public Int64 aramaBinaId = 0;
        public string aramaMahalleIdler = "";
        public Int64 aramaMahalleId = 0;
        public Int64 aramaIlId = 0;
        public Int64 aramaIlceId = 0;
        public Int64 aramaBucakId = 0;
        public string aramaBucakIdler = "";
        public string aramaIlceIdler = "";
        public Int64 aramaCsbmId = 0;
        public Int64 aramaKoyId = 0;
        public string aramaKoyIdler = "";
        public Int32 RaparTipi = 0;
        public ServisIstek ServisKontrol = new ServisIstek();
        public NumGenelParametreCL genelParametre = new NumGenelParametreCL();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public List<SbtFaaliyetTuruCL> FaaliyetTuruListe = new List<SbtFaaliyetTuruCL>();

        /// <summary>
        /// Leaves every reference member non-null and the result flag false with an empty message,
        /// so a fresh instance can be read safely before any call.
        /// </summary>
        public BeyanNumaratajListeleriType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";

            Data = new DataSet();
            ServisKontrol = new ServisIstek();
            FaaliyetTuruListe = new List<SbtFaaliyetTuruCL>();
        }
    }
}
