/*
 * Builds an in-memory description of the RHGIDASICIL table and hands it out through the IVtObje
 * contract. DorlezaVtObje creates a VtTable, adds its columns to Kolonlar in a fixed order, then
 * attaches an index over YILI and KODU and foreign-key constraints pointing at SERVISKULLANICI,
 * RHISYERI, BVKSICIL and BVKBEYAN. Columns that a rule refers to are kept in locals, so each rule
 * points at the same instance that sits in Kolonlar.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using BireyKurum.Lib;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace ZabitaRuhsat.WS.CVt
{
	public class VtRhGidaSicil : IVtObje
	{
		#region IVtObje Members

		/// <summary>
		/// Every call builds a new VtTable from scratch and reads no fields, so callers get
		/// separate objects and changing one does not affect another.
		/// </summary>
		public VtObje DorlezaVtObje()
		{
			#region Object

			VtTable result = new VtTable()
			{
				ObjeAd = "RHGIDASICIL"
			};
			#region Storage

			// Precision 4 allows at most four digits, so YILI tops out at 9999; it is NotNull and
			// forms the first part of the index below.
			VtKolon kYili = new VtKolonNumber()
			{
				ColumnName = "YILI",
				Precision = 4,
				NotNull = true
			};
			result.Kolonlar.Add(kYili);
			VtKolon kKodu = new VtKolonNumber()
			{
				ColumnName = "KODU",
				Precision = 18,
				NotNull = true
			};
			result.Kolonlar.Add(kKodu);
			// RHISYERIID is the only NotNull link column in this table; the RHISYERI foreign key
			// further down is built from this same object.
			VtKolon kRHIsyeriId = new VtKolonNumber()
			{
				ColumnName = "RHISYERIID",
				Precision = 18,
				NotNull = true
			};
			result.Kolonlar.Add(kRHIsyeriId);
			// Columns built inline are never used by a rule, so they need no local variable.
			result.Kolonlar.Add(new VtKolonDate()
			{
				ColumnName = "VERILISTARIH"
			});
			result.Kolonlar.Add(new VtKolonDate()
			{
				ColumnName = "ILKVERILISTARIH"
			});
			result.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "GIDASICILNO",
				Size = 20
			});
			result.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "FALIYETACIKLAMA",
				Size = 3000
			});
			result.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "RUHSATIPTAL",
				Precision = 1
			});
			result.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "IPTALNEDENI",
				Size = 250
			});
			result.Kolonlar.Add(new VtKolonDate()
			{
				ColumnName = "DILEKCETARIHI"
			});
			result.Kolonlar.Add(new VtKolonDate()
			{
				ColumnName = "KARARTARIHI"
			});
			result.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "KARARNO",
				Size = 50
			});
			// Precision 18 with Scale 2 leaves 16 digits before the decimal point, so the largest
			// storable amount is 9999999999999999.99.
			result.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "HARCTUTARI",
				Precision = 18,
				Scale = 2
			});
			result.Kolonlar.Add(new VtKolonDate()
			{
				ColumnName = "MAKBUZTARIHI"
			});
			result.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "MAKBUZNO",
				Size = 50
			});
			// These five link columns set no NotNull, unlike YILI, KODU and RHISYERIID. Each is
			// kept in a local because a foreign key below targets it.
			VtKolon kBVKBeyanId = new VtKolonNumber()
			{
				ColumnName = "BVKBEYANID",
				Precision = 18
			};
			result.Kolonlar.Add(kBVKBeyanId);
			VtKolon kBVKSicilIdIlgiliMemur = new VtKolonNumber()
			{
				ColumnName = "BVKSICILIDILGILIMEMUR",
				Precision = 18
			};
			result.Kolonlar.Add(kBVKSicilIdIlgiliMemur);
			VtKolon kBVKSicilIdDaireMemur = new VtKolonNumber()
			{
				ColumnName = "BVKSICILIDDAIREMEMUR",
				Precision = 18
			};
			result.Kolonlar.Add(kBVKSicilIdDaireMemur);
			VtKolon kBVKSicilIdDuzenleyenMemur = new VtKolonNumber()
			{
				ColumnName = "BVKSICILIDDUZENLEYENMEMUR",
				Precision = 18
			};
			result.Kolonlar.Add(kBVKSicilIdDuzenleyenMemur);
			VtKolon kBVKSicilIdOnaylayanMemur = new VtKolonNumber()
			{
				ColumnName = "BVKSICILIDONAYLAYANMEMUR",
				Precision = 18
			};
			result.Kolonlar.Add(kBVKSicilIdOnaylayanMemur);
			#endregion

			#region Rules

			// The index lists kYili before kKodu and holds the same objects added to Kolonlar, so
			// a change to those column objects also shows up in the index.
			VtUIndex UIndex1 = new VtUIndex()
			{
				Sira = 1,
				Kolonlar = new List<VtKolon>()
					{
						kYili,
						kKodu
					},
			};
			result.Indexler.Add(UIndex1);
			// The first two constraints target IlkKayitKullaniciId and SonKayitKullaniciId, which
			// are members of VtTable itself rather than columns added in this method. Both
			// reference SERVISKULLANICI.ID.
			VtKisitlamaForeignKey KisitFKSonKayitKullaniciId = new VtKisitlamaForeignKey()
			{
				Sira = 1,
				TabloKolon = result.IlkKayitKullaniciId,
				RefTablo = "SERVISKULLANICI",
				RefKolon = "ID"
			};
			result.Kisitlamalar.Add(KisitFKSonKayitKullaniciId);
			VtKisitlamaForeignKey KisitFKIlkKayitKullaniciId = new VtKisitlamaForeignKey()
			{
				Sira = 2,
				TabloKolon = result.SonKayitKullaniciId,
				RefTablo = "SERVISKULLANICI",
				RefKolon = "ID"
			};
			result.Kisitlamalar.Add(KisitFKIlkKayitKullaniciId);
			// Every constraint from here on uses Sira 3, and each targets its own column and
			// referenced table.
			VtKisitlamaForeignKey KisitFKRHIsyeriId = new VtKisitlamaForeignKey()
			{
				Sira = 3,
				TabloKolon = kRHIsyeriId,
				RefTablo = "RHISYERI",
				RefKolon = "ID"
			};
			result.Kisitlamalar.Add(KisitFKRHIsyeriId);
			VtKisitlamaForeignKey KisitFKBVKSicilIdDaireMemur = new VtKisitlamaForeignKey()
			{
				Sira = 3,
				TabloKolon = kBVKSicilIdDaireMemur,
				RefTablo = "BVKSICIL",
				RefKolon = "ID"
			};
			result.Kisitlamalar.Add(KisitFKBVKSicilIdDaireMemur);
			VtKisitlamaForeignKey KisitFKBVKSicilIdDuzenleyenMemur = new VtKisitlamaForeignKey()
			{
				Sira = 3,
				TabloKolon = kBVKSicilIdDuzenleyenMemur,
				RefTablo = "BVKSICIL",
				RefKolon = "ID"
			};
			result.Kisitlamalar.Add(KisitFKBVKSicilIdDuzenleyenMemur);
			VtKisitlamaForeignKey KisitFKBVKSicilIdIlgiliMemur = new VtKisitlamaForeignKey()
			{
				Sira = 3,
				TabloKolon = kBVKSicilIdIlgiliMemur,
				RefTablo = "BVKSICIL",
				RefKolon = "ID"
			};
			result.Kisitlamalar.Add(KisitFKBVKSicilIdIlgiliMemur);
			VtKisitlamaForeignKey KisitFKBVKSicilIdOnaylayanMemur = new VtKisitlamaForeignKey()
			{
				Sira = 3,
				TabloKolon = kBVKSicilIdOnaylayanMemur,
				RefTablo = "BVKSICIL",
				RefKolon = "ID"
			};
			result.Kisitlamalar.Add(KisitFKBVKSicilIdOnaylayanMemur);
			VtKisitlamaForeignKey KisitFKBVKBeyanId = new VtKisitlamaForeignKey()
			{
				Sira = 3,
				TabloKolon = kBVKBeyanId,
				RefTablo = "BVKBEYAN",
				RefKolon = "ID"
			};
			result.Kisitlamalar.Add(KisitFKBVKBeyanId);
		    #endregion

			#endregion

			// The caller receives the table through the VtObje base type.
			return result;
		}

		#endregion
	}
}
