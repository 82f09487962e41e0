/*
 * Carries authorization data in both directions. It holds one BireyKurumYetkiCL in KurumYetkli and
 * a list of them in Liste, along with beyan type, tax item keys, a log number, a DataSet and a
 * ServisIstek. The constructor replaces every object field, so no instance shares a list or
 * DataSet.
 */
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using System.Collections.Generic;
using System.Data;

namespace BireyKurum.Lib.CInterface
{
    public class BireyKurumYetkiType
    {  
        public int BeyanTipi = 0;
        public long VergiKalemiKodu = 0;
        public long VergiKalemiId = 0;
        public string VergiKalemiOkumaSekli = "";
        /// <summary>
        /// LogIslemNo is a string that starts as "0", not as an empty string.
        /// </summary>
        public string LogIslemNo = "0";
        public BireyKurumYetkiCL KurumYetkli= new BireyKurumYetkiCL();
        public List<BireyKurumYetkiCL> Liste = new List<BireyKurumYetkiCL>();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol= new ServisIstek();

        public BireyKurumYetkiType()
        {
            this.KurumYetkli = new BireyKurumYetkiCL();
            this.Data = new DataSet();
            this.Liste = new List<BireyKurumYetkiCL>();
            this.ServisKontrol = new ServisIstek();
        }
    }
}
