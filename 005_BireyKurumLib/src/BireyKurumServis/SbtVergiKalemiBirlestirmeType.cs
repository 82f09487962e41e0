/*
 * Holds the inputs and outcome of one service call: two long codes, an SbtVergiKalemiCL, a
 * ServisIstek, and a result flag and message. The constructor runs after the field initializers,
 * so both codes end at 0 and each instance gets its own new objects.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CLib;

namespace BireyKurum.Lib.BireyKurumServis
{
    public class SbtVergiKalemiBirlestirmeType
    {
        public long aramaKodu = 0; //varolan kalem
        public long aramayeniKodu = 0; //hareket taşınacak
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
        public ServisIstek ServisKontrol = new ServisIstek();

        public SbtVergiKalemiBirlestirmeType()
        {
            this.aramaKodu = 0;
            this.aramayeniKodu = 0;
            this.VergiKalemi = new SbtVergiKalemiCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
