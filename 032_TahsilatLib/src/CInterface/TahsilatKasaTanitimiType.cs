using System.Data;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Carries one cash box definition and the cash box list of TahsilatKasaTanitimiSV.
    /// </summary>
    public class TahsilatKasaTanitimiType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public CLib.TahsilatKasaTanitimiCL Kasa = new CLib.TahsilatKasaTanitimiCL();
        public DataSet Data = new DataSet();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
    }
}
