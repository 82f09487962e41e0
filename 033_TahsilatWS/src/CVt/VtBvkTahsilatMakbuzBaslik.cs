/*
 * Builds the database definition of the BVKTAHSILATMAKBUZBASLIK table as a VtTable and returns it
 * through IVtObje. The one method adds the columns in order, then indexes, then foreign keys.
 * Columns that an index or key must point to are kept in the locals c1 to c13, so those entries
 * refer to the same instances placed in Kolonlar. Nothing is cached, so each call yields a new,
 * independent definition.
 */
namespace Tahsilat.WS.CVt
{
	using BelmeRo.Lib.Vt;
	using System.Collections.Generic;
	
	
	public class VtBvkTahsilatMakbuzBaslik : IVtObje
	{
		#region Implementation of IVtObje
		/// <summary>
		/// Returns a new VtTable on every call, so callers may change the result without touching
		/// other copies.
		/// </summary>
		public VtObje DorlezaVtObje()
		{
			// The table name and the SequenceVarMi flag are set here; columns, indexes and
			// constraints are added to the lists the table exposes.
			VtTable t1 = new VtTable() {ObjeAd = "BVKTAHSILATMAKBUZBASLIK",SequenceVarMi = true,};
			// A column that an index or foreign key uses must be assigned to a variable before it
			// is added, because those entries take the column object itself. Columns used only as
			// plain fields are added inline.
			VtKolon c1 = new VtKolonNumber(){ColumnName = "YILI",Precision = 4,NotNull = true};t1.Kolonlar.Add(c1);
			VtKolon c2 = new VtKolonNumber(){ColumnName = "TAHSVEZNEID",Precision = 18,NotNull = true};t1.Kolonlar.Add(c2);
			VtKolon c3 = new VtKolonVarChar2(){ColumnName = "MAKBUZSERI",Size = 10,NotNull = true};t1.Kolonlar.Add(c3);
			VtKolon c4 = new VtKolonNumber(){ColumnName = "MAKBUZNO",Precision = 18,NotNull = true};t1.Kolonlar.Add(c4);
			VtKolon c5 = new VtKolonNumber(){ColumnName = "ODEMESEKLI",Precision = 2};t1.Kolonlar.Add(c5);
			VtKolon c6 = new VtKolonNumber(){ColumnName = "ODEMETIPI",Precision = 2};t1.Kolonlar.Add(c6);
			t1.Kolonlar.Add(new VtKolonDate(){ColumnName = "ODEMETARIHI"});
			t1.Kolonlar.Add(new VtKolonVarChar2(){ColumnName = "ODEMENO",Size = 50});
			t1.Kolonlar.Add(new VtKolonVarChar2(){ColumnName = "BANKATAHSILATISLEMNO",Size = 50});
			VtKolon c7 = new VtKolonDate(){ColumnName = "MAKBUZTARIHI",NotNull = true};t1.Kolonlar.Add(c7);
			t1.Kolonlar.Add(new VtKolonDate(){ColumnName = "VTTARIHI"});
			// SAAT, DAKIKA and SANIYE store the time of day as separate two-digit numbers beside
			// the date columns. The IPTAL columns further down repeat this layout.
			t1.Kolonlar.Add(new VtKolonNumber(){ColumnName = "SAAT",Precision = 2});
			t1.Kolonlar.Add(new VtKolonNumber(){ColumnName = "DAKIKA",Precision = 2});
			t1.Kolonlar.Add(new VtKolonNumber(){ColumnName = "SANIYE",Precision = 2});
			VtKolon c8 = new VtKolonNumber(){ColumnName = "SBTBANKAID",Precision = 18};t1.Kolonlar.Add(c8);
			VtKolon c9 = new VtKolonNumber(){ColumnName = "BVKSICILID",Precision = 18,NotNull = true};t1.Kolonlar.Add(c9);
			VtKolon c10 = new VtKolonNumber(){ColumnName = "BVKEKSPRESVEZNEBEYANID",Precision = 18};t1.Kolonlar.Add(c10);
			t1.Kolonlar.Add(new VtKolonNumber(){ColumnName = "EKSPRESVEZNEISLEMNO",Precision = 18});
			VtKolon c11 = new VtKolonNumber(){ColumnName = "BVKTAHSILATNOID",Precision = 18,NotNull = true};t1.Kolonlar.Add(c11);
			VtKolon c12 = new VtKolonNumber(){ColumnName = "SUABONETANITIMIID",Precision = 18};t1.Kolonlar.Add(c12);
			t1.Kolonlar.Add(new VtKolonNumber(){ColumnName = "SICILKODU",Precision = 18});
			t1.Kolonlar.Add(new VtKolonNumber(){ColumnName = "SICILTCKIMLIKNO",Precision = 18});
			t1.Kolonlar.Add(new VtKolonVarChar2(){ColumnName = "SICILVERGIDAIRESI",Size = 30});
			t1.Kolonlar.Add(new VtKolonNumber(){ColumnName = "SICILVERGINO",Precision = 18});
			t1.Kolonlar.Add(new VtKolonVarChar2(){ColumnName = "SICILADI",Size = 200});
			t1.Kolonlar.Add(new VtKolonVarChar2(){ColumnName = "SICILSOYADI",Size = 200});
			t1.Kolonlar.Add(new VtKolonVarChar2(){ColumnName = "SICILYETKILISI",Size = 200});
			t1.Kolonlar.Add(new VtKolonVarChar2(){ColumnName = "SICILBABAADI",Size = 30});
			t1.Kolonlar.Add(new VtKolonVarChar2(){ColumnName = "SICILANAADI",Size = 30});
			t1.Kolonlar.Add(new VtKolonVarChar2(){ColumnName = "SICILDOGUMYERI",Size = 30});
			t1.Kolonlar.Add(new VtKolonDate(){ColumnName = "SICILDOGUMTARIHI"});
			t1.Kolonlar.Add(new VtKolonVarChar2(){ColumnName = "SICILADRES",Size = 200});
			// IPTALDURUMU is a one-digit required number and is indexed by itself further down.
			VtKolon c13 = new VtKolonNumber(){ColumnName = "IPTALDURUMU",Precision = 1,NotNull = true};t1.Kolonlar.Add(c13);
			t1.Kolonlar.Add(new VtKolonVarChar2(){ColumnName = "IPTALACIKLAMA",Size = 250});
			t1.Kolonlar.Add(new VtKolonDate(){ColumnName = "IPTALTARIHI"});
			t1.Kolonlar.Add(new VtKolonDate(){ColumnName = "IPTALVTTARIHI"});
			t1.Kolonlar.Add(new VtKolonNumber(){ColumnName = "IPTALSAAT",Precision = 2});
			t1.Kolonlar.Add(new VtKolonNumber(){ColumnName = "IPTALDAKIKA",Precision = 2});
			t1.Kolonlar.Add(new VtKolonNumber(){ColumnName = "IPTALSANIYE",Precision = 2});
			t1.Kolonlar.Add(new VtKolonVarChar2(){ColumnName = "TAHSVEZNEADI",Size = 50});
			t1.Kolonlar.Add(new VtKolonVarChar2(){ColumnName = "MAKBUZMESAJI",Size = 240});
			// The unique index spans YILI, TAHSVEZNEID, MAKBUZSERI and MAKBUZNO, and all four are
			// declared NotNull. Two rows may share three of these values but not all four. Sira
			// restarts at 1 for the plain indexes that follow, so unique and plain indexes appear
			// to be numbered separately.
			t1.Indexler.Add(new VtUIndex() {Sira = 1,Kolonlar = new List<VtKolon>(){c1,c2,c3,c4},});
			t1.Indexler.Add(new VtIndex() {Sira = 1,Kolonlar = new List<VtKolon>(){c9},});
			t1.Indexler.Add(new VtIndex() {Sira = 2,Kolonlar = new List<VtKolon>(){c11},});
			// Column order in this list sets the key order: MAKBUZTARIHI first, then ODEMESEKLI.
			t1.Indexler.Add(new VtIndex() {Sira = 3,Kolonlar = new List<VtKolon>(){c7,c5},});
			t1.Indexler.Add(new VtIndex() {Sira = 4,Kolonlar = new List<VtKolon>(){c13},});
			// The first two keys use user-id columns taken from the table object itself, not ones
			// added in this method. Both point to SERVISKULLANICI.ID.
			t1.Kisitlamalar.Add(new VtKisitlamaForeignKey() {Sira = 1,TabloKolon = t1.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID",});
			t1.Kisitlamalar.Add(new VtKisitlamaForeignKey() {Sira = 2,TabloKolon = t1.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID",});
			t1.Kisitlamalar.Add(new VtKisitlamaForeignKey() {Sira = 3,TabloKolon = c2, RefTablo = "TAHSVEZNE", RefKolon = "ID",});
			t1.Kisitlamalar.Add(new VtKisitlamaForeignKey() {Sira = 4,TabloKolon = c8, RefTablo = "SBTBANKA", RefKolon = "ID",});
			t1.Kisitlamalar.Add(new VtKisitlamaForeignKey() {Sira = 5,TabloKolon = c9, RefTablo = "BVKSICIL", RefKolon = "ID",});
			// Unlike the other keys, this one targets the BVKBEYANID column of its referenced
			// table instead of ID.
			t1.Kisitlamalar.Add(new VtKisitlamaForeignKey() {Sira = 6,TabloKolon = c10, RefTablo = "BVKBEYANDETAYEKSPRESVEZNE", RefKolon = "BVKBEYANID",});
			t1.Kisitlamalar.Add(new VtKisitlamaForeignKey() {Sira = 7,TabloKolon = c12, RefTablo = "SUABONETANITIMI", RefKolon = "ID",});
			return t1;
		}
		#endregion
	}
}
