/*
 * Carries an id, a parameter object and a list of mobile tax-group records.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;
using GenThk.Lib.CLib;
using BireyKurum.Lib.CLib;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class ParameterType
    {
        public int Id { get; set; }

        public ServisIstek ServisKontrol = new ServisIstek();
        public MobilTahsilatM01ParametreCL ParametreCl = new MobilTahsilatM01ParametreCL();
        /// <summary>
        /// The list starts empty rather than null, so callers can add to it or loop over it
        /// directly.
        /// </summary>
        public List<BvkMobilVergiGrubuCL> VergiGrubuList = new List<BvkMobilVergiGrubuCL>();

        public ParameterType()
        {
            ParametreCl = new MobilTahsilatM01ParametreCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
