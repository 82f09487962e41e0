/*
 * Builds, on each call, a fresh schema description of the MAKSBAGIMSIZBOLUM table from the
 * BelmeRo.Lib.Vt column and index types. The single method fills a VtTable with number,
 * variable-length text and date columns in a fixed order. It then adds one unique index over GUID
 * and hands the table back as a VtObje. No state is kept between calls, so each caller gets its
 * own table object.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Transactions;
using System.Windows.Forms;
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
	/// <summary>
	/// Implements IVtObje; DorlezaVtObje is the only member this class defines.
	/// </summary>
	public class VtMaksBagimsizbolum : IVtObje
	{
		#region IVtObje Members

		public VtObje DorlezaVtObje()
		{
			VtTable ret = new VtTable();
			ret.ObjeAd = "MAKSBAGIMSIZBOLUM";
			// OBJECTID is a plain 18-digit number column with no NotNull flag; among all columns
			// here only GUID is marked NotNull.
			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "OBJECTID", Precision = 18 });

			//------------------------------------------------
			//--------------Bagimsiz Bolum Tanimlayici--------
			VtKolonVarChar2 gUID = new VtKolonVarChar2() { ColumnName = "GUID", Size = 50, NotNull = true };
			// The GUID column is kept in a local so the unique index added at the end can list
			// this same column instance rather than a second column with the same name.
			ret.Kolonlar.Add(gUID);
			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KIMLIKNO", Precision = 18 });
			// DURUM is declared with precision 2, far narrower than the 18 used for the identifier
			// and other number columns around it.
			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "DURUM", Precision = 2 });

			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BAGLIOLDUGUBBID", Size = 100 });
			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "YAPIID", Size = 50 });
			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "NUMARATAJID", Size = 50 });
			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "GLOBALID", Size = 50 });
			// The creation and change time columns are stored as text of up to 50 characters;
			// KAYITTARIH near the end is the only column of the date type.
			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "OLUSTURMATARIHI", Size = 50 });
			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DEGISTIRMETARIHI", Size = 50 });
			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "AD", Size = 100 });
			//------------------------------------------------
			//------------------------------------------------

			//------------------------------------------------
			//--------------Bagimsiz Bolum-------------------
			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BAGIMSIZBOLUMNO", Size = 50 });
			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KULLANIMTURU", Precision = 18 });
			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KULLANIMALTTUR", Precision = 18 });
			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DIGERYAPIID", Size = 50 });
			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TAPUBAGIMSIZBOLUMNO", Size = 50 });
			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KAYNAK", Size = 50 });
			//------------------------------------------------
			//------------------------------------------------

			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "OLUSTURAN", Size = 50 });
			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DEGISTIREN", Size = 50 });

			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "OPERATIONNUMBER", Precision = 18 });
			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "OPERATIONDESCRIPTION", Size = 250 });
			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size = 250 });
			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ISLEMGEREKCESI", Size = 250 });
			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KATNO", Size = 50 });
			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TASARIMKAPINO", Size = 50 });
			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "YAPIKAYITBELGENO", Size = 50 });
			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "YAPIKAYITBELGETARIH", Size = 50 });
			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YUZOLCUM", Precision = 18 });
			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ODASAYI", Precision = 5 });
			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ISITMASISTEM", Precision = 5 });
			// The land share pair and the usage area take precision 20, wider than the 18 used
			// elsewhere.
			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "LAND_PORTION", Precision = 20 });
			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "LAND_DENOMINATOR", Precision = 20 });
			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "USAGE_AREA", Precision = 20 });
			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "USAGE_TYPE_OID", Precision = 16 });			
			ret.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DETACHED_SECTION_TYPE_CODE", Size = 10 });
			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "DETACHED_SECTION_USAGE_PURPOSE", Precision = 10 });
			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "DETACHED_SECTION_STATUS", Precision = 10 });
			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "DETACHED_SECTION_TYPE", Precision = 10 });
			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "DIGERYAPIKIMLIKNO", Precision = 18 });
			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "NUMARATAJKIMLIKNO", Precision = 18 });
			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TIP", Precision = 5 });
			ret.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YAPIKIMLIKNO", Precision = 18 });
			ret.Kolonlar.Add(new VtKolonDate() { ColumnName = "KAYITTARIH" });
			//------------------------------------------------

			ret.Indexler.Add(new VtUIndex() { Sira=1, Kolonlar = new List<VtKolon>() { gUID } });

			// The caller receives the VtTable typed as VtObje, with its columns in the order they
			// were added and a single entry in Indexler.
			return ret;
		}

		#endregion
	}
}
