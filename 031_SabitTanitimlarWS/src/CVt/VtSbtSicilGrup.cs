/*
 * Builds the description of table SBTSICILGRUP as a VtTable: a required numeric KODU with a unique
 * index, a text ADI of size 200 with a plain index, and two foreign keys to SERVISKULLANICI.ID.
 * DorlezaVtObje creates a fresh object on every call, so callers never share one instance.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
	public class VtSbtSicilGrup : IVtObje
	{
		public VtObje DorlezaVtObje ()
		{
			VtTable vtFunc = new VtTable () {
				ObjeAd = "SBTSICILGRUP"
			};
			VtKolon vtKodu = new VtKolonNumber () {
				ColumnName = "KODU",
				Precision = 18,
				NotNull = true
			};
			vtFunc.Kolonlar.Add (vtKodu);
			VtKolon vtKolon = new VtKolonVarChar2 () {
				ColumnName = "ADI",
				Size = 200
			};
			vtFunc.Kolonlar.Add (vtKolon);
			vtFunc.Indexler.Add (new VtUIndex () {
				Sira = 1,
				Kolonlar = new List<VtKolon> () {
					vtKodu
				}
			});
			vtFunc.Indexler.Add (new VtIndex () {
				Sira = 1,
				Kolonlar = new List<VtKolon> () {
					vtKolon
				}
			});
			// IlkKayitKullaniciId and SonKayitKullaniciId are columns that VtTable supplies
			// itself; neither is added to Kolonlar here.
			vtFunc.Kisitlamalar.Add (new VtKisitlamaForeignKey () {
				Sira = 1,
				TabloKolon = vtFunc.IlkKayitKullaniciId,
				RefTablo = "SERVISKULLANICI",
				RefKolon = "ID"
			});
			vtFunc.Kisitlamalar.Add (new VtKisitlamaForeignKey () {
				Sira = 2,
				TabloKolon = vtFunc.SonKayitKullaniciId,
				RefTablo = "SERVISKULLANICI",
				RefKolon = "ID"
			});
			return vtFunc;
		}
	}
}
