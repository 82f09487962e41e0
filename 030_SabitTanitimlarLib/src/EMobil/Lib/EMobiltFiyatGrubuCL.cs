/*
 * Row type of FiyatGrubuListCLib in EMobilSabitTanitimlarFiyatGrubuListeCType, with a BolgeId next
 * to id, code, name and flag; Adi starts empty.
 */
namespace SabitTanitimlar.Lib.EMobil.Lib
{
    public class EMobiltFiyatGrubuCL
    {
        public long Id { get; set; }
        public long BolgeId { get; set; }
        public long Kodu { get; set; }
        public string Adi { get; set; }
        public bool VarMi { get; set; }
        public EMobiltFiyatGrubuCL()
        {
            Id = 0;
            BolgeId = 0;
            Kodu = 0;
            Adi = "";
            VarMi = false;
        }
    }
}
