/*
 * Supplies the fixed GecikmeTipi codes 1 to 4 and their display names in three shapes: a single
 * name lookup, a DataTable and a list of SbtGecikmeTipiAdi. Both collections call GecikmeTipiAdi
 * for every row, so a name changed there shows up in all three.
 */
using System.Collections.Generic;
using System.Data;

namespace SabitTanitimlar.Lib.CLib
{
    public class SbtGecikmeTipiIslem
    {
        /// <summary>
        /// Any code other than 1 to 4, including 0 and negatives, returns an empty string rather
        /// than failing.
        /// </summary>
        public string GecikmeTipiAdi(int pId)
        {
            if (pId == 1) return "6183 Amme"; else
                if (pId == 2) return "Aylık"; else
                    if (pId == 3) return "3095 Borçlar Kanunu"; else
                        if (pId == 4) return "6183/48 Temerrüt"; else return "";
        }

        /// <summary>
        /// Columns ID and ADI under table name GECIKMETIPI; rows are added in code order 1 to 4.
        /// </summary>
        public DataTable GecikmeTipiTable()
        {
            DataTable params1 = new DataTable();

            params1.TableName = "GECIKMETIPI";
            params1.Columns.Add("ID", typeof(int));
            params1.Columns.Add("ADI", typeof(string));

            params1.Rows.Add(1, GecikmeTipiAdi(1));
            params1.Rows.Add(2, GecikmeTipiAdi(2));
            params1.Rows.Add(3, GecikmeTipiAdi(3));
            params1.Rows.Add(4, GecikmeTipiAdi(4));

            return params1;
        }

        /// <summary>
        /// A new object is made for each entry, so the four list items stay distinct.
        /// </summary>
        public List<SbtGecikmeTipiAdi> GecikmeTipiListe()
        {
            List<SbtGecikmeTipiAdi> params1 = new List<SbtGecikmeTipiAdi>();

            SbtGecikmeTipiAdi HE = new SbtGecikmeTipiAdi();

            HE = new SbtGecikmeTipiAdi();
            HE.Id = 1;
            HE.Adi = GecikmeTipiAdi(HE.Id);
            params1.Add(HE);

            HE = new SbtGecikmeTipiAdi();
            HE.Id = 2;
            HE.Adi = GecikmeTipiAdi(HE.Id);
            params1.Add(HE);

            HE = new SbtGecikmeTipiAdi();
            HE.Id = 3;
            HE.Adi = GecikmeTipiAdi(HE.Id);
            params1.Add(HE);

            HE = new SbtGecikmeTipiAdi();
            HE.Id = 4;
            HE.Adi = GecikmeTipiAdi(HE.Id);
            params1.Add(HE);

            return params1;
        }

    }
}
