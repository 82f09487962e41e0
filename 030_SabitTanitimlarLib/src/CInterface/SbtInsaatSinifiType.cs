/*
 * Holds one SbtInsaatSinifiCL, a list of them, LogIslemNo, a ServisIstek and a DataSet, in a class
 * marked for runtime serialization.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System;
using System.Collections.Generic;
using System.Data;

namespace SabitTanitimlar.Lib.CInterface
{
    /// <summary>
    /// With this attribute, binary serialization writes every field, so the type of each field must
    /// also be serializable or serialization throws.
    /// </summary>
    [Serializable]
    public class SbtInsaatSinifiType
    {
        public string LogIslemNo = "";
        public SbtInsaatSinifiCL InsaatSinifi = new SbtInsaatSinifiCL();
        public List<SbtInsaatSinifiCL> Liste = new List<SbtInsaatSinifiCL>();

        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// The constructor does not replace this DataSet, so it comes only from this initializer.
        /// </summary>
        public DataSet dsInsaatSinifi = new DataSet();

        public SbtInsaatSinifiType()
        {
            LogIslemNo = "0";
            InsaatSinifi = new SbtInsaatSinifiCL();
            Liste = new List<SbtInsaatSinifiCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
