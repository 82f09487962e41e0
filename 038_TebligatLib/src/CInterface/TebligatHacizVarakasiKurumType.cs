/*
 * Serializable wrapper for a BvkTebligatHacizKurumCL, a ServisIstek, a DataSet and a result flag
 * with text. The constructor creates new instances of the three objects, matching the
 * initializers, and leaves the flag false and the text empty.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Data;
using Tebligat.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class TebligatHacizVarakasiKurumType
    {
        public ServisIstek ServisKontrol = new ServisIstek();
        public BvkTebligatHacizKurumCL HacizVarakasiKurum = new BvkTebligatHacizKurumCL();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public DataSet Data = new DataSet();
        public TebligatHacizVarakasiKurumType()
        {
            HacizVarakasiKurum = new BvkTebligatHacizKurumCL();
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
