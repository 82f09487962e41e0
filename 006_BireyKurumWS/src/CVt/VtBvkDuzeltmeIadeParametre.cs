/*
 * Describes the BVKDUZELTMEIADEPARAMETRE table: two VARCHAR2(100) text columns and one one-digit
 * number column, with no indexes or constraints added here.
 */
using BireyKurum.Lib;
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtBvkDuzeltmeIadeParametre : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable Obje = new VtTable();

            Obje.ObjeAd = "BVKDUZELTMEIADEPARAMETRE";


            Obje.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ORTAACIKLAMA", Size = 100} );
            Obje.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "SAGACIKLAMA", Size = 100 });
            // Precision 1 limits this column to a single digit.
            Obje.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ONAYLAYANADIGORUNSUNMU", Precision=1 });
            
            

            return Obje;
        }
    }
}
