/*
 * Builds the description of table SBTYAPIGRUBU: a required numeric KODU under a unique index, a
 * text ADI of size 200, and foreign keys from VtTable's two user id columns to SERVISKULLANICI.ID.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
	public class VtSbtYapiGrubu : IVtObje
	{
		public VtObje DorlezaVtObje ()
		{
			VtTable vtFunc = new VtTable () {
				ObjeAd = "SBTYAPIGRUBU"
			};
			VtKolon vtKodu = new VtKolonNumber () {
				ColumnName = "KODU",
				Precision = 18,
				NotNull = true
			};
			vtFunc.Kolonlar.Add (vtKodu);
			// ADI is added inline and has no index of its own, so only KODU is indexed.
			vtFunc.Kolonlar.Add (new VtKolonVarChar2 () {
				ColumnName = "ADI",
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
