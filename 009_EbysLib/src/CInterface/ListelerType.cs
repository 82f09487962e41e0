using System;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    /// <summary>
    /// Carrier for the lookup lists; KullaniciID names the user whose lists are read.
    /// </summary>
    public class ListelerType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public long KullaniciID = 0;

        public DataSet gridListe = new DataSet();

        public ListelerType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
