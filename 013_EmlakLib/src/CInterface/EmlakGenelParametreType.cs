/*
 * Bundles a sicil code with the general parameter record, the sicil record, a list of exemption
 * entries, a DataSet and ServisKontrol, plus the outcome pair of a parameter request.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Data;
using BelmeRo.Lib.CIstek;
using Emlak.Lib.CLib;
using BireyKurum.Lib.CLib;
using BireyKurum.Lib;
using Numarataj.Lib;
using Numarataj.Lib.CLib;
using BireyKurum.Lib.CInterface;
using Emlak.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;

namespace Emlak.Lib.CInterface
{
    public class EmlakGenelParametreType
    {
        public long SicilKodu { get; set; }
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        public DataSet Data { get; set; }
        public EmlakGenelParametreCL GenelParametre { get; set; }
        public BvkSicilCL Sicil { get; set; }
        public List<SbtMuafiyetCL> MuafListe { get; set; }
        public ServisIstek ServisKontrol { get; set; }
        /// <summary>
        /// Every reference property is created here except IslemSonucAciklama. That string stays
        /// null until set, so callers must allow for null when reading it.
        /// </summary>
        public EmlakGenelParametreType()
        {
            Data = new DataSet();
            Sicil = new BvkSicilCL();
            GenelParametre = new EmlakGenelParametreCL();
            MuafListe = new List<SbtMuafiyetCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
