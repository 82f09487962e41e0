/*
 * Pairs a module name with a version string; both stay null until a caller sets them.
 */
namespace BelmeRo.Lib.CLib
{
    public class GuncelDosyaBilgisiCL
    {
        #region property
        private string _modulAd;
        private string _versiyon;

        public string ModulAd { get => _modulAd; set { _modulAd = value; } }
        public string Versiyon { get => _versiyon; set => _versiyon = value; }
        #endregion
    }
}
