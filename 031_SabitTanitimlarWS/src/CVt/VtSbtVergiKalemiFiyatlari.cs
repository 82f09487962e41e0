/*
 * Builds the description of table SBTVERGIKALEMIFIYATLARI, which holds one VERGIFIYATI per
 * combination of YILI, SBTFIYATGRUBUID and SBTVERGIKALEMIID. All three key columns are required
 * and share one unique index. Foreign keys tie the two id columns to SBTVERGIKALEMI.ID and
 * SBTFIYATGRUBU.ID, and VtTable's user id columns to SERVISKULLANICI.ID.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
	public class VtSbtVergiKalemiFiyatlari : IVtObje
	{
		public VtObje DorlezaVtObje ()
		{
			VtTable vtFunc = new VtTable () {
				ObjeAd = "SBTVERGIKALEMIFIYATLARI"
			};
			VtKolon vtYili = new VtKolonNumber () {
				ColumnName = "YILI",
				Precision = 18,
				NotNull = true
			};
			vtFunc.Kolonlar.Add (vtYili);
			VtKolon vtFiyatGrubuId = new VtKolonNumber () {
				ColumnName = "SBTFIYATGRUBUID",
				Precision = 18,
				NotNull = true
			};
			vtFunc.Kolonlar.Add (vtFiyatGrubuId);
			VtKolon vtVergiKalemiId = new VtKolonNumber () {
				ColumnName = "SBTVERGIKALEMIID",
				Precision = 18,
				NotNull = true
			};
			vtFunc.Kolonlar.Add (vtVergiKalemiId);
			// Precision 18 with scale 2 leaves 16 digits before the point and 2 after, as in
			// 1234.56. VERGIFIYATI has no NotNull, so a row may hold no amount.
			vtFunc.Kolonlar.Add (new VtKolonNumber () {
				ColumnName = "VERGIFIYATI",
				Precision = 18,
				Scale = 2
			});
			// Uniqueness applies to the whole triple: rows (Y, 5, 7) and (Y, 5, 8) can both exist,
			// but a second (Y, 5, 7) is refused.
			vtFunc.Indexler.Add (new VtUIndex () {
				Sira = 1,
				Kolonlar = new List<VtKolon> () {
					vtYili,
					vtFiyatGrubuId,
					vtVergiKalemiId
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
				TabloKolon = vtVergiKalemiId,
				RefTablo = "SBTVERGIKALEMI",
				RefKolon = "ID"
			});
			vtFunc.Kisitlamalar.Add (new VtKisitlamaForeignKey () {
				Sira = 4,
				TabloKolon = vtFiyatGrubuId,
				RefTablo = "SBTFIYATGRUBU",
				RefKolon = "ID"
			});
			return vtFunc;
		}
	}
}
