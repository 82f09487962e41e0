/*
 * Serializable wrapper for a BvkTebligatVergiIhbarnamesiParametreCL with a ServisIstek, a DataSet,
 * an aramaYil value and a result flag with text. The constructor recreates the three objects and
 * leaves the flag, text and year at false, empty and zero.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Data;
using Tebligat.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class TebligatVergiIhbarnamesiParametreType
    {
        public ServisIstek ServisKontrol = new ServisIstek();
        public BvkTebligatVergiIhbarnamesiParametreCL VergiIhbarnamesiParametre = new BvkTebligatVergiIhbarnamesiParametreCL();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public long aramaYil = 0L;
        public DataSet Data = new DataSet();
        public TebligatVergiIhbarnamesiParametreType()
        {
            VergiIhbarnamesiParametre = new BvkTebligatVergiIhbarnamesiParametreCL();
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
