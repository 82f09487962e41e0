/*
 * Builds, on each call, a fresh schema description of a table named RHGUZERGAH and returns it
 * through the IVtObje contract. The single method creates a VtTable, fills its column list in
 * order, adds one unique index over three required columns, then attaches foreign-key constraints
 * to other tables named by string. Columns that the index or a constraint needs are kept in local
 * variables, so those entries point at the same instances held in the column list. No state is
 * stored between calls.
 */
using BelmeRo.Lib.Vt;

namespace ZabitaRuhsat.WS.CVt
{
	/// <summary>
	/// Has no fields, so every DorlezaVtObje call returns an independent object that callers can
	/// change without affecting later calls.
	/// </summary>
	public class VtRhGuzergah: BelmeRo.Lib.Vt.IVtObje
	{
		/// <summary>
		/// The VtTable built here is returned as a VtObje, so callers get the base type and must
		/// cast to reach table-only members such as Kolonlar.
		/// </summary>
		public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
		{
			BelmeRo.Lib.Vt.VtTable table=new BelmeRo.Lib.Vt.VtTable();
			// Foreign-key targets below are also given as plain names, e.g. "BVKSICIL", so those
			// strings must match the ObjeAd that other tables use.
			table.ObjeAd="RHGUZERGAH";
			
			/*Table column definition begin*/
			BelmeRo.Lib.Vt.VtKolon yiliKolon=new BelmeRo.Lib.Vt.VtKolonNumber(){ColumnName="YILI",Precision=4,NotNull=true};
			table.Kolonlar.Add(yiliKolon);
			BelmeRo.Lib.Vt.VtKolon koduKolon=new BelmeRo.Lib.Vt.VtKolonNumber(){ColumnName="KODU",Precision=18,NotNull=true};
			table.Kolonlar.Add(koduKolon);
			// Precision 2 caps the value at 99. This column is the first of the three in the
			// unique index.
			BelmeRo.Lib.Vt.VtKolon kullanimTuruKolon=new BelmeRo.Lib.Vt.VtKolonNumber(){ColumnName="KULLANIMTURU",Precision=2,NotNull=true};
			table.Kolonlar.Add(kullanimTuruKolon);
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="ADI",Size=250});
			// Date columns take no size or precision, unlike the number and VarChar2 columns
			// around them.
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate(){ColumnName="VERILISTARIH"});
			// Left nullable even though a foreign key is attached below, so a row may have no
			// value for it.
			BelmeRo.Lib.Vt.VtKolon rhVerilisNedenIdKolon=new BelmeRo.Lib.Vt.VtKolonNumber(){ColumnName="RHVERILISNEDENID",Precision=18};
			table.Kolonlar.Add(rhVerilisNedenIdKolon);
			// Of the columns given foreign keys here, this is the only one marked NotNull, so
			// every row must reference a BVKSICIL entry.
			BelmeRo.Lib.Vt.VtKolon bvkSicilIdKolon=new BelmeRo.Lib.Vt.VtKolonNumber(){ColumnName="BVKSICILID",Precision=18,NotNull=true};
			table.Kolonlar.Add(bvkSicilIdKolon);
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="IKAMETADRES",Size=500});
			// The column is named MAHALEID while the variable is mahalleIdKolon. Constraints and
			// queries must use the ColumnName string.
			BelmeRo.Lib.Vt.VtKolon mahalleIdKolon=new BelmeRo.Lib.Vt.VtKolonNumber(){ColumnName="MAHALEID",Precision=18};
			table.Kolonlar.Add(mahalleIdKolon);
			BelmeRo.Lib.Vt.VtKolon csbmIdKolon=new BelmeRo.Lib.Vt.VtKolonNumber(){ColumnName="CSBMID",Precision=18};
			table.Kolonlar.Add(csbmIdKolon);
			BelmeRo.Lib.Vt.VtKolon binaIdKolon=new BelmeRo.Lib.Vt.VtKolonNumber(){ColumnName="BINAID",Precision=18};
			table.Kolonlar.Add(binaIdKolon);
			BelmeRo.Lib.Vt.VtKolon bagimsizBolumIdKolon=new BelmeRo.Lib.Vt.VtKolonNumber(){ColumnName="BAGIMSIZBOLUMID",Precision=18};
			table.Kolonlar.Add(bagimsizBolumIdKolon);
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="ACIKADRES",Size=500});
			// Precision 18 with scale 2 leaves 16 digits before the decimal point and two after,
			// e.g. 1234.56.
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber(){ColumnName="ALANI",Precision=18,Scale=2});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="PARSEL",Size=20});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="ADA",Size=20});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="PAFTA",Size=20});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="BLOK",Size=20});
			// The phone-style fields are limited to 12 characters. Longer input is outside the
			// declared size.
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="EVTEL",Size=12});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="ISTEL",Size=12});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="FAKS",Size=12});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="EPOSTA",Size=50});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="GSM",Size=12});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="WEB",Size=50});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="GUZERGAH",Size=250});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="PLAKASI",Size=50});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="MARKASI",Size=50});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="MODELI",Size=50});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="ARACTURU",Size=50});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="MODELYILI",Size=50});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber(){ColumnName="YOLCUKAPASITE",Precision=18});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate(){ColumnName="GECERLILIKTARIHI"});
			// These four columns are nullable and are kept in variables so that each can receive a
			// foreign key to BVKSICIL below.
			BelmeRo.Lib.Vt.VtKolon ilgiliMemurKolon=new BelmeRo.Lib.Vt.VtKolonNumber(){ColumnName="BVKSICILIDILGILIMEMUR",Precision=18};
			table.Kolonlar.Add(ilgiliMemurKolon);
			BelmeRo.Lib.Vt.VtKolon daireMemurKolon=new BelmeRo.Lib.Vt.VtKolonNumber(){ColumnName="BVKSICILIDDAIREMEMUR",Precision=18};
			table.Kolonlar.Add(daireMemurKolon);
			BelmeRo.Lib.Vt.VtKolon duzenleyenMemurKolon=new BelmeRo.Lib.Vt.VtKolonNumber(){ColumnName="BVKSICILIDDUZENLEYENMEMUR",Precision=18};
			table.Kolonlar.Add(duzenleyenMemurKolon);
			BelmeRo.Lib.Vt.VtKolon onaylayanMemurKolon=new BelmeRo.Lib.Vt.VtKolonNumber(){ColumnName="BVKSICILIDONAYLAYANMEMUR",Precision=18};
			table.Kolonlar.Add(onaylayanMemurKolon);
			// Precision 1 holds a single digit. KILIT below uses the same width.
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber(){ColumnName="RUHSATIPTAL",Precision=1});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="IPTALNEDENI",Size=250});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate(){ColumnName="DILEKCETARIHI"});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate(){ColumnName="KARARTARIHI"});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="KARARNO",Size=50});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate(){ColumnName="ENCUMENTARIHI"});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="ENCUMENNO",Size=50});
			// KARAR1, KARAR2, ACIKLAMA and GENELACIKLAMA are the widest text columns at 3000
			// characters.
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="KARAR1",Size=3000});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="KARAR2",Size=3000});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="ARACKULANAN1",Size=150});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="ARACKULANAN2",Size=150});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="ARACKULANAN3",Size=150});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="ARACKULANAN4",Size=150});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="ARACKULANAN5",Size=150});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="ARACKULANAN6",Size=150});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="OKUL",Size=250});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="SOFORODAUYENO",Size=20});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="SURUCUBELGEBILGI",Size=250});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="REHBERPERSONEL",Size=250});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="ACIKLAMA",Size=3000});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2(){ColumnName="GENELACIKLAMA",Size=3000});
			// KILITKULLANICIID, KILIT and KILITTARIH are added with no index or constraint.
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber(){ColumnName="KILITKULLANICIID",Precision=18});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber(){ColumnName="KILIT",Precision=1});
			table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate(){ColumnName="KILITTARIH"});
			// The unique key covers the combination in the order KULLANIMTURU, YILI, KODU. Rows
			// (1,5,7) and (2,5,7) can coexist, but a second (1,5,7) cannot. All three columns are
			// NotNull.
			table.Indexler.Add(new BelmeRo.Lib.Vt.VtUIndex(){Sira=1,Kolonlar=new System.Collections.Generic.List<VtKolon>(){kullanimTuruKolon,yiliKolon,koduKolon}});
			// IlkKayitKullaniciId and SonKayitKullaniciId come from the table object itself, not
			// from the column list built above.
			table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey(){Sira=1,TabloKolon=table.IlkKayitKullaniciId,RefTablo="SERVISKULLANICI",RefKolon="ID"});
			table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey(){Sira=2,TabloKolon=table.SonKayitKullaniciId,RefTablo="SERVISKULLANICI",RefKolon="ID"});
			// Passing the stored column instance, not a name, links the constraint to the exact
			// object already added to Kolonlar.
			table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey(){Sira=3,TabloKolon=bvkSicilIdKolon,RefTablo="BVKSICIL",RefKolon="ID"});
			table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey(){Sira=3,TabloKolon=mahalleIdKolon,RefTablo="NUMMAHALLE",RefKolon="ID"});
			table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey(){Sira=3,TabloKolon=csbmIdKolon,RefTablo="NUMCSBM",RefKolon="ID"});
			table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey(){Sira=3,TabloKolon=binaIdKolon,RefTablo="NUMBINA",RefKolon="ID"});
			table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey(){Sira=3,TabloKolon=bagimsizBolumIdKolon,RefTablo="NUMBAGIMSIZBOLUM",RefKolon="ID"});
			table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey(){Sira=3,TabloKolon=daireMemurKolon,RefTablo="BVKSICIL",RefKolon="ID"});
			table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey(){Sira=3,TabloKolon=duzenleyenMemurKolon,RefTablo="BVKSICIL",RefKolon="ID"});
			table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey(){Sira=3,TabloKolon=ilgiliMemurKolon,RefTablo="BVKSICIL",RefKolon="ID"});
			table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey(){Sira=3,TabloKolon=onaylayanMemurKolon,RefTablo="BVKSICIL",RefKolon="ID"});
			table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey(){Sira=3,TabloKolon=rhVerilisNedenIdKolon,RefTablo="RHVERILISNEDEN",RefKolon="ID"});
			
			// Returned once the column list, the index and the constraint list are all filled. The
			// closing marker comment after this line is never reached as code.
			return table;
			/*Table column definition end*/
			
		}
	}
}
