/*
 * Carries one header record (PazarYeriTanitimBaslik) and one detail record (PazarYeriTanitimDetay)
 * to a service. It brings back IslemSonuc, IslemSonucAciklama, MaxFisNo and Data. VergiKalemi and
 * Beyan are fields created by initializers, and the constructor sets the other reference members.
 * IslemSonuc starts false and IslemSonucAciklama starts null.
 */
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using GenThk.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using System;
using System.Data;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class GenThkPazarYeriTanitimBaslikType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }
        public Boolean IslemSonuc { get; set; }
        public Int64 MaxFisNo { get; set; }
        public string IslemSonucAciklama { get; set; }

        public GenThkPazarYeriTanitimBaslikCL PazarYeriTanitimBaslik { get; set; }
        public GenThkPazarYeriTanitimDetayCL PazarYeriTanitimDetay { get; set; }
        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
        public BvkBeyanCL Beyan = new BvkBeyanCL();


        public DataSet Data { get; set; }

        public GenThkPazarYeriTanitimBaslikType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            PazarYeriTanitimBaslik = new GenThkPazarYeriTanitimBaslikCL();
            PazarYeriTanitimDetay = new GenThkPazarYeriTanitimDetayCL();
            Data = new DataSet();
            // MaxFisNo is set to 0, the same value it would get by default.
            MaxFisNo = 0;
        }
    }
}
