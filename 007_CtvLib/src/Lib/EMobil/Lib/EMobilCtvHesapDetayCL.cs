#if egovsifresiz
#else
using System;

namespace Ctv.Lib.Lib.EMobil.Lib
{
    public class EMobilCtvHesapDetayCL
    {
        public long Id { get; set; }
        public string FaaliyetTuruAdi { get; set; }
        public string KullanımamacAdi { get; set; }
        public DateTime? MukellefiyetBaslamaTarihi { get; set; }
        public DateTime? KullanimaBaslamaTarihi { get; set; }
        public int OgrenciSayisi { get; set; }
        public int YatakKapasitesi { get; set; }
        public int KullanimAlani { get; set; }
        public int KoltukSayisi { get; set; }
        public int PersonelSayisi { get; set; }
        public int Grup { get; set; }
        public int Derece { get; set; }
        public decimal HissePay { get; set; }
        public decimal HissePayda { get; set; }
        public string MuafiyetAdi { get; set; }
        public bool VarMi { get; set; }

        public EMobilCtvHesapDetayCL()
        {
            Id = 0;
            FaaliyetTuruAdi = "";
            KullanımamacAdi = "";
            MukellefiyetBaslamaTarihi = null;
            KullanimaBaslamaTarihi = null;
            OgrenciSayisi = 0;
            YatakKapasitesi = 0;
            KullanimAlani = 0;
            KoltukSayisi = 0;
            PersonelSayisi = 0;
            Grup = 0;
            HissePay = 0;
            HissePayda = 0;
            MuafiyetAdi = "";
            VarMi = false;
        }
    }
}
#endif
