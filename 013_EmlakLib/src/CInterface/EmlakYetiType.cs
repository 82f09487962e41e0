/*
 * Carries an EmlakYetkiCL request. BeyanTipi and the tax item code, id and reading mode select the
 * data, EmlakYeti holds one record and Liste holds many, and Data and ServisKontrol travel with
 * the call. There is no IslemSonuc pair.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Data;
using BelmeRo.Lib.CIstek;
using Emlak.Lib.CLib;
using BireyKurum.Lib.CLib;
using BireyKurum.Lib;
using Numarataj.Lib;
using Numarataj.Lib.CLib;
using BireyKurum.Lib.CInterface;
using Emlak.Lib.CInterface;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
namespace Emlak.Lib.CInterface
{
    public class EmlakYetiType
    {
        public int BeyanTipi = 0;                                                                                        // 0-Emlak 1-Arsa 2-Arazi 3-Tarimsal Arazi
        public long VergiKalemiKodu = 0;                                                                                 // Vergi Kalem Kodu 
        public long VergiKalemiId = 0;                                                                                   // Vergi Kalemi Id
        public string VergiKalemiOkumaSekli = "";                                                                        // Vergi Kalemi Okuma Sekli (R,U,F,''(Rayic Default))
        /// <summary>
        /// The default is the text "0", not an empty string, so a check for empty will not detect
        /// an unset value.
        /// </summary>
        public string LogIslemNo = "0";                                                                                  // Log Emir Kodu
        public EmlakYetkiCL EmlakYeti = new EmlakYetkiCL();                                                              // Emlak Yeti Sinif Ici Islemleri icin
        public List<EmlakYetkiCL> Liste = new List<EmlakYetkiCL>();                                                      // Emlak Yeti Listesi
        public DataSet Data = new DataSet();                                                                             // DataSet
        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// The constructor recreates EmlakYeti, Data, Liste and ServisKontrol after their
        /// initializers have run. The scalar fields keep their initializer values.
        /// </summary>
        public EmlakYetiType()                                                                                           // Contructor
        {
            EmlakYeti = new EmlakYetkiCL();
            Data = new DataSet();
            Liste = new List<EmlakYetkiCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
