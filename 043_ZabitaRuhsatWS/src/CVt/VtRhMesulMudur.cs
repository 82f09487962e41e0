/*
 * Builds an in-memory description of the RHMESULMUDUR table for the IVtObje contract.
 * DorlezaVtObje creates a VtTable, fills Kolonlar in order, then adds an index over YILI and KODU
 * and foreign keys to SERVISKULLANICI, RHISYERI, BVKSICIL and BVKBEYAN. The layout follows
 * RHGIDASICIL, but it adds a NotNull BVKSICILID column and an address column, and leaves out
 * GIDASICILNO and ILKVERILISTARIH. Columns used by rules are held in locals, so the index and
 * constraints share the instances stored in Kolonlar.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using BireyKurum.Lib;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace ZabitaRuhsat.WS.CVt
{
	public class VtRhMesulMudur : IVtObje
	{
		#region IVtObje Members

		/// <summary>
		/// Returns a new VtTable on each call and reads no fields, so there is no required call
		/// order and no state shared between results.
		/// </summary>
		public VtObje DorlezaVtObje()
		{
			#region Object

			VtTable result = new VtTable()
			{
				ObjeAd = "RHMESULMUDUR"
			};
			#region Storage

			// Precision 4 caps YILI at four digits (up to 9999); it is NotNull and leads the index
			// below.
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
			VtKolon kRHIsyeriId = new VtKolonNumber()
			{
				ColumnName = "RHISYERIID",
				Precision = 18,
				NotNull = true
			};
			result.Kolonlar.Add(kRHIsyeriId);
			// BVKSICILID is NotNull, so each row must carry a value, and that value is tied to
			// BVKSICIL.ID by a constraint below. The four later BVKSICILID staff columns stay
			// optional.
			VtKolon kBVKSicilId = new VtKolonNumber()
			{
				ColumnName = "BVKSICILID",
				Precision = 18,
				NotNull = true
			};
			result.Kolonlar.Add(kBVKSicilId);
			// Size 500 limits the address text, while FALIYETACIKLAMA below allows up to 3000.
			result.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "MESULMUDURADRES",
				Size = 500
			});
			result.Kolonlar.Add(new VtKolonDate()
			{
				ColumnName = "VERILISTARIH"
			});
			result.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "FALIYETACIKLAMA",
				Size = 3000
			});
			// Precision 1 leaves room for a single digit, such as 0 or 1.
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
			// Precision 18 with Scale 2 gives 16 integer digits plus two decimals, so the maximum
			// is 9999999999999999.99.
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
			// These link columns are kept in locals because each one is the target of a foreign
			// key in the rules section.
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

			// The index holds kYili followed by kKodu, the same objects already placed in
			// Kolonlar.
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
			// The first two constraints target VtTable's own IlkKayitKullaniciId and
			// SonKayitKullaniciId members, not columns added here. Both reference
			// SERVISKULLANICI.ID.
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
			VtKisitlamaForeignKey KisitFKRHIsyeriId = new VtKisitlamaForeignKey()
			{
				Sira = 3,
				TabloKolon = kRHIsyeriId,
				RefTablo = "RHISYERI",
				RefKolon = "ID"
			};
			result.Kisitlamalar.Add(KisitFKRHIsyeriId);
			// This constraint and all the ones after it carry Sira 3. BVKSICIL is referenced five
			// times: once by BVKSICILID and once by each of the four staff columns.
			VtKisitlamaForeignKey KisitFKBVKSicild = new VtKisitlamaForeignKey()
			{
				Sira = 3,
				TabloKolon = kBVKSicilId,
				RefTablo = "BVKSICIL",
				RefKolon = "ID"
			};
			result.Kisitlamalar.Add(KisitFKBVKSicild);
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

			// The finished table is returned through the VtObje base type.
			return result;
		}

		#endregion
	}
}
