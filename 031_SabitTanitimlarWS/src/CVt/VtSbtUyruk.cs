/*
 * Builds the description of table SBTUYRUK: a required numeric KODU with a unique index, an
 * optional numeric KPSKODU, and two text columns, ADI and UYRUKADI, each of size 200. Foreign keys
 * run from VtTable's two user id columns to SERVISKULLANICI.ID.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
	public class VtSbtUyruk : IVtObje
	{
		public VtObje DorlezaVtObje ()
		{
			VtTable vtFunc = new VtTable () {
				ObjeAd = "SBTUYRUK"
			};
			VtKolon vtKodu = new VtKolonNumber () {
				ColumnName = "KODU",
				Precision = 18,
				NotNull = true
			};
			vtFunc.Kolonlar.Add (vtKodu);
			// KPSKODU, ADI and UYRUKADI are added inline, with no variable, so no index or foreign
			// key below refers to them.
			vtFunc.Kolonlar.Add (new VtKolonNumber () {
				ColumnName = "KPSKODU",
				Precision = 18
			});
			vtFunc.Kolonlar.Add (new VtKolonVarChar2 () {
				ColumnName = "ADI",
				Size = 200
			});
			vtFunc.Kolonlar.Add (new VtKolonVarChar2 () {
				ColumnName = "UYRUKADI",
				Size = 200
			});
			vtFunc.Indexler.Add (new VtUIndex () {
				Sira = 1,
				Kolonlar = new List<VtKolon> () {
					vtKodu
				}
			});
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
