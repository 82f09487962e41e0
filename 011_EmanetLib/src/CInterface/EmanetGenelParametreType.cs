/*
 * Envelope for IEmanetGenelParametreSV's Oku and Kayit, carrying one EmanetGenelParametreCL row, a
 * DataSet and a ServisIstek; IslemSonucAciklama starts null because it has no initializer.
 */
using System.Data;
using BelmeRo.Lib.CIstek;
using Emanet.Lib.CLib;

namespace Emanet.Lib.CInterface
{
    public class EmanetGenelParametreType
    {
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        public EmanetGenelParametreCL GenelParametre = new EmanetGenelParametreCL();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();

        public EmanetGenelParametreType()
        {
            GenelParametre = new EmanetGenelParametreCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
