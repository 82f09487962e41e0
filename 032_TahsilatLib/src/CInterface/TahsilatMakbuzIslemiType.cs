/*
 * Request and reply object for an operation on one vezne receipt. The receipt is identified by
 * VezneMakbuzYili, VezneMakbuzSeri and VezneMakbuzNosu, and its header, sicil, ekspres vezne,
 * vezne and general parameters travel alongside. RaporFormatType selects a report format, and the
 * outcome returns in IslemSonuc and IslemSonucAciklama.
 */
using System.Data;
using SabitTanitimlar.Lib.CLib;
using BireyKurum.Lib.CLib;

namespace Tahsilat.Lib.CInterface
{
    public class TahsilatMakbuzIslemiType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public int VezneMakbuzYili = 0;
        public string VezneMakbuzSeri = "";
        public long VezneMakbuzNosu = 0;
        /// <summary>
        /// The new series and number sit beside the current ones, so a single request carries both.
        /// </summary>
        public string VezneYeniMakbuzSeri = "";
        public long VezneYeniMakbuzNosu = 0;
        public BvkSicilCL Sicil = new BvkSicilCL();
        public BvkBeyanDetayEkspresVezneCL EkspresVezne = new BvkBeyanDetayEkspresVezneCL();
        public CLib.TahsilatVezneCL Vezne = new CLib.TahsilatVezneCL();
        public CLib.BvkTahsilatMakbuzBaslikCL MakbuzBaslik = new CLib.BvkTahsilatMakbuzBaslikCL();
        public DataSet Data = new DataSet();
        public BelmeRo.Lib.CInterface.RaporFormatType RaporFormatType = new BelmeRo.Lib.CInterface.RaporFormatType();
        public CLib.TahsilatGenelParametreCL Parametre = new CLib.TahsilatGenelParametreCL();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public TahsilatMakbuzIslemiType()
        {
            this.IslemSonuc = false;
            this.IslemSonucAciklama = "";
        }
    }
}
