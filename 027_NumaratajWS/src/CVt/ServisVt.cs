/*
 * Describes five database tables as VtTable objects, one per IVtObje class, each returned by
 * DorlezaVtObje with its columns, indexes and foreign keys. The foreign keys chain the tables:
 * NUMCSBM points to NUMMAHALLE, NUMMAHALLE to NUMKOY, NUMKOY to NUMBUCAK, NUMBUCAK to NUMILCE, and
 * NUMILCE to NUMIL. Every table also links its IlkKayitKullaniciId and SonKayitKullaniciId columns
 * to SERVISKULLANICI. Indexes and constraints pick columns by their position in Kolonlar, so the
 * order of the Add calls in each method is part of the definition. Each call builds a new object,
 * so nothing is shared between calls.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
#region VtNumCsbm
	public class VtNumCsbm : BelmeRo.Lib.Vt.IVtObje
{
	public VtObje DorlezaVtObje()
	{
		// IlkKayitKullaniciId and SonKayitKullaniciId, used in the constraints below, are read
		// from the VtTable object rather than from the columns added here.
		var obje = new VtTable();
		obje.ObjeAd = "NUMCSBM";
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "KPSKODU", Precision = 18, NotNull = true });
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "YOLKIMLIKNO", Precision = 18 });
		obje.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 200 });
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "NUMMAHALLEID", Precision = 18 });
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "SABITTANITIMNUMARASI", Precision = 10 });
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "TIPI", Precision = 2 });
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "TANITIMSEKLI", Precision = 2 });
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "GELISMISLIKDURUMU", Precision = 3 });
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "TAKBISMAHALLEID", Precision = 18 });
		obje.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "GUID", Size = 50 });

		// The positions follow the Add order above, so [2] is ADI, [1] is YOLKIMLIKNO and [0] is
		// KPSKODU. Unlike the other tables, KPSKODU gets a plain VtIndex here, not a VtUIndex.
		obje.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { obje.Kolonlar[2] } });
		obje.Indexler.Add(new VtIndex { Sira = 2, Kolonlar = new List<VtKolon> { obje.Kolonlar[1] } });
		obje.Indexler.Add(new VtIndex { Sira = 3, Kolonlar = new List<VtKolon> { obje.Kolonlar[0] } });
		obje.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = obje.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
		obje.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = obje.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
		// Kolonlar[3] is NUMMAHALLEID and Kolonlar[8] is TAKBISMAHALLEID. Inserting a column
		// before them would move these keys onto the wrong columns.
		obje.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = obje.Kolonlar[3], RefTablo = "NUMMAHALLE", RefKolon = "ID" });
		obje.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = obje.Kolonlar[8], RefTablo = "TAKBISMAHALLE", RefKolon = "ID" });
		return obje;
	}
}
#endregion

#region VtNumMahalle
	/// <summary>
	/// The NUMMAHALLEID key in NUMCSBM targets this table, and its own rows point up to NUMKOY
	/// through NUMKOYID.
	/// </summary>
	public class VtNumMahalle : BelmeRo.Lib.Vt.IVtObje
{
	public VtObje DorlezaVtObje()
	{
		var obje = new VtTable();
		obje.ObjeAd = "NUMMAHALLE";
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "KPSKODU", Precision = 18, NotNull = true });
		obje.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 200 });
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "NUMKOYID", Precision = 18 });
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "SABITTANITIMNUMARASI", Precision = 10 });
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "TIPI", Precision = 2 });
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "TANITIMSEKLI", Precision = 2 });
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "KOYARAZIMUAFIYETID", Precision = 18 });
		// The default is given as the string "0". It is the only column default in this file.
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "MERKEZKOY", Precision = 1, Default = "0" });
		obje.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "GUID", Size = 50 });

		// KPSKODU ([0]) and GUID ([8]) each get a unique index. Sira 1 is used again by the plain
		// ADI index below, alongside the unique index that also has Sira 1.
		obje.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { obje.Kolonlar[0] } });
		obje.Indexler.Add(new VtUIndex { Sira = 2, Kolonlar = new List<VtKolon> { obje.Kolonlar[8] } });
		obje.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { obje.Kolonlar[1] } });
		obje.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = obje.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
		obje.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = obje.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
		obje.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = obje.Kolonlar[2], RefTablo = "NUMKOY", RefKolon = "ID" });
		// Kolonlar[2] is NUMKOYID and Kolonlar[6] is KOYARAZIMUAFIYETID. SBTMUAFIYET is the one
		// referenced table here that is not part of the chain.
		obje.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = obje.Kolonlar[6], RefTablo = "SBTMUAFIYET", RefKolon = "ID" });
		return obje;
	}
}
#endregion

#region VtNumKoy
	/// <summary>
	/// NUMKOYID in NUMMAHALLE references this table. Unlike NUMMAHALLE, it has no GUID column, and
	/// its MERKEZKOY has no default.
	/// </summary>
	public class VtNumKoy : BelmeRo.Lib.Vt.IVtObje
{
	public VtObje DorlezaVtObje()
	{
		var obje = new VtTable();
		obje.ObjeAd = "NUMKOY";
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "KPSKODU", Precision = 18, NotNull = true });
		obje.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 200 });
		// NUMBUCAKID is NotNull, so every row must name a parent. By contrast, the parent id
		// columns of NUMCSBM and NUMMAHALLE allow null.
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "NUMBUCAKID", Precision = 18, NotNull = true });
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "MERKEZKOY", Precision = 1 });

		// Kolonlar[0] is KPSKODU, kept unique, and Kolonlar[1] is ADI, which gets a non-unique
		// index.
		obje.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon>() { obje.Kolonlar[0] } });
		obje.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new List<VtKolon>() { obje.Kolonlar[1] } });
		obje.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = obje.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
		obje.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = obje.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
		obje.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = obje.Kolonlar[2], RefTablo = "NUMBUCAK", RefKolon = "ID" });
		return obje;
	}
}
#endregion

#region VtNumBucak
	/// <summary>
	/// Same layout as NUMKOY, one level up: KPSKODU is unique, ADI is indexed, and the required
	/// parent key NUMILCEID is bound to NUMILCE.
	/// </summary>
	public class VtNumBucak : BelmeRo.Lib.Vt.IVtObje
{
	public VtObje DorlezaVtObje()
	{
		var obje = new VtTable();
		obje.ObjeAd = "NUMBUCAK";
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "KPSKODU", Precision = 18, NotNull = true });
		obje.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 200 });
		// Kolonlar[2] holds this column, and constraint Sira 3 below depends on that position.
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "NUMILCEID", Precision = 18, NotNull = true });
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "MERKEZBUCAK", Precision = 1 });

		obje.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon>() { obje.Kolonlar[0] } });
		obje.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new List<VtKolon>() { obje.Kolonlar[1] } });
		obje.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = obje.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
		obje.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = obje.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
		obje.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = obje.Kolonlar[2], RefTablo = "NUMILCE", RefKolon = "ID" });
		return obje;
	}
}
#endregion

#region VtNumIlce
	/// <summary>
	/// NUMILCE is the last table in the chain defined here. It has only three columns of its own.
	/// </summary>
	public class VtNumIlce : BelmeRo.Lib.Vt.IVtObje
{
	public VtObje DorlezaVtObje()
	{
		var obje = new VtTable();
		obje.ObjeAd = "NUMILCE";
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "KPSKODU", Precision = 18, NotNull = true });
		obje.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 200 });
		obje.Kolonlar.Add(new VtKolonNumber { ColumnName = "NUMILID", Precision = 18, NotNull = true });

		obje.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon>() { obje.Kolonlar[0] } });
		obje.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new List<VtKolon>() { obje.Kolonlar[1] } });
		obje.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = obje.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
		obje.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = obje.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
		// Kolonlar[2] is NUMILID, which is NotNull and references the ID column of NUMIL.
		obje.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = obje.Kolonlar[2], RefTablo = "NUMIL", RefKolon = "ID" });
		return obje;
	}

}
#endregion
}
