/*
 * Describes the EBYSEVRAKKISISELARSIV table, which ties a document to a personal archive entry, a
 * person and a unit, plus an ISLEMSAATI text column. The four id columns are created as locals
 * first. The same objects then serve as table columns, index members and foreign-key columns.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
	/// <summary>
	/// ebysevrakkisiselarsiv tablosu
	/// </summary>
	public class VtEbysEvrakKisiselArsiv : IVtObje
	{
		#region IVtObje Members

		public VtObje DorlezaVtObje ()
		{
			// All four ids are NOT NULL with 18 digits. Keeping each one in a variable lets the
			// indexes and constraints below refer to the exact column instance in Kolonlar.
			var personelId = new VtKolonNumber { ColumnName = "EBYSPERSONELID", Precision=18, NotNull=true };
			var birimId = new VtKolonNumber { ColumnName = "EBYSBIRIMID", Precision=18, NotNull=true };
			var evrakId = new VtKolonNumber { ColumnName = "EBYSEVRAKID", Precision=18, NotNull=true };
			var kisiselArsivId = new VtKolonNumber { ColumnName = "EBYSKISISELARSIVID", Precision=18, NotNull=true };

			var vt = new VtTable {
				ObjeAd = "EBYSEVRAKKISISELARSIV",
				Kolonlar = {
					personelId,
					birimId,
					evrakId,
					kisiselArsivId,
					new VtKolonVarChar2 { ColumnName = "ISLEMSAATI", Size=10},
				},
				Indexler = {
					new VtIndex {
						// Two single-column indexes are declared, numbered 2 and 3: one on
						// EBYSEVRAKID and one on EBYSBIRIMID.
						Sira=2, 
						Kolonlar = new List<VtKolon> {
							evrakId
						}
					}, 
					new VtIndex {
						Sira=3, 
						Kolonlar = new List<VtKolon> {
							birimId
						}
					}, 
				}

			};

			// There are six foreign keys, Sira 1 to 6. The archive id references EBYSKISISELARSIV,
			// the tree table that FN_KISISELARSIVHIYARASI walks.
			vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon="ID" });
			vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=2, TabloKolon = vt.SonKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon="ID" });
			vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=3, TabloKolon = kisiselArsivId, RefTablo="EBYSKISISELARSIV", RefKolon="ID" });
			vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=4, TabloKolon = personelId, RefTablo="EBYSPERSONEL", RefKolon="ID" });
			vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=5, TabloKolon = birimId, RefTablo="EBYSBIRIM", RefKolon="ID" });
			vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=6, TabloKolon = evrakId, RefTablo="EBYSEVRAK", RefKolon="ID" });

			return vt;
		}

		#endregion
	}
}
