/*
 * Builds an in-memory description of one table and hands it back as a VtObje: its name, whether it
 * has a sequence, a list of typed columns, a set of indexes, and a set of constraints that tie
 * columns to ID columns of other tables. Several column objects are kept in locals and passed
 * again, by reference, to the index and constraint definitions, so those entries point at the very
 * instances added to Kolonlar. Nothing here touches a database; the caller receives only the
 * assembled VtTable.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
	/// <summary>
	/// Implements IVtObje by supplying a single factory method; it holds no fields, so each call
	/// starts from a fresh VtTable.
	/// </summary>
	public class VtBvkBeyanHesapEmlak : IVtObje
	{
		/// <summary>
		/// Returns a new VtTable on every call, with columns, indexes and constraints added in the
		/// order written below, so two calls never share column objects.
		/// </summary>
		public VtObje DorlezaVtObje()
		{
			VtTable vtTable = new VtTable();
			// ObjeAd is the table name that the constraints of other tables would refer to; here
			// it is set as a literal and not derived from the class name.
			vtTable.ObjeAd = "BVKBEYANHESAPEMLAK";
			vtTable.SequenceVarMi = true;
			// Kept in the local item because the composite index and constraint 3 reuse this exact
			// instance; building a new column with the same name there would give a different
			// object.
			VtKolonNumber item = new VtKolonNumber
			{
				ColumnName = "BVKBEYANID",
				Precision = 18,
				NotNull = true
			};
			vtTable.Kolonlar.Add(item);
			// YILI is held as item2 so it can appear in the composite index with item and again in
			// its own single-column index; Precision 4 fits years up to 9999.
			VtKolonNumber item2 = new VtKolonNumber
			{
				ColumnName = "YILI",
				Precision = 4,
				NotNull = true
			};
			vtTable.Kolonlar.Add(item2);
			// Text columns use Size rather than Precision; TAPUMUDPAFTA, TAPUCILTNO and
			// TAPUSAYFANO are text while TAPUMUDADA is numeric, so changing a type here also
			// changes what the matching index covers.
			VtKolonVarChar2 item3 = new VtKolonVarChar2
			{
				ColumnName = "TAPUMUDPAFTA",
				Size = 50
			};
			vtTable.Kolonlar.Add(item3);
			VtKolonNumber item4 = new VtKolonNumber
			{
				ColumnName = "TAPUMUDADA",
				Precision = 18
			};
			vtTable.Kolonlar.Add(item4);
			VtKolonVarChar2 item5 = new VtKolonVarChar2
			{
				ColumnName = "TAPUMUDPARSEL",
				Size = 18
			};
			vtTable.Kolonlar.Add(item5);
			VtKolonVarChar2 item6 = new VtKolonVarChar2
			{
				ColumnName = "TAPUCILTNO",
				Size = 40
			};
			vtTable.Kolonlar.Add(item6);
			VtKolonVarChar2 item7 = new VtKolonVarChar2
			{
				ColumnName = "TAPUSAYFANO",
				Size = 40
			};
			vtTable.Kolonlar.Add(item7);
			// BINAARSAALANI is the only column with Scale 6; in the usual precision/scale sense 18
			// and 6 leave 12 digits before the point, e.g. 123.456789, while the other area
			// columns use Scale 2.
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "BINAARSAALANI",
				Precision = 18,
				Scale = 6
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "BAGIMSIZBOLUMARSAPAY",
				Precision = 18
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "BAGIMSIZBOLUMARSAPAYDA",
				Precision = 18
			});
			// With Precision 18 and Scale 2, a value keeps up to 16 integer digits and two
			// decimals, e.g. 1234567.89; most amount and area columns below follow this pattern.
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "BAGIMSIZBOLUMARSAALANI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "ARSAPAY",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "ARSAPAYDA",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "ARSAALANI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "BINADISTANDISAALAN",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "DISTANDISAPAY",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "DISTANDISAPAYDA",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "DISTANDISAALANI",
				Precision = 18,
				Scale = 2
			});
			VtKolonNumber item8 = new VtKolonNumber
			{
				ColumnName = "SBTKULLANIMTURUID",
				Precision = 18
			};
			vtTable.Kolonlar.Add(item8);
			VtKolonNumber item9 = new VtKolonNumber
			{
				ColumnName = "SBTINSAATTURUID",
				Precision = 18
			};
			vtTable.Kolonlar.Add(item9);
			VtKolonNumber item10 = new VtKolonNumber
			{
				ColumnName = "SBTINSAATSINIFIID",
				Precision = 18
			};
			vtTable.Kolonlar.Add(item10);
			VtKolonNumber item11 = new VtKolonNumber
			{
				ColumnName = "SBTARAZITIPIID",
				Precision = 18
			};
			vtTable.Kolonlar.Add(item11);
			vtTable.Kolonlar.Add(new VtKolonVarChar2
			{
				ColumnName = "MEVKI",
				Size = 500
			});
			// Precision 1 allows a single digit, 0 through 9, which is what KALORIFERVARMI,
			// ASANSORVARMI, INSAATMALIYETBEDELITURU and HAZINEARAZISIMI are limited to.
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "KALORIFERVARMI",
				Precision = 1
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "ASANSORVARMI",
				Precision = 1
			});
			// Held as item12 only so that constraint 4 can point at it; unlike items 8 to 11, it
			// gets no single-column index.
			VtKolonNumber item12 = new VtKolonNumber
			{
				ColumnName = "SBTMUAFIYETID",
				Precision = 18
			};
			vtTable.Kolonlar.Add(item12);
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "MUAFIYETORAN",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonDate
			{
				ColumnName = "IKTISAPTARIHI"
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "INSAATMALIYETBEDELITURU",
				Precision = 1
			});
			// BEYANTURU is one of only three columns marked NotNull, the others being BVKBEYANID
			// and YILI; its Precision 2 allows values up to 99.
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "BEYANTURU",
				Precision = 2,
				NotNull = true
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "HAZINEARAZISIMI",
				Precision = 1
			});
			vtTable.Kolonlar.Add(new VtKolonDate
			{
				ColumnName = "BINABITISTARIHI"
			});
			vtTable.Kolonlar.Add(new VtKolonDate
			{
				ColumnName = "KISITLILIKBASLANGICTARIHI"
			});
			vtTable.Kolonlar.Add(new VtKolonDate
			{
				ColumnName = "KISITLILIKBITISTARIHI"
			});
			vtTable.Kolonlar.Add(new VtKolonVarChar2
			{
				ColumnName = "TAPUBAGIMSIZBOLUMNO",
				Size = 50
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "INSAATMALIYETFIYATI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "INSAATMALIYETBEDELI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "KALORIFERTUTARI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "ASANSORTUTARI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "INSAATTOPLAMMALIYETI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "ASINMATUTARI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "BINAINSAATMALIYETBEDELI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "ARSAFIYATI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "ARSABEDELI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "ARAZIFIYATI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "ARAZITUTARI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "ASGARIBEYANTUTARI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "RAYICBEDEL",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "HESAPLANANVERGIMATRAHI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "HESAPLANANVERGIMUAFIYETI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "VERGIMATRAHI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "VERGITUTARI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "MUAFEMEKLI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "MUAFYENIBINA",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "MUAFARAZI",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "MUAFKISITLILIK",
				Precision = 18,
				Scale = 2
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "MUAFBEYAN",
				Precision = 18,
				Scale = 2
			});
			// MUAFYILI and MUAFSURE use Precision 4 with no Scale, so they hold whole numbers of
			// at most four digits.
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "MUAFYILI",
				Precision = 4
			});
			vtTable.Kolonlar.Add(new VtKolonNumber
			{
				ColumnName = "MUAFSURE",
				Precision = 4
			});
			vtTable.Kolonlar.Add(new VtKolonVarChar2
			{
				ColumnName = "NITELIK",
				Size = 100
			});
			// VtUIndex spans item and item2 together, so the pair BVKBEYANID plus YILI is indexed
			// as a unit; reordering the list changes the column order of that index.
			vtTable.Indexler.Add(new VtUIndex
			{
				Sira = 1,
				Kolonlar = new List<VtKolon>
				{
					item,
					item2
				}
			});
			// These VtIndex entries number Sira from 1 to 10, separately from the VtUIndex above,
			// which also uses Sira 1; each one covers a single column that is held in a local.
			vtTable.Indexler.Add(new VtIndex
			{
				Sira = 1,
				Kolonlar = new List<VtKolon>
				{
					item2
				}
			});
			vtTable.Indexler.Add(new VtIndex
			{
				Sira = 2,
				Kolonlar = new List<VtKolon>
				{
					item3
				}
			});
			vtTable.Indexler.Add(new VtIndex
			{
				Sira = 3,
				Kolonlar = new List<VtKolon>
				{
					item4
				}
			});
			vtTable.Indexler.Add(new VtIndex
			{
				Sira = 4,
				Kolonlar = new List<VtKolon>
				{
					item5
				}
			});
			vtTable.Indexler.Add(new VtIndex
			{
				Sira = 5,
				Kolonlar = new List<VtKolon>
				{
					item6
				}
			});
			vtTable.Indexler.Add(new VtIndex
			{
				Sira = 6,
				Kolonlar = new List<VtKolon>
				{
					item7
				}
			});
			vtTable.Indexler.Add(new VtIndex
			{
				Sira = 7,
				Kolonlar = new List<VtKolon>
				{
					item8
				}
			});
			vtTable.Indexler.Add(new VtIndex
			{
				Sira = 8,
				Kolonlar = new List<VtKolon>
				{
					item9
				}
			});
			vtTable.Indexler.Add(new VtIndex
			{
				Sira = 9,
				Kolonlar = new List<VtKolon>
				{
					item10
				}
			});
			vtTable.Indexler.Add(new VtIndex
			{
				Sira = 10,
				Kolonlar = new List<VtKolon>
				{
					item11
				}
			});
			// Constraints 1 and 2 use IlkKayitKullaniciId and SonKayitKullaniciId, which are
			// columns exposed by vtTable itself and not added in this method; both refer to ID in
			// SERVISKULLANICI.
			vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
			{
				Sira = 1,
				TabloKolon = vtTable.IlkKayitKullaniciId,
				RefTablo = "SERVISKULLANICI",
				RefKolon = "ID"
			});
			vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
			{
				Sira = 2,
				TabloKolon = vtTable.SonKayitKullaniciId,
				RefTablo = "SERVISKULLANICI",
				RefKolon = "ID"
			});
			// Constraint 3 links item, the BVKBEYANID column, to ID in BVKBEYAN, so each row here
			// points at a row there; the Sira values run from 1 to 8 without gaps.
			vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
			{
				Sira = 3,
				TabloKolon = item,
				RefTablo = "BVKBEYAN",
				RefKolon = "ID"
			});
			vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
			{
				Sira = 4,
				TabloKolon = item12,
				RefTablo = "SBTMUAFIYET",
				RefKolon = "ID"
			});
			// Constraints 5 to 8 reuse items 9, 10, 8 and 11 in that order, each paired with the
			// SBT table whose name matches the column; swapping locals would silently cross-link
			// the wrong tables.
			vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
			{
				Sira = 5,
				TabloKolon = item9,
				RefTablo = "SBTINSAATTURU",
				RefKolon = "ID"
			});
			vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
			{
				Sira = 6,
				TabloKolon = item10,
				RefTablo = "SBTINSAATSINIFI",
				RefKolon = "ID"
			});
			vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
			{
				Sira = 7,
				TabloKolon = item8,
				RefTablo = "SBTKULLANIMTURU",
				RefKolon = "ID"
			});
			vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
			{
				Sira = 8,
				TabloKolon = item11,
				RefTablo = "SBTARAZITIPI",
				RefKolon = "ID"
			});
			// The VtTable is returned as VtObje, and callers that need Kolonlar or Indexler must
			// treat it as a VtTable again.
			return vtTable;
		}
	}
}
