/*
 * Builds, in memory, the description of a database table named BVKTEBHACIZBASLIK for the Vt schema
 * library. It covers each column's kind, precision or size, nullability and default, plus one
 * unique index and four foreign keys. The single method fills a VtTable's Kolonlar list in a fixed
 * order. It then builds the index and two of the constraints by pointing at entries of that list
 * by position, so those definitions depend on the column order above them. Nothing here touches
 * the database; the finished VtTable is returned to the caller of the IVtObje member.
 */
using BelmeRo.WS;
using System.Collections.Generic;
using System.Transactions;
using System.Drawing;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib;
using Tebligat.Lib;
using BireyKurum.WS;
using System.Net.Mail;
using Numarataj.WS;
using Numarataj.Lib;
using System.Xml.Serialization;
using SabitTanitimlar.WS;
using SabitTanitimlar.Lib;
using BireyKurum.Lib;

namespace Tebligat.WS.CVt
{
	/// <summary>
	/// Holds no state of its own; each call to DorlezaVtObje builds a new, independent table
	/// description.
	/// </summary>
	public class VtBvkTebHacizBaslik : BelmeRo.Lib.Vt.IVtObje
	{
        #region DorlezaVtObje

        /// <summary>
        /// Returns a VtTable typed as the VtObje base, so callers see only the base type unless
        /// they cast.
        /// </summary>
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje(){
            VtTable vto = new VtTable();
					
			// The table name passed to the schema library; the foreign keys below name their
			// target tables with the same kind of plain string.
			vto.ObjeAd = "BVKTEBHACIZBASLIK";
			// YILI must stay the first Add, because the unique index below takes Kolonlar[0].
			// YILI, TEBLIGATNO and BVKSICILID are the only columns in this method marked NotNull.
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "YILI",
				Precision = 4,
				NotNull = true
			});
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "TEBLIGATNO",
				Precision = 18,
				NotNull = true
			});
			// Position 2 counting from zero, which the third foreign key takes as Kolonlar[2];
			// inserting a column above it would silently point that key at a different column.
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "BVKSICILID",
				Precision = 18,
				NotNull = true
			});
			// Without NotNull the column is left nullable. A Precision of 18 matches the ID-style
			// columns this table references.
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "BVKTEBODEMEBASLIKID",
				Precision = 18,
			});
			// Date columns carry no size or precision; only the column kind and name are set.
			vto.Kolonlar.Add(new VtKolonDate()
			{
				ColumnName = "BELGETARIHI",
			});
			vto.Kolonlar.Add(new VtKolonDate()
			{
				ColumnName = "DUZENLEMETARIHI",
			});
			vto.Kolonlar.Add(new VtKolonDate()
			{
				ColumnName = "TEBLIGTARIHI",
			});
			vto.Kolonlar.Add(new VtKolonDate()
			{
				ColumnName = "ISLEMTARIHI",
			});
			vto.Kolonlar.Add(new VtKolonDate()
			{
				ColumnName = "VTTARIHI",
			});
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "BVKTEBLIGSEKLIID",
				Precision = 18
			});
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "BOLUMTIPI",
				Precision = 2
			});
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "SICILKODU",
				Precision = 18
			});
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "TCKIMLIKNO",
				Precision = 18
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "VERGIDAIRESI",
				Size = 30
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "VERGINO",
				Size = 20
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "ADI",
				Size = 150
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "SOYADI",
				Size = 100
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "FIRMAYETKILISI",
				Size = 100
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "FIRMAYETSOYADI",
				Size = 100
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "BABAADI",
				Size = 30
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "ANAADI",
				Size = 30
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "DOGUMYERI",
				Size = 30
			});
			vto.Kolonlar.Add(new VtKolonDate()
			{
				ColumnName = "DOGUMTARIHI",
			});
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "SUABONEKODU",
				Precision = 18
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "GONDERILDIGIADRES",
				Size = 250
			});
			// Position 25 counting the Adds from zero, which the fourth foreign key uses as
			// Kolonlar[25]. Adding, removing or reordering any of the 25 columns before it moves
			// the key onto the wrong column.
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "NUMBAGIMSIZBOLUMID",
				Precision = 18
			});
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "POSTATAHAKKUKDETAYID",
				Precision = 18
			});
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "POSTAUCRETIBEYANID",
				Precision = 18
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "DUZENLEYEN",
				Size = 50
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "ONAYLAYAN",
				Size = 50
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "TEBLIGEDEN",
				Size = 100
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "TEBLIGALAN",
				Size = 100
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "IMZA1ADSOYAD",
				Size = 50
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "IMZA1UNVAN",
				Size = 50
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "IMZA2ADSOYAD",
				Size = 50
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "IMZA2UNVAN",
				Size = 50
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "IMZA3ADSOYAD",
				Size = 50
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "IMZA3UNVAN",
				Size = 50
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "IMZA4ADSOYAD",
				Size = 50
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "IMZA4UNVAN",
				Size = 50
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "IMZA5ADSOYAD",
				Size = 50
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "IMZA5UNVAN",
				Size = 50
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "IMZA6ADSOYAD",
				Size = 50
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "IMZA6UNVAN",
				Size = 50
			});
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "ICRA_ODEMEEMRINO",
				Precision = 18
			});
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "ICRA_ICRATIPI",
				Precision = 1
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "ICRA_DOSYANO",
				Size = 50
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "ICRA_BORCUNSEBEBI",
				Size = 250
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "ICRA_TAKIPYOLU",
				Size = 250
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "ICRA_ACIKLAMA",
				Size = 250
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "ICRA_TAKIPNO",
				Size = 50
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "ICRA_USTYAZINO",
				Size = 50
			});
			vto.Kolonlar.Add(new VtKolonDate()
			{
				ColumnName = "ICRA_USTYAZITARIH",
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "ICRA_USTYAZIGELDIGIYER",
				Size = 50
			});
			// Precision 1 with Default "0" gives a single-digit flag column. The default is passed
			// as text, in the form the schema library expects. FIRMAYETYOLLANDIMI, ETEBLIGATMI,
			// IPTALDURUMU, TEBLIGDURUMU, IADETEBLIGATGONDERILMEYECEK and TAHSILATONAYDURUMU follow
			// the same pattern.
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "FIRMAYETYOLLANDIMI",
				Precision = 1,
				Default = "0"
			});
			vto.Kolonlar.Add(new VtKolonDate()
			{
				ColumnName = "FIRMAYETTARIHI",
			});
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "ETEBLIGATMI",
				Precision = 1,
				Default = "0"
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "BARKODNO",
				Size = 100
			});
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "LISTESIRA",
				Precision = 18
			});
			vto.Kolonlar.Add(new VtKolonDate()
			{
				ColumnName = "LISTETARIH",
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "LISTEACIKLAMA",
				Size = 250
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "TEBLIGACIKLAMA",
				Size = 50
			});
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "IPTALDURUMU",
				Precision = 1,
				Default = "0"
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "IPTALACIKLAMA",
				Size = 500
			});
			vto.Kolonlar.Add(new VtKolonDate()
			{
				ColumnName = "IPTALTARIHI",
			});
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "TEBLIGDURUMU",
				Precision = 1,
				Default = "0"
			});
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "IADETEBLIGATGONDERILMEYECEK",
				Precision = 1,
				Default = "0"
			});
			vto.Kolonlar.Add(new VtKolonDate()
			{
				ColumnName = "IADETARIHI",
			});
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "IADEEDEN",
				Size = 500
			});
			vto.Kolonlar.Add(new VtKolonNumber()
			{
				ColumnName = "TAHSILATONAYDURUMU",
				Precision = 1,
				Default = "0"
			});
			// Size 4000 is the widest column in this table, ten times the 250 used for the other
			// long text columns.
			vto.Kolonlar.Add(new VtKolonVarChar2()
			{
				ColumnName = "DAYANAKLAR",
				Size = 4000
			});
			
			// Unique index number 1 over the first two columns, so no two rows may share the same
			// YILI and TEBLIGATNO pair. It reuses the same VtKolon objects from Kolonlar rather
			// than new copies.
			VtUIndex ui = new VtUIndex();
			ui.Sira = 1;
			ui.Kolonlar = new List<VtKolon>() { vto.Kolonlar[0], vto.Kolonlar[1] };
			vto.Indexler.Add(ui);
			
			// The first two foreign keys use the audit columns that VtTable exposes as properties,
			// not entries from Kolonlar. Both reference SERVISKULLANICI.ID, and their Sira values
			// 1 and 2 number the constraints in order.
			vto.Kisitlamalar.Add(new VtKisitlamaForeignKey()
			{
				Sira = 1,
				TabloKolon = vto.IlkKayitKullaniciId,
				RefTablo = "SERVISKULLANICI",
				RefKolon = "ID"
			});
			vto.Kisitlamalar.Add(new VtKisitlamaForeignKey()
			{
				Sira = 2,
				TabloKolon = vto.SonKayitKullaniciId,
				RefTablo = "SERVISKULLANICI",
				RefKolon = "ID"
			});
			// Ties the NotNull BVKSICILID column to BVKSICIL.ID, so every row must reference an
			// existing row there.
			vto.Kisitlamalar.Add(new VtKisitlamaForeignKey()
			{
				Sira = 3,
				TabloKolon = vto.Kolonlar[2],
				RefTablo = "BVKSICIL",
				RefKolon = "ID"
			});
			// Ties NUMBAGIMSIZBOLUMID to NUMBAGIMSIZBOLUM.ID. The column is nullable, so a row may
			// leave it empty.
			vto.Kisitlamalar.Add(new VtKisitlamaForeignKey()
			{
				Sira = 4,
				TabloKolon = vto.Kolonlar[25],
				RefTablo = "NUMBAGIMSIZBOLUM",
				RefKolon = "ID"
			});
		
			// The object is returned fully populated, with columns first, then the index, then the
			// constraints. Building in this order is what lets the index and keys refer to columns
			// that already exist in the list.
			return vto;
        }

        #endregion
    }
}
