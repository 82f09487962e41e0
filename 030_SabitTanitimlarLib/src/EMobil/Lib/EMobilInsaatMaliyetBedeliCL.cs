/*
 * Row type of MaliyetBedeliListCLib in EMobilSabitTanitimlarInsaatMaliyetBedeliCType, carrying a
 * year, two name strings and three decimal amounts; the constructor starts the strings empty and
 * every number at zero.
 */
namespace SabitTanitimlar.Lib.EMobil.Lib
{
    public class EMobilInsaatMaliyetBedeliCL
    {
        public long Id { get; set; }
        public long Yili { get; set; }
        public string InsaatTuruAdi { get; set; }
        public string InsaatSinifiAdi { get; set; }
        public decimal AsgariBedel { get; set; }
        public decimal AzamiBedel { get; set; }
        public decimal OrtalamaBedel { get; set; }
        public EMobilInsaatMaliyetBedeliCL()
        {
            Id = 0;
            Yili = 0;
            InsaatTuruAdi = "";
            InsaatSinifiAdi = "";
            AsgariBedel = 0m;
            AzamiBedel = 0m;
            OrtalamaBedel = 0m;
        }
    }
}
