/*
 * Maps SuSayacDurum codes 1 to 9 to fixed display names and exposes them as a single lookup, a
 * DataTable, one SbtSuSayacDurumAdi, or a list. The list is built by reading the DataTable back,
 * so the table alone decides which codes are listed and in what order.
 */
using System.Collections.Generic;
using System.Data;

namespace SabitTanitimlar.Lib.CLib
{
   public class SbtSuSayacDurum
    {
       /// <summary>
       /// Codes outside 1 to 9 give an empty name.
       /// </summary>
       public string SuSayacDurumAdi(int pId)
       {
           if (pId == 1) return "Normal Sayaç"; else
               if (pId == 2) return "Kapalı Sayaç"; else
                   if (pId == 3) return "Sayaç Bozuk"; else
                       if (pId == 4) return "Ters Sayaç"; else
                           if (pId == 5) return "Sayaç Yok"; else
                               if (pId == 6) return "Sayaç Okunamadı"; else
                                   if (pId == 7) return "Yerinde Yok"; else
                                       if (pId == 8) return "Tahmini Okuma"; else
                                           if (pId == 9) return "Ev Boş"; else return "";
       }

       public DataTable SuSaycDurumTable()
       {
           DataTable params1 = new DataTable();

           params1.TableName = "SUSAYACDURUMU";
           params1.Columns.Add("ID", typeof(int));
           params1.Columns.Add("ADI", typeof(string));

           // The loop bounds must match the cases in SuSayacDurumAdi; a wider range would add rows
           // with empty names.
           for (int i = 1; i <= 9; i++)
           {
               params1.Rows.Add(i, SuSayacDurumAdi(i));
           }

           return params1;
       }

       /// <summary>
       /// Does not check the code: SuSaycDurumCL(12) returns Id 12 with an empty Adi.
       /// </summary>
       public SbtSuSayacDurumAdi SuSaycDurumCL(int pId)
       {
           SbtSuSayacDurumAdi params1 = new SbtSuSayacDurumAdi();

           params1 = new SbtSuSayacDurumAdi();
           params1.Id = pId;
           params1.Adi = SuSayacDurumAdi(pId);

           return params1;
       }

       public List<SbtSuSayacDurumAdi> SuSaycDurumListe()
       {
           List<SbtSuSayacDurumAdi> params1 = new List<SbtSuSayacDurumAdi>();

           SbtSuSayacDurumAdi HE = new SbtSuSayacDurumAdi();
           DataTable siraTable = SuSaycDurumTable();

           foreach (DataRow HEX in siraTable.Rows)
           {
               HE = new SbtSuSayacDurumAdi();
               // Values go through ObjeDonustur converters when read back from the rows.
               HE.Id = Kent.Common.ObjeDonustur.KentDbInt(HEX["ID"]);
               HE.Adi = Kent.Common.ObjeDonustur.KentDbString(HEX["ADI"]);
               params1.Add(HE);
           }

           return params1;
       }

    }
}
