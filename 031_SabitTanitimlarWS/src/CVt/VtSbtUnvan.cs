/*
 * Builds the description of table SBTUNVAN: a required numeric KODU under a unique index, a text
 * ADI of size 200 under a plain index, and foreign keys from VtTable's two user id columns to
 * SERVISKULLANICI.ID.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
	public class VtSbtUnvan : IVtObje
	{
		public VtObje DorlezaVtObje ()
		{
			VtTable vtFunc = new VtTable () {
				ObjeAd = "SBTUNVAN"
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
			// ADI gets a non-unique index, so two rows may share the same ADI while each KODU must
			// still differ.
			vtFunc.Indexler.Add (new VtIndex () {
				Sira = 1,
				Kolonlar = new List<VtKolon> () {
					vtKolon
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
