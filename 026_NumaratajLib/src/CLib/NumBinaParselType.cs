/*
 * Groups a building id to search by, a result flag and message, one NumBinaParselCL record, a
 * ServisIstek and a DataSet, so they travel together as one object.
 */
using System;
using System.Data;
using System.ServiceModel;
using Numarataj.Lib.CLib;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace Numarataj.Lib.CLib
{
    public class NumBinaParselType
    {
        public Int64 aramaBinaId = 0;
        public Boolean IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public NumBinaParselCL BinaParselBilgi = new NumBinaParselCL();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public DataSet dsBinaParsel = new DataSet();

        /// <summary>
        /// Reassigns the same fresh values the field initializers already set, so each instance
        /// owns its own empty DataSet and record.
        /// </summary>
        public NumBinaParselType()
        { 
            aramaBinaId = 0;
            dsBinaParsel = new DataSet();
            BinaParselBilgi = new NumBinaParselCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
