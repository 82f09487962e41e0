/*
 * Describes the EBYSEVRAK database table as an in-memory schema object: typed columns with sizes,
 * precisions and nullability, single-column indexes, and foreign keys to other tables.
 * DorlezaVtObje, the only member, builds a fresh VtTable on each call and hands it back as a
 * VtObje through IVtObje, so callers can handle this table like any other schema object. Columns
 * that an index or foreign key needs are first held in local variables and then added, and the
 * same local is passed on to the index and constraint rather than the column being found again by
 * name.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
	public class VtEbysEvrak: IVtObje
	{
		/// <summary>
		/// Nothing is cached: each call creates and fills a new VtTable. Columns land in Kolonlar
		/// in the exact order the Add calls run, so reordering those calls reorders the table's
		/// columns.
		/// </summary>
		public VtObje DorlezaVtObje()
		{
			var vt = new VtTable {ObjeAd = "EBYSEVRAK"};
			// The document GUID is the only text column declared NotNull. The other required
			// columns are EBYSBIRIMID, EVRAKTIPI, EBYSKURUMID, EBYSSDPID and EBYSPERSONELID, all
			// numeric.
			vt.Kolonlar.Add(new VtKolonVarChar2 {ColumnName = "EVRAKGUID", NotNull = true, Size = 254});
			vt.Kolonlar.Add(new VtKolonDate { ColumnName = "ISLEMTARIHI" });
            // EBYSBIRIMID is created here but only added after GONDERIMTIPI and EVRAKTIPI. Its
            // position in the column list therefore follows those two columns, not this
            // declaration.
            var ebysbirimid = new VtKolonNumber { ColumnName="EBYSBIRIMID", Precision = 18, NotNull = true};
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "GONDERIMTIPI", Precision = 2 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "EVRAKTIPI", Precision = 2, NotNull = true });
			vt.Kolonlar.Add(ebysbirimid);
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "KURUMTIP", Precision = 18 });
			// Kept in a local only for the index below; unlike most kept columns, it gets no
			// foreign key.
			var ebyskurumid = new VtKolonNumber { ColumnName = "EBYSKURUMID", Precision = 18 , NotNull = true};
			vt.Kolonlar.Add(ebyskurumid);
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KURUMALTBIRIM", Size = 254 });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KURUMDIGER", Size = 1000 });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "EBYSKURUMADI", Size = 1000 });
			// Also kept only for an index. EBYSSDPID has no foreign key in this method.
			var ebyssdpid = new VtKolonNumber { ColumnName = "EBYSSDPID", Precision = 18, NotNull = true };
			vt.Kolonlar.Add(ebyssdpid);
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "EBYSSDPDOSYATASNIFPLANIID", Precision = 18 });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SDPOZELKOD", Size = 20 });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SDPTAMKODU", Size = 50 });
			// EBYSBELGEDILID and EBYSBELGETURID may be null, yet each gets a foreign key below.
			var ebysbelgedilid = new VtKolonNumber { ColumnName = "EBYSBELGEDILID", Precision = 18 };
			vt.Kolonlar.Add(ebysbelgedilid);
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KONUSU", Size = 3900 });
			vt.Kolonlar.Add(new VtKolonDate { ColumnName = "EVRAKTARIHI" });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "EVRAKNO", Size = 20 });
			var ebysbelgeturid = new VtKolonNumber { ColumnName = "EBYSBELGETURID", Precision = 18 };
			vt.Kolonlar.Add(ebysbelgeturid);
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "EKBILGI", Size = 3900 });
			vt.Kolonlar.Add(new VtKolonVarChar2{ColumnName = "ILGI",Size = 3900});
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "OZET", Size = 3900 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "GIDENBELGETUR", Precision = 5 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "GELISTIPI", Precision = 5 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "GIZLILIK", Precision = 5 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "ACILIYET", Precision = 5 });
			var ebyspersonelid = new VtKolonNumber { ColumnName = "EBYSPERSONELID", Precision = 18, NotNull = true };
			vt.Kolonlar.Add(ebyspersonelid);
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "EBYSEVRAKHAVALEBIRIMID", Precision = 18 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "EBYSEVRAKZIMMETPERSONELID", Precision = 18 });
			// Times of day are stored as separate VarChar2 columns of size 10, each next to a Date
			// column. Examples are SAYITARIHI with SAYISAATI and IPTALTARIHI with IPTALSAATI, so a
			// date and its time are read from two columns.
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "OLUSTURMASAAT", Size = 10 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "REFERANSEVRAKID", Precision = 18 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "SAYI", Precision = 18 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "SAYIYILI", Precision = 18 });
			vt.Kolonlar.Add(new VtKolonDate { ColumnName = "SAYITARIHI" });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SAYISAATI", Size = 10 });
			vt.Kolonlar.Add(new VtKolonDate { ColumnName = "SAYIALMATARIHI" });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SAYIALMASAATI", Size = 10 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "SAYIALANKULLANICIID", Precision = 18 });
			// Precision 1 number columns, such as ISLEMIBITIR, IMZAYAGONDER, KONTROLGONDER, KEPTUR
			// and IPTAL, hold only a single digit.
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "ISLEMIBITIR", Precision = 1 });
			vt.Kolonlar.Add(new VtKolonDate { ColumnName = "ISLEMIBITIRMETARIHI" });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ISLEMIBITIRMESAATI", Size = 10 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "ISLEMIBITIRENKULLANICIID", Precision = 18 });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "HAVALEBEKLEMEIPTALACIKLAMA", Size = 200 });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TUMBIRIMLERACIKLAMA", Size = 200 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "IMZAYAGONDER", Precision = 1 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "KONTROLGONDER", Precision = 1 });
			// Blob columns get no Size or Precision, unlike every other column here.
			vt.Kolonlar.Add(new VtKolonBlob { ColumnName = "ICERIK" });
			vt.Kolonlar.Add(new VtKolonBlob { ColumnName = "ALTBILGI" });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "EBYSVEKALETID", Precision = 18 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "VEKALETVERENPERSONELID", Precision = 18 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "KEPTUR", Precision = 1 });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KEPID", Size = 150 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "IMZATUR", Precision = 2 });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "EIMZADOGRULAMAKODU", Size = 50 });
			vt.Kolonlar.Add(new VtKolonDate { ColumnName = "ARSIVTARIHI" });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ARSIVPATH", Size = 250 });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ALTBILGIADRES", Size = 500 });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ALTBILGIWEBADRESI", Size = 250 });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ALTBILGIEPOSTA", Size = 50 });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ALTBILGITELEFON", Size = 50 });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ALTBILGIPERTELEFON", Size = 50 });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ALTBILGIFAXS", Size = 50 });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ALTBILGIPERSONEL", Size = 50 });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ALTBILGIUNVAN", Size = 50 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "OTURUM", Precision = 18 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "BIRLESIM", Precision = 18 });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DONEM", Size = 20 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "BILGIEDINMEKANUNU", Precision = 18 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "TELIFHAKLARIKANUNU", Precision = 18 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "IPTAL", Precision = 1 });
			vt.Kolonlar.Add(new VtKolonDate { ColumnName = "IPTALTARIHI" });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IPTALSAATI", Size = 10 });
			vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "IPTALKULLANICIID", Precision = 18 });
			vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IPTALACIKLAMA", Size = 3500 });

			// Each index covers exactly one column, taken from the locals kept above. The Sira
			// values 2 to 5 are set explicitly here rather than taken from each index's position
			// in Indexler.
			vt.Indexler.Add(new VtIndex {Sira = 2, Kolonlar = new System.Collections.Generic.List<VtKolon>{ebysbirimid}});
			vt.Indexler.Add(new VtIndex {Sira = 3, Kolonlar = new System.Collections.Generic.List<VtKolon> {ebyskurumid}});
			vt.Indexler.Add(new VtIndex {Sira = 4, Kolonlar = new System.Collections.Generic.List<VtKolon> {ebyssdpid}});
			vt.Indexler.Add(new VtIndex {Sira = 5, Kolonlar = new System.Collections.Generic.List<VtKolon> {ebyspersonelid}});

			// These first two foreign keys use the audit columns that VtTable itself exposes as
			// IlkKayitKullaniciId and SonKayitKullaniciId, not columns added in this method. Both
			// point at SERVISKULLANICI.ID.
			vt.Kisitlamalar.Add(new VtKisitlamaForeignKey {Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID"});
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
			// The remaining foreign keys point kept columns at the ID column of a lookup table.
			// Their Sira numbers are given by hand rather than by adding order, which runs 3, 5,
			// 7, 4 with 6 unused. Keep each new number distinct from these.
			vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = ebysbirimid, RefTablo = "EBYSBIRIM", RefKolon = "ID"});
			vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 5, TabloKolon = ebyspersonelid, RefTablo = "EBYSPERSONEL", RefKolon = "ID"});
			vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 7, TabloKolon = ebysbelgedilid, RefTablo = "EBYSBELGEDIL", RefKolon = "ID" });
			vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = ebysbelgeturid, RefTablo = "EBYSBELGETUR", RefKolon = "ID" });

			// The caller receives the table typed as VtObje.
			return vt;
		}
	}
}
