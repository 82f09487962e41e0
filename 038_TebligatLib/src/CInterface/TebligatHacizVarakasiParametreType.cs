/*
 * Serializable wrapper for a BvkTebligatHacizVarakasiParametreCL with a ServisIstek, a DataSet, an
 * aramaYil value and a result flag with text. The constructor recreates the three objects, while
 * the flag, text and year keep their false, empty and zero defaults.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Data;
using Tebligat.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class TebligatHacizVarakasiParametreType
    {
        public ServisIstek ServisKontrol = new ServisIstek();
        public BvkTebligatHacizVarakasiParametreCL HacizVarakasiParametre = new BvkTebligatHacizVarakasiParametreCL();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public long aramaYil = 0L;
        public DataSet Data = new DataSet();
        public TebligatHacizVarakasiParametreType()
        {
            HacizVarakasiParametre = new BvkTebligatHacizVarakasiParametreCL();
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
