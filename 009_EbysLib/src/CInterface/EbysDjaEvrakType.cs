using System;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    /// <summary>
    /// Request and response container for digital archive documents (EBYSEVRAK read by the archive).
    /// </summary>
    public class EbysDjaEvrakType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public EbysDjaEvrakBean EbysEvrakBilgisi = new EbysDjaEvrakBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public DataSet gridListe = new DataSet();

        public EbysDjaEvrakType()
        {
            EbysEvrakBilgisi = new EbysDjaEvrakBean();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
