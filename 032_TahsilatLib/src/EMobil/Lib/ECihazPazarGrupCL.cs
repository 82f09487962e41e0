/*
 * Carries a single PazarGrupKodu string, which is set to empty rather than null on construction.
 */
using GenThk.Lib.EMobil.Lib;

namespace Tahsilat.Lib.EMobil.Lib
{
    public class ECihazPazarGrupCL
    {
        public string PazarGrupKodu { get; set; }

        public ECihazPazarGrupCL()
        {
            PazarGrupKodu = "";
        }
    }
}
