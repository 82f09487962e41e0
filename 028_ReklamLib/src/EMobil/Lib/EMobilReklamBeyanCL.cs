/*
 * Extends EMobilBeyanCL with BeyanAltSira. The constructor sets the inherited fields to empty
 * strings, zeros, a null BeyanTarihi and a false KayitVarMi.
 */
using BelmeRo.Lib.EMobil.Lib;
using BireyKurum.Lib.EMobil.Lib;

namespace Reklam.Lib.EMobil.Lib
{
    public class EMobilReklamBeyanCL : EMobilBeyanCL
    {
        public long BeyanAltSira { get; set; }

        public EMobilReklamBeyanCL() {
            Id = 0;
            BolgeAdi = "";
            BeyanTipi = "";
            BeyanSicilSira = 0;
            BeyanAltSira = 0;
            BeyanAciklama = "";
            BeyanTarihi = null;
            BeyanAdres = "";
            KayitVarMi = false;
        }
    }
}
