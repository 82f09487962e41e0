/*
 * Holds a net amount and its VAT as KdvHesapla fills them; Toplam is computed as their sum on each
 * read and never stored.
 */
namespace Kent.Common
{
    public class KentKdv
    {
        private decimal _tutar;
        private decimal _kdv;

        public decimal Tutar { get => _tutar; set => _tutar = value; }
        public decimal Kdv { get => _kdv; set => _kdv = value; }
        public decimal Toplam { get { return _tutar + _kdv; } }
    }
}
