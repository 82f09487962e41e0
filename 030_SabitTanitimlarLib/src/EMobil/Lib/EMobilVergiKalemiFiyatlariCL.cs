/*
 * Row type of VergiKalemiFiyatlariListeCLib in
 * EMobilSabitTanitimlarVergiKalemiFiyatlariListeOkuCType. It carries VergiKalemiId,
 * VergiKalemiKodu and VergiKalemiAdi beside FiyatGrubuId, an int year and a decimal VergiFiyat.
 * Numbers start at zero, the name empty and the flag false.
 */
namespace SabitTanitimlar.Lib.EMobil.Lib
{
    public class EMobilVergiKalemiFiyatlariCL
    {
        public long Id { get; set; }
        public int Yili { get; set; }
        public long FiyatGrubuId { get; set; }
        public long VergiKalemiId { get; set; }
        public long VergiKalemiKodu { get; set; }
        public string VergiKalemiAdi { get; set; }
        public decimal VergiFiyat { get; set; }
        public bool VergiKalemiFiyatlariVarMi { get; set; }
        public EMobilVergiKalemiFiyatlariCL()
        {
            Id = 0;
            Yili = 0;
            FiyatGrubuId = 0;
            VergiKalemiId = 0;
            VergiKalemiKodu = 0;
            VergiKalemiAdi = "";
            VergiFiyat = 0m;
            VergiKalemiFiyatlariVarMi = false;
        }
    }
}
