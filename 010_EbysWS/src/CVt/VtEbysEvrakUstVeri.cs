/*
 * Describes the EBYSEVRAKUSTVERI table. It declares one required 18-digit EBYSEVRAKID column,
 * indexes it, and links it to EBYSEVRAK.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
	/// <summary>
	/// ebysevrakustveri tablosu
	/// </summary>
	public class VtEbysEvrakUstVeri : IVtObje
	{
		#region IVtObje Members

		public VtObje DorlezaVtObje ()
		{
			var evrakId = new VtKolonNumber { ColumnName = "EBYSEVRAKID", Precision=18, NotNull=true };

			var vt = new VtTable {
				ObjeAd = "EBYSEVRAKUSTVERI",
				Kolonlar = {
					evrakId,
				},
				Indexler = {
					new VtIndex {
						Sira=2, 
						Kolonlar = new List<VtKolon> {
							evrakId
						}
					}, 
				}

			};

			// The two record-user columns reference SERVISKULLANICI. Constraint 3 reuses the
			// evrakId instance that is also in Kolonlar and in the index.
			vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon="ID" });
			vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=2, TabloKolon = vt.SonKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon="ID" });
			vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=3, TabloKolon = evrakId, RefTablo="EBYSEVRAK", RefKolon="ID" });

			return vt;
		}

		#endregion
	}
}
