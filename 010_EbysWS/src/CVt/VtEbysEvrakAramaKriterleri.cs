/*
 * Describes the EBYSEVRAKARAMAKRITERI table as a VtTable and hands it back through the IVtObje
 * member. The table holds a stored document search: a name, the owning user and unit, a report
 * number, free-text criteria, and the individual field filters. Several date fields have two
 * columns, ending in 1 and 2. No indexes are declared here, and the only constraints added are the
 * two record-user foreign keys.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
	/// <summary>
	/// ebysevrakaramakriteri tablosu
	/// </summary>
	public class VtEbysEvrakAramaKriterleri : IVtObje
	{
		#region IVtObje Members

		public VtObje DorlezaVtObje ()
		{
			// The columns are listed in this order with these sizes. Text columns use Size as the
			// VARCHAR2 length, and number columns use Precision. For example, ARAMAKRITERLERI and
			// EVRAKNO allow 3000 characters, while most other text columns allow 50. The unit and
			// the two law columns take 18 digits, and the remaining numbers take 5.
			var vt = new VtTable {
				ObjeAd = "EBYSEVRAKARAMAKRITERI",
				Kolonlar = {
					new VtKolonVarChar2 { ColumnName = "ADI", Size=150 },
					new VtKolonNumber { ColumnName = "EBYSBIRIMID", Precision=18 },
					new VtKolonNumber { ColumnName = "EBYSBELGETURID", Precision=5 },
					new VtKolonNumber { ColumnName = "KULLANICIID", Precision=5 },
					new VtKolonNumber { ColumnName = "RAPORNO", Precision=5 },
					new VtKolonVarChar2 { ColumnName = "ARAMAKRITERLERI", Size=3000 },
					new VtKolonDate { ColumnName = "ISLEMTARIHI1" },
					new VtKolonDate { ColumnName = "ISLEMTARIHI2" },
					new VtKolonNumber { ColumnName = "EBYSSDPID", Precision=5 },
					new VtKolonNumber { ColumnName = "KURUMTIPI", Precision=5 },
					new VtKolonNumber { ColumnName = "EBYSKURUMID", Precision=5 },
					new VtKolonVarChar2 { ColumnName = "KURUMDIGER", Size=50 },
					new VtKolonVarChar2 { ColumnName = "EVRAKNO", Size=3000 },
					new VtKolonDate { ColumnName = "EVRAKTARIHI" },
					new VtKolonVarChar2 { ColumnName = "KONU", Size=50 },
					new VtKolonNumber { ColumnName = "GIDISSEKLI", Precision=5 },
					new VtKolonNumber { ColumnName = "ACILIYET", Precision=5 },
					new VtKolonNumber { ColumnName = "GIZLILIK", Precision=5 },
					new VtKolonDate { ColumnName = "SAYITARIHI1" },
					new VtKolonDate { ColumnName = "SAYITARIHI2" },
					new VtKolonVarChar2 { ColumnName = "SAYI", Size=50 },
					new VtKolonVarChar2 { ColumnName = "ICERIK", Size=50 },
					new VtKolonVarChar2 { ColumnName = "ARAMAOZETI", Size=50 },
					new VtKolonVarChar2 { ColumnName = "BIRIMIDLER", Size=50 },
					new VtKolonVarChar2 { ColumnName = "HAVALEEDENBIRIMIDLER", Size=50 },
					new VtKolonNumber { ColumnName = "GEREGIBILGI", Precision=5 },
					new VtKolonDate { ColumnName = "HAVALETARIHI1" },
					new VtKolonDate { ColumnName = "HAVALETARIHI2" },
					new VtKolonDate { ColumnName = "IMZATARIHI1" },
					new VtKolonDate { ColumnName = "IMZATARIHI2" },
					new VtKolonDate { ColumnName = "KONTROLTARIHI1" },
					new VtKolonDate { ColumnName = "KONTROLTARIHI2" },
					new VtKolonNumber { ColumnName = "BILGIEDINMEKANUNU", Precision=18 },
					new VtKolonNumber { ColumnName = "TELIFHAKLARIKANUNU", Precision=18 },
				}
			};

			// IlkKayitKullaniciId and SonKayitKullaniciId are not in Kolonlar, so they come from
			// VtTable itself. Both reference SERVISKULLANICI.ID, numbered 1 and 2 by Sira. The id
			// columns declared above, such as EBYSBIRIMID and KULLANICIID, get no foreign key
			// here.
			vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon="ID" });
			vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira=2, TabloKolon = vt.SonKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon="ID" });

			return vt;
		}

		#endregion
	}
}
