/*
 * Holds the fixed set of VergiTuru codes 1 to 12 with their display names and offers them as a
 * name lookup, a DataTable and a list of SbtVergiTuruAdi. Both collections take every name from
 * VergiTuruAdi. Adding a code therefore means adding its branch there, plus a matching row in
 * VergiTuruTable and an item in VergiTuruListe, because both list the codes one by one.
 */
using System.Collections.Generic;
using System.Data;

namespace SabitTanitimlar.Lib.CLib
{
   public class SbtVergiTuruIslem
   {
       /// <summary>
       /// Checks the codes in order and returns the first match. Zero, negatives and values above
       /// 12 fall through to an empty string; for example, VergiTuruAdi(13) returns "".
       /// </summary>
       public string VergiTuruAdi(int pId)
       {
           if (pId == 1) return "Vergi"; else
               if (pId == 2) return "Ceza"; else
                   if (pId == 3) return "Avans"; else
                       if (pId == 4) return "Adi Emanet"; else
                           if (pId == 5) return "Cari Geliri"; else
                               if (pId == 6) return "Kişi Borcu"; else
                                   if (pId == 7) return "Ücret"; else
                                       if (pId == 8) return "Harç"; else
                                           if (pId == 9) return "Alt Yapı"; else
                                               if (pId == 10) return "Otopark"; else
                                                   if (pId == 11) return "Hal"; else
                                                       if (pId == 12) return "Kanuni Paylar"; else return "";
       }

       /// <summary>
       /// Table VERGITURU with an int ID and a string ADI column, one row per code from 1 to 12 in
       /// ascending order.
       /// </summary>
       public DataTable VergiTuruTable()
       {
           DataTable params1 = new DataTable();

           params1.TableName = "VERGITURU";
           params1.Columns.Add("ID", typeof(int));
           params1.Columns.Add("ADI", typeof(string));
           // Each row pairs a code with the name looked up for it, so ID and ADI cannot drift
           // apart.
           params1.Rows.Add(1, VergiTuruAdi(1));
           params1.Rows.Add(2, VergiTuruAdi(2));
           params1.Rows.Add(3, VergiTuruAdi(3));
           params1.Rows.Add(4, VergiTuruAdi(4));
           params1.Rows.Add(5, VergiTuruAdi(5));
           params1.Rows.Add(6, VergiTuruAdi(6));
           params1.Rows.Add(7, VergiTuruAdi(7));
           params1.Rows.Add(8, VergiTuruAdi(8));
           params1.Rows.Add(9, VergiTuruAdi(9));
           params1.Rows.Add(10, VergiTuruAdi(10));
           params1.Rows.Add(11, VergiTuruAdi(11));
           params1.Rows.Add(12, VergiTuruAdi(12));
           return params1;
       }

       /// <summary>
       /// Returns twelve fresh SbtVergiTuruAdi objects in code order; callers may change them
       /// without affecting later calls.
       /// </summary>
       public List<SbtVergiTuruAdi> VergiTuruListe()
       {
           List<SbtVergiTuruAdi> params1 = new List<SbtVergiTuruAdi>();

           SbtVergiTuruAdi HE = new SbtVergiTuruAdi();

           // A new instance is created before each entry; reusing one object would leave every
           // list slot pointing to the same item.
           HE = new SbtVergiTuruAdi();
           HE.Id = 1;
           HE.Adi = VergiTuruAdi(HE.Id);
           params1.Add(HE);

           HE = new SbtVergiTuruAdi();
           HE.Id = 2;
           HE.Adi = VergiTuruAdi(HE.Id);
           params1.Add(HE);

           HE = new SbtVergiTuruAdi();
           HE.Id = 3;
           HE.Adi = VergiTuruAdi(HE.Id);
           params1.Add(HE);

           HE = new SbtVergiTuruAdi();
           HE.Id = 4;
           HE.Adi = VergiTuruAdi(HE.Id);
           params1.Add(HE);

           HE = new SbtVergiTuruAdi();
           HE.Id = 5;
           HE.Adi = VergiTuruAdi(HE.Id);
           params1.Add(HE);

           HE = new SbtVergiTuruAdi();
           HE.Id = 6;
           HE.Adi = VergiTuruAdi(HE.Id);
           params1.Add(HE);

           HE = new SbtVergiTuruAdi();
           HE.Id = 7;
           HE.Adi = VergiTuruAdi(HE.Id);
           params1.Add(HE);

           HE = new SbtVergiTuruAdi();
           HE.Id = 8;
           HE.Adi = VergiTuruAdi(HE.Id);
           params1.Add(HE);

           HE = new SbtVergiTuruAdi();
           HE.Id = 9;
           HE.Adi = VergiTuruAdi(HE.Id);
           params1.Add(HE);

           HE = new SbtVergiTuruAdi();
           HE.Id = 10;
           HE.Adi = VergiTuruAdi(HE.Id);
           params1.Add(HE);

           HE = new SbtVergiTuruAdi();
           HE.Id = 11;
           HE.Adi = VergiTuruAdi(HE.Id);
           params1.Add(HE);

           // Last entry, code 12; the list ends here, matching the final row of VergiTuruTable.
           HE = new SbtVergiTuruAdi();
           HE.Id = 12;
           HE.Adi = VergiTuruAdi(HE.Id);
           params1.Add(HE);

           return params1;
       }

   }
}
