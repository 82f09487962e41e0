/*
 * Serializable wrapper for a BvkTebligatOdemeEmriParametreCL with a ServisIstek, a DataSet, an
 * aramaYil value and a result flag with text. The constructor recreates the three objects, and the
 * flag, text and year stay at false, empty and zero.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Data;
using Tebligat.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class TebligatOdemeEmriParametreType
    {
        public ServisIstek ServisKontrol = new ServisIstek();
        public BvkTebligatOdemeEmriParametreCL OdemeEmriParametre = new BvkTebligatOdemeEmriParametreCL();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public long aramaYil = 0L;
        public DataSet Data = new DataSet();
        public TebligatOdemeEmriParametreType()
        {
            OdemeEmriParametre = new BvkTebligatOdemeEmriParametreCL();
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
