/*
 * Builds the description of table SBTSIKAYETTURU: a required numeric KODU with a unique index, a
 * text ADI of size 200 with a plain index, and an optional numeric SBTBIRIMID. Three foreign keys
 * follow. Two run from VtTable's own user id columns to SERVISKULLANICI.ID, and one runs from
 * SBTBIRIMID to SBTBIRIM.ID.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
	public class VtSbtSikayetTuru : IVtObje
	{
		public VtObje DorlezaVtObje ()
		{
			VtTable vtFunc = new VtTable () {
				ObjeAd = "SBTSIKAYETTURU"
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
			// SBTBIRIMID has no NotNull, so a row may leave it empty, while the Sira 3 foreign key
			// ties any value that is set to an existing SBTBIRIM.ID.
			VtKolon vtBirimId = new VtKolonNumber () {
				ColumnName = "SBTBIRIMID",
				Precision = 18
			};
			vtFunc.Kolonlar.Add (vtBirimId);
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
			vtFunc.Kisitlamalar.Add (new VtKisitlamaForeignKey () {
				Sira = 3,
				TabloKolon = vtBirimId,
				RefTablo = "SBTBIRIM",
				RefKolon = "ID"
			});
			return vtFunc;
		}
	}
}
