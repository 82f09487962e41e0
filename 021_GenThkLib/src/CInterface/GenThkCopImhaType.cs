/*
 * Carries a request or result for one cop imha record: region, sicil code, tax item, year and
 * sequence numbers. It also holds pre-built sicil, tax item and cop imha objects, a DataSet and a
 * ServisIstek, with a bool result and a text result.
 */
using System;
using BireyKurum.Lib.CLib;
using GenThk.Lib.CLib;
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CLib;
using System.Data;


namespace GenThk.Lib.CInterface
{
   public class GenThkCopImhaType
    {
       public Int64 CopImhaId = 0;
       public Int64 BolgeId = 0;
       public Int64 SicilKodu = 0;
       public Int64 VergiKalemiId = 0;
       public int Yili = 0;
       public Int64 Sira = 0;
       public Int64 SonSira = 0;
       public bool IslemSonuc = false;
       public string IslemSonucAciklama = "";
       public BvkSicilCL Sicil = new BvkSicilCL();
       public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
       public GenThkCopImhaCL CopImha = new GenThkCopImhaCL();
       public DataSet Data = new DataSet();
       public ServisIstek ServisKontrol = new ServisIstek();

       /// <summary>
       /// Resets the result to false and empty, which is the same as the initializer values.
       /// </summary>
       public GenThkCopImhaType()
       {
           IslemSonuc = false;
           IslemSonucAciklama = ""; 
       }
    }
}
