using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using Kira.Lib.CLib;
using SabitTanitimlar.Lib.CLib;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// Criteria and result of the property reports. A criterion of 0 (or no date) is left out of
    /// the query; the report comes back in Data.
    /// </summary>
    [Serializable]
    public class MenkulRaporlariType
    {
        public int RaporlandirmaSekli = 0;
        public int BeyanRaporTipi = 0;
        public int SadeceKira = 0;
        public long BolgeId = 0;
        public long BslMenkulGrupKodu = 0;
        public long BtsMenkulGrupKodu = 0;
        public long BslMenkulKodu = 0;
        public long BtsMenkulKodu = 0;
        public long BslSicilKodu = 0;
        public long BtsSicilKodu = 0;
        public int Yili = 0;
        public int Ay = 0;
        public DateTime? BslTarih = null;
        public DateTime? BtsTarih = null;
        public KiraGrupTanimiCL GrupCl = new KiraGrupTanimiCL();
        public KiraMenkulTanimiCL MenkulCl = new KiraMenkulTanimiCL();
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
    }
}
