/*
 * Builds the description of table SBTVERGIKALEMIODEMEPLANI, whose rows are keyed by YILI,
 * SBTVERGIKALEMIID and ODEMEPLANISIRA under one unique index. Each row carries four date columns,
 * TAKSIT1VADETARIHI to TAKSIT4VADETARIHI. Foreign keys tie SBTVERGIKALEMIID to SBTVERGIKALEMI.ID
 * and VtTable's user id columns to SERVISKULLANICI.ID.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
	public class VtSbtVergiKalemiOdemePlani : IVtObje
	{
		public VtObje DorlezaVtObje ()
		{
			VtTable vtFunc = new VtTable () {
				ObjeAd = "SBTVERGIKALEMIODEMEPLANI"
			};
			// Precision 4 limits YILI to four digits, such as 9999, unlike the precision 18 YILI
			// in SBTVERGIKALEMIFIYATLARI.
			VtKolon vtYili = new VtKolonNumber () {
				ColumnName = "YILI",
				Precision = 4,
				NotNull = true
			};
			vtFunc.Kolonlar.Add (vtYili);
			VtKolon vtVergiKalemiId = new VtKolonNumber () {
				ColumnName = "SBTVERGIKALEMIID",
				Precision = 18,
				NotNull = true
			};
			vtFunc.Kolonlar.Add (vtVergiKalemiId);
			// Precision 2 allows at most two digits, up to 99, for each YILI and SBTVERGIKALEMIID
			// pair.
			VtKolon vtOdemePlaniSira = new VtKolonNumber () {
				ColumnName = "ODEMEPLANISIRA",
				Precision = 2,
				NotNull = true
			};
			vtFunc.Kolonlar.Add (vtOdemePlaniSira);
			// None of the four date columns has NotNull, so a row may fill fewer than four of
			// them.
			vtFunc.Kolonlar.Add (new VtKolonDate () {
				ColumnName = "TAKSIT1VADETARIHI"
			});
			vtFunc.Kolonlar.Add (new VtKolonDate () {
				ColumnName = "TAKSIT2VADETARIHI"
			});
			vtFunc.Kolonlar.Add (new VtKolonDate () {
				ColumnName = "TAKSIT3VADETARIHI"
			});
			vtFunc.Kolonlar.Add (new VtKolonDate () {
				ColumnName = "TAKSIT4VADETARIHI"
			});
			vtFunc.Indexler.Add (new VtUIndex () {
				Sira = 1,
				Kolonlar = new List<VtKolon> () {
					vtYili,
					vtVergiKalemiId,
					vtOdemePlaniSira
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
			return vtFunc;
		}
	}
}
