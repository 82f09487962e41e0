/*
 * Describes the columns of the database table BVKGENELPARAMETRE as a VtTable built in code from
 * the BelmeRo.Lib.Vt types. The class keeps no state, and its one method builds the whole
 * description on each call. The table has 29 columns: 20 VARCHAR2 text columns of size 50, 8
 * number columns and 1 date column.
 */
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS;
using BireyKurum.Lib;






namespace BireyKurum.WS.CVt
{
    /// <summary>
    /// Implements IVtObje, so any code that works with that interface can ask this class for its
    /// table description through DorlezaVtObje.
    /// </summary>
    public class VtBvkGenelParametre : BelmeRo.Lib.Vt.IVtObje 
    {
		#region Dönüsumler

		/// <summary>
		/// Returns a new VtTable on each call, so a caller that changes the returned columns does
		/// not affect later calls.
		/// </summary>
		public VtObje DorlezaVtObje()
	        {
            // The collection initializer adds the columns to Kolonlar in the order they are
            // listed. Text columns are sized at 50, so each holds at most 50 characters. Number
            // precisions differ: MEVCUTUSSINIR allows up to 18 digits, KONTROL only 1, and the
            // other number columns 8.
            return new VtTable
            {
                ObjeAd = "BVKGENELPARAMETRE",
                Kolonlar =
                {
                	
	                new VtKolonVarChar2{ ColumnName = "RAPORBASLIK1", Size = 50},
	                
	                new VtKolonVarChar2{ ColumnName = "RAPORBASLIK2", Size = 50},
	                
	                new VtKolonVarChar2{ ColumnName = "RAPORBASLIK3", Size = 50},
	                
	                new VtKolonVarChar2{ ColumnName = "RAPORBASLIK4", Size = 50},
	                
	                new VtKolonVarChar2{ ColumnName = "GELIRMUDURADI", Size = 50},
	                
	                new VtKolonVarChar2{ ColumnName = "GELIRMUDURUNVAN", Size = 50},
	                
	                new VtKolonVarChar2{ ColumnName = "EMLAKMUDURADI", Size = 50},
	                
	                new VtKolonVarChar2{ ColumnName = "EMLAKMUDURUNVAN", Size = 50},
	                
	                new VtKolonVarChar2{ ColumnName = "CTVMUDURADI", Size = 50},
	                
	                new VtKolonVarChar2{ ColumnName = "CTVMUDURUNVAN", Size = 50},
	                
	                new VtKolonVarChar2{ ColumnName = "REKLAMMUDURADI", Size = 50},
	                
	                new VtKolonVarChar2{ ColumnName = "REKLAMMUDURUNVAN", Size = 50},
	                
	                new VtKolonVarChar2{ ColumnName = "KIRAMMUDURADI", Size = 50},
	                
	                new VtKolonVarChar2{ ColumnName = "KIRAMUDURUNVAN", Size = 50},
	                
	                new VtKolonVarChar2{ ColumnName = "ICRAMMUDURADI", Size = 50},
	                
	                new VtKolonVarChar2{ ColumnName = "ICRAMUDURUNVAN", Size = 50},
	                
	                new VtKolonVarChar2{ ColumnName = "GENTHKMUDURADI", Size = 50},
	                
	                new VtKolonVarChar2{ ColumnName = "GENTHKMUDURUNVAN", Size = 50},
	                
	                new VtKolonVarChar2{ ColumnName = "MALIHIZDAIREBASKANIADI", Size = 50},
	                
	                new VtKolonVarChar2{ ColumnName = "MALIHIZDAIREBASKANIUNVAN", Size = 50},
	                
	                new VtKolonNumber{ ColumnName = "SONARTACAKMI", Precision = 8},
	                
	                new VtKolonNumber{ ColumnName = "MEVCUTUSSINIR", Precision = 18},
	                
	                new VtKolonNumber{ ColumnName = "TEKRARTCVARMI", Precision = 8},
	                
	                new VtKolonNumber{ ColumnName = "CTVDOSYANOORTAKMI", Precision = 8},
	                
	                new VtKolonNumber{ ColumnName = "REKLAMDOSYANOORTAKMI", Precision = 8},
	                
	                new VtKolonNumber{ ColumnName = "KIRADOSYANOORTAKMI", Precision = 8},
	                
	                new VtKolonNumber{ ColumnName = "GENELDOSYANOORTAKMI", Precision = 8},
	                
	                new VtKolonNumber{ ColumnName = "KONTROL", Precision = 1},
	                
	                new VtKolonDate{ ColumnName = "TARIHI"},
	                
                }
            };
        }

        #endregion

        }

}
