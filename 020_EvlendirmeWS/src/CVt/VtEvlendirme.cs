/*
 * Builds an in-memory description of a table named EVLENDIRME each time it is called, using the
 * VtTable, VtKolon, VtUIndex and VtKisitlamaForeignKey types from BelmeRo.Lib.Vt. The single
 * method first fills Kolonlar with typed columns in declaration order, then adds one index and
 * fourteen foreign-key constraints. The index and the constraints reuse the same column variables
 * that were placed in Kolonlar, so those columns must be created before these later steps. Two
 * constraints point at user-id columns that the table object itself exposes rather than columns
 * declared here. Nothing is cached; the finished VtTable goes back to the caller.
 */
using System.Collections.Generic;
using System.Web;
using BelmeRo.Lib.Vt;

namespace Evlendirme.WS.CVt
{
     /// <summary>
     /// Meets IVtObje through one method and holds no fields, so separate instances and repeated
     /// calls share no state.
     /// </summary>
     public  class VtEvlendirme : IVtObje
     {
		 /// <summary>
		 /// Creates a fresh VtTable, fills it in three passes (columns, then the index, then
		 /// constraints) inside the inner block, and returns it as a VtObje. Each call builds new
		 /// column objects, so results from two calls never share column instances.
		 /// </summary>
		 public VtObje DorlezaVtObje()
		 {
		   // ObjeAd is the name other descriptions would use as RefTablo when they point at this
		   // table, just as the constraints below name NUMIL, NUMILCE and the others by string.
		   var vtobje = new VtTable
		   {
				ObjeAd = "EVLENDIRME"
		   };
		   {
		// Kept in a variable because the index at the end of the method lists it. Of all the
		// columns declared in this method, only this one and KODU set NotNull; every other column
		// leaves NotNull at whatever default VtKolon has.
		VtKolon columnYILI = new VtKolonNumber
		{
		   ColumnName = "YILI",
		   Precision = 18,
		   NotNull   = true,
		   
		
		};
		vtobje.Kolonlar.Add(columnYILI);
		
		// Second key column of the index, held in a variable for the same reason as YILI. Both key
		// columns set NotNull, so neither part of the index is declared nullable here.
		VtKolon columnKODU = new VtKolonNumber
		{
		   ColumnName = "KODU",
		   Precision = 18,
		   NotNull   = true,
		   
		
		};
		vtobje.Kolonlar.Add(columnKODU);
		
		// Added inline with no variable because neither the index nor any constraint refers to it.
		// Any column that later needs an index or a foreign key must first be pulled out into a
		// variable like columnYILI.
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "SIRANO",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "DEFTER",
		  Precision = 10,
		      
		  
		});
		
		// Held in a variable only so that the foreign key with Sira 12 can name it. It does not
		// set NotNull, so declaring the constraint does not by itself require a value in every
		// row.
		VtKolon columnEVLENDIRMERANDEVUID = new VtKolonNumber
		{
		   ColumnName = "EVLENDIRMERANDEVUID",
		   Precision = 10,
		   
		   
		
		};
		vtobje.Kolonlar.Add(columnEVLENDIRMERANDEVUID);
		
		// Date columns set neither Size nor Precision; only the number and VarChar2 kinds carry a
		// length setting in this method.
		vtobje.Kolonlar.Add(new VtKolonDate
		{
		  ColumnName = "ISLEMTARIH",
		      
		  
		});
		
		// The E-prefixed group of columns runs from here to EWEBADRESI, and a K-prefixed group
		// follows it. The sizes of matching columns often differ between the two groups. For
		// example, a 30-character value fits KSOYADI (Size 50) but is longer than ESOYADI (Size
		// 20).
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "ESERI",
		 Size = 20,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "ESERINO",
		 Size = 20,   
		      
		  
		});
		
		// Precision 11 here, but the K-group counterpart KTCKIMLIK uses 15. A value accepted by
		// the K column is therefore not guaranteed to fit this one.
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "ETCKIMLIK",
		  Precision = 11,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EADI",
		 Size = 30,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "ESOYADI",
		 Size = 20,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EBABAADI",
		 Size = 20,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EANAADI",
		 Size = 20,   
		      
		  
		});
		
		// Precision 2 gives this number column the narrowest setting used in the table, shared by
		// EMEDENIHALI, KMEDENIHALI, KKANGRUBU and MESAJGONDERILDI.
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "EKANGRUBU",
		  Precision = 2,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EDOGUMYERI",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "EDOGUMYERIKODU",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonDate
		{
		  ColumnName = "EDOGUMTARIHI",
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "EMEDENIHALI",
		  Precision = 2,
		      
		  
		});
		
		// Size 250 here, while KMAHALE uses 50. The same gap appears between ECILTNO (250) and
		// KCILTNO (50).
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EMAHALE",
		 Size = 250,   
		      
		  
		});
		
		// This column and ENUMILCEID are kept in variables for the foreign keys with Sira 1 and 2.
		// The similarly named ENUMILIDADRES and ENUMILCEIDADRES further down are added inline and
		// get no constraint.
		VtKolon columnENUMILID = new VtKolonNumber
		{
		   ColumnName = "ENUMILID",
		   Precision = 10,
		   
		   
		
		};
		vtobje.Kolonlar.Add(columnENUMILID);
		
		VtKolon columnENUMILCEID = new VtKolonNumber
		{
		   ColumnName = "ENUMILCEID",
		   Precision = 10,
		   
		   
		
		};
		vtobje.Kolonlar.Add(columnENUMILCEID);
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EKAYITLIOLDUGUIL",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EKAYITLIOLDUGUILCE",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "ECILTNO",
		 Size = 250,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EAILESIRANO",
		 Size = 20,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "ESIRANO",
		 Size = 20,   
		      
		  
		});
		
		// In this E group, EVERILDIGIYER is Size 100, while its K counterpart KVERILDIGIYER is 50.
		// The ID and KODU neighbours are plain numbers with no constraint.
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "EVERILDIGIYERID",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "EVERILDIGIYERKODU",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EVERILDIGIYER",
		 Size = 100,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "EVERILISNEDENIID",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EVERKAYITNO",
		 Size = 20,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonDate
		{
		  ColumnName = "EKAYITTARIHI",
		      
		  
		});
		
		// EYASI and EDINI come after EKAYITTARIHI here. In the K group, KDINI sits before KMAHALE
		// and KKANGRUBU follows KMEDENIHALI. The two groups therefore do not line up by position
		// and have to be matched by column name.
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "EYASI",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "EDINI",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "ENUMILIDADRES",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "ENUMILCEIDADRES",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EADRESMAHKOY",
		 Size = 100,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EADRESCADDESOK",
		 Size = 100,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EADRESDISKAPINO",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EADRESICKAPINO",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EADRESSITE",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EADRESBLOK",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EVASIADI",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "EVATANDASLIK",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EMESLEK",
		 Size = 50,   
		      
		  
		});
		
		// Held in a variable for the foreign key with Sira 3, which points at SBTUYRUK;
		// EVATANDASLIK just above is a plain number with no constraint.
		VtKolon columnESBTUYRUKID = new VtKolonNumber
		{
		   ColumnName = "ESBTUYRUKID",
		   Precision = 10,
		   
		   
		
		};
		vtobje.Kolonlar.Add(columnESBTUYRUKID);
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EPOSTAKODU",
		 Size = 50,   
		      
		  
		});
		
		// ESOYADIISTEGI and EONCEKISOYADI have no K-prefixed counterparts. The K group jumps from
		// KPOSTAKODU straight to KDILEKCEGELENSAYI, and a single unprefixed SOYADIISTEGI column
		// appears later.
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "ESOYADIISTEGI",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EONCEKISOYADI",
		 Size = 100,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EDILEKCEGELENSAYI",
		 Size = 20,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonDate
		{
		  ColumnName = "EDILEKCEGELENTARIH",
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EDILEKCEGIDENSAYI",
		 Size = 20,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonDate
		{
		  ColumnName = "EDILEKCEGIDENTARIH",
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EACIKADRES",
		 Size = 250,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EEVTEL",
		 Size = 30,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EISTEL",
		 Size = 30,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EISTELDAHILINO",
		 Size = 10,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "ECEPTEL",
		 Size = 30,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EFAKS",
		 Size = 30,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EEPOSTA",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EWEBADRESI",
		 Size = 50,   
		      
		  
		});
		
		// The K-prefixed group begins here and runs to KWEBADRESI. Most of its VarChar2 columns
		// use Size 50 where the E group has a mix of 20, 30, 50, 100 and 250.
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KSERI",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KSERINO",
		 Size = 50,   
		      
		  
		});
		
		// Precision 15 is wider than the 11 used by ETCKIMLIK and by both witness identity columns
		// near the end of the table.
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "KTCKIMLIK",
		  Precision = 15,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KADI",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KSOYADI",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KBABAADI",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KANAADI",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KDOGUMYERI",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "KDOGUMYERIKODU",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonDate
		{
		  ColumnName = "KDOGUMTARIHI",
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "KMEDENIHALI",
		  Precision = 2,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "KKANGRUBU",
		  Precision = 2,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "KDINI",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KMAHALE",
		 Size = 50,   
		      
		  
		});
		
		// KNUMILID and KNUMILCEID are kept in variables for the foreign keys with Sira 4 and 5,
		// which mirror Sira 1 and 2 on the E side.
		VtKolon columnKNUMILID = new VtKolonNumber
		{
		   ColumnName = "KNUMILID",
		   Precision = 10,
		   
		   
		
		};
		vtobje.Kolonlar.Add(columnKNUMILID);
		
		VtKolon columnKNUMILCEID = new VtKolonNumber
		{
		   ColumnName = "KNUMILCEID",
		   Precision = 10,
		   
		   
		
		};
		vtobje.Kolonlar.Add(columnKNUMILCEID);
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KKAYITLIOLDUGUIL",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KKAYITLIOLDUGUILCE",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KCILTNO",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KAILESIRANO",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KSIRANO",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "KVERILDIGIYERID",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "KVERILDIGIYERKODU",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KVERILDIGIYER",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "KVERILISNEDENIID",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KVERKAYITNO",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonDate
		{
		  ColumnName = "KKAYITTARIHI",
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "KYASI",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "KNUMILIDADRES",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "KNUMILCEIDADRES",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KADRESMAHKOY",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KADRESCADDESOK",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KADRESDISKAPINO",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KADRESICKAPINO",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KADRESSITE",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KADRESBLOK",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KVASIADI",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "KVATANDASLIK",
		  Precision = 10,
		      
		  
		});
		
		// KMESLEK is Size 250, while EMESLEK is 50, the opposite of the MAHALLE and CILTNO pairs
		// where the E side is the wider one.
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KMESLEK",
		 Size = 250,   
		      
		  
		});
		
		// Held in a variable for the foreign key with Sira 6, which targets the same SBTUYRUK
		// table as ESBTUYRUKID at Sira 3.
		VtKolon columnKSBTUYRUKID = new VtKolonNumber
		{
		   ColumnName = "KSBTUYRUKID",
		   Precision = 10,
		   
		   
		
		};
		vtobje.Kolonlar.Add(columnKSBTUYRUKID);
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KPOSTAKODU",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KDILEKCEGELENSAYI",
		 Size = 20,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonDate
		{
		  ColumnName = "KDILEKCEGELENTARIH",
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KDILEKCEGIDENSAYI",
		 Size = 20,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonDate
		{
		  ColumnName = "KDILEKCEGIDENTARIH",
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KACIKADRES",
		 Size = 250,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KEVTEL",
		 Size = 30,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KISTEL",
		 Size = 30,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KISTELDAHILINO",
		 Size = 10,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KCEPTEL",
		 Size = 30,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KFAKS",
		 Size = 30,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KEPOSTA",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KWEBADRESI",
		 Size = 50,   
		      
		  
		});
		
		// From here to the end of the column list, the names carry neither the E nor the K prefix.
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "EVLENMEYASALTEMSILIZNI",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "EVLENMEIZINBELGESI",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonDate
		{
		  ColumnName = "EVLENMETARIH",
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EVLENMETARIHYAZI",
		 Size = 250,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "YERTURU",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "EVLILIKCUZDANNO",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "EVLILIKTURU",
		  Precision = 10,
		     
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "OZELKUTUKSIRANO",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "MAHKEMEIL",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "MAHKEMEADI",
		 Size = 250,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "MAHKEMEILCE",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "MAHKEMEESAS",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "MAHKEMEKARAR",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "MAHKEMENO",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "MAHKEMETURU",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonDate
		{
		  ColumnName = "MAHKEMETARIH",
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "MAHKEMEVGF",
		  Precision = 10,
		      
		  
		});
		
		// Size 3000 is the largest VarChar2 length in the table, roughly twelve times the next
		// largest size of 250.
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "DUSUNCELER",
		 Size = 3000,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "MEMURADI",
		 Size = 50,   
		      
		  
		});
		
		// BVKSICILIDDUZ and BVKSICILIDDUZONAY are both numbers kept for foreign keys into
		// BVKSICIL. BVKSICILIDONAY, despite its similar name, is a VarChar2 of Size 50 with no
		// constraint, so it cannot be treated as a reference to the same table.
		VtKolon columnBVKSICILIDDUZ = new VtKolonNumber
		{
		   ColumnName = "BVKSICILIDDUZ",
		   Precision = 10,
		   
		   
		
		};
		vtobje.Kolonlar.Add(columnBVKSICILIDDUZ);
		
		VtKolon columnBVKSICILIDDUZONAY = new VtKolonNumber
		{
		   ColumnName = "BVKSICILIDDUZONAY",
		   Precision = 10,
		   
		   
		
		};
		vtobje.Kolonlar.Add(columnBVKSICILIDDUZONAY);
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "BVKSICILIDONAY",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "MALREJIMI",
		  Precision = 10,
		      
		  
		});
		
		// MUSTEREKNUMILID and MUSTEREKNUMILCEID form a third NUMIL/NUMILCE pair, after the E and K
		// pairs, and are constrained at Sira 7 and 8.
		VtKolon columnMUSTEREKNUMILID = new VtKolonNumber
		{
		   ColumnName = "MUSTEREKNUMILID",
		   Precision = 10,
		   
		   
		
		};
		vtobje.Kolonlar.Add(columnMUSTEREKNUMILID);
		
		VtKolon columnMUSTEREKNUMILCEID = new VtKolonNumber
		{
		   ColumnName = "MUSTEREKNUMILCEID",
		   Precision = 10,
		   
		   
		
		};
		vtobje.Kolonlar.Add(columnMUSTEREKNUMILCEID);
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "MUSTEREKMAHKOY",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "MUSTEREKCADDESOK",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "MUSTEREKDISKAPINO",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "MUSTEREKICKAPINO",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "MUSTEREKSITE",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "MUSTEREKBLOK",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonDate
		{
		  ColumnName = "MUSTEREKIKAMETTARIH",
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "MUSTEREKPOSTAKOD",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "MUSTEREKACIKADRES",
		 Size = 250,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "ERKEGINONCEKIESI",
		 Size = 50,   
		      
		  
		});
		
		// Both witness identity columns use Precision 11. Each one stands next to a VarChar2 name
		// column of Size 50.
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "ERKEKSAHITTCKIMLIK",
		  Precision = 11,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "ERKEKSAHIT",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KADINKIZLIKSOYADI",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KADININONCEKIESI",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonDate
		{
		  ColumnName = "TESCILTARIH",
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonDate
		{
		  ColumnName = "KADINBOSANMATARIH",
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "KADINSAHITTCKIMLIK",
		  Precision = 11,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "KADINISAHIT",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "SOYADIISTEGI",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "EVLENDIRMEIZIN",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "CINSIYET",
		 Size = 50,   
		      
		  
		});
		
		// Held in a variable for the foreign key with Sira 11 into EVLENDIRMESAGLIKOCAK.
		VtKolon columnEVLENDIRMESAGLIKOCAKID = new VtKolonNumber
		{
		   ColumnName = "EVLENDIRMESAGLIKOCAKID",
		   Precision = 10,
		   
		   
		
		};
		vtobje.Kolonlar.Add(columnEVLENDIRMESAGLIKOCAKID);
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "BOSANDIMI",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "BOSANMAKARARNO",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonDate
		{
		  ColumnName = "BOSANMATARIHI",
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "KADINDOGUMYAPTIMI",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "EHLIYETBELGESIISTEK",
		  Precision = 10,
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "EVLENMEIZINBELGESIGETIREN",
		  Precision = 10,
		      
		  
		});
		
		// MAKBUZSERINO is Size 20 and MAKBUZNO is Size 50; MAKBUZTARIHI is a date column with no
		// length setting.
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "MAKBUZSERINO",
		 Size = 20,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonVarChar2
		{
		  ColumnName = "MAKBUZNO",
		 Size = 50,   
		      
		  
		});
		
		vtobje.Kolonlar.Add(new VtKolonDate
		{
		  ColumnName = "MAKBUZTARIHI",
		      
		  
		});
		
		// This is the only column in the method that sets Scale. Every other number column leaves
		// Scale at its default and sets Precision only.
		vtobje.Kolonlar.Add(new VtKolonNumber
		{
		  ColumnName = "MESAJGONDERILDI",
		  Precision = 2,
		  Scale     = 0, 
		      
		  
		});
		
		
        // The index has Sira 1 and lists YILI before KODU; that list order is the order in which
        // the columns are given to the index. It refers to the same variables that were added to
        // Kolonlar, not to copies made by name.
        vtobje.Indexler.Add(new VtUIndex
		      {
		           Sira = 1,
		           Kolonlar = new List<VtKolon> 
		           {
				columnYILI,
				columnKODU,
		                      
		           },
                 });


            
		
		// The constraints carry consecutive Sira values from 1 to 14, so a new constraint added at
		// the end would take 15. Every constraint targets an ID column of the table it names in
		// RefTablo.
		vtobje.Kisitlamalar.Add(new VtKisitlamaForeignKey
					    {
						Sira       = 1,
						TabloKolon = columnENUMILID,
						RefTablo   = "NUMIL",
		                                RefKolon   = "ID"
					    });
        		
		// The wife's district column points at NUMILCE, like the husband's and the joint address
		// district columns; changing one side without the other makes the same
		// kind of value validate against different tables.
		vtobje.Kisitlamalar.Add(new VtKisitlamaForeignKey
					    {
						Sira       = 2,
						TabloKolon = columnENUMILCEID,
						RefTablo   = "NUMILCE",
		                                RefKolon   = "ID"
					    });
        		
		// ESBTUYRUKID and KSBTUYRUKID both point at SBTUYRUK, so both columns accept only ids that
		// exist there.
		vtobje.Kisitlamalar.Add(new VtKisitlamaForeignKey
					    {
						Sira       = 3,
						TabloKolon = columnESBTUYRUKID,
						RefTablo   = "SBTUYRUK",
		                                RefKolon   = "ID"
					    });
        		
		// This starts the K-side pair that mirrors Sira 1 and 2: the province-like id goes to
		// NUMIL, and Sira 5 covers the matching NUMILCE column.
		vtobje.Kisitlamalar.Add(new VtKisitlamaForeignKey
					    {
						Sira       = 4,
						TabloKolon = columnKNUMILID,
						RefTablo   = "NUMIL",
		                                RefKolon   = "ID"
					    });
        		
		// The husband's district references NUMILCE, like the wife's district at Sira 2; values
		// copied between the two spouses' district columns must exist in the referenced table of
		// the target column.
		vtobje.Kisitlamalar.Add(new VtKisitlamaForeignKey
					    {
						Sira       = 5,
						TabloKolon = columnKNUMILCEID,
						RefTablo   = "NUMILCE",
		                                RefKolon   = "ID"
					    });
        		
		// Same target table as Sira 3, now for the K-side column.
		vtobje.Kisitlamalar.Add(new VtKisitlamaForeignKey
					    {
						Sira       = 6,
						TabloKolon = columnKSBTUYRUKID,
						RefTablo   = "SBTUYRUK",
		                                RefKolon   = "ID"
					    });
        		
		// Sira 7 and 8 give the MUSTEREK address columns the same NUMIL/NUMILCE pairing used for
		// the E and K groups.
		vtobje.Kisitlamalar.Add(new VtKisitlamaForeignKey
					    {
						Sira       = 7,
						TabloKolon = columnMUSTEREKNUMILID,
						RefTablo   = "NUMIL",
		                                RefKolon   = "ID"
					    });
        		
		// MUSTEREKNUMILCEID must therefore hold an id that exists in NUMILCE, the same table
		// required for ENUMILCEID and KNUMILCEID.
		vtobje.Kisitlamalar.Add(new VtKisitlamaForeignKey
					    {
						Sira       = 8,
						TabloKolon = columnMUSTEREKNUMILCEID,
						RefTablo   = "NUMILCE",
		                                RefKolon   = "ID"
					    });
        		
		// Sira 9 is BVKSICILIDDUZONAY and Sira 10 is BVKSICILIDDUZ, the reverse of the order in
		// which the two columns were declared. Both point at BVKSICIL.
		vtobje.Kisitlamalar.Add(new VtKisitlamaForeignKey
					    {
						Sira       = 9,
						TabloKolon = columnBVKSICILIDDUZONAY,
						RefTablo   = "BVKSICIL",
		                                RefKolon   = "ID"
					    });
        		
		vtobje.Kisitlamalar.Add(new VtKisitlamaForeignKey
					    {
						Sira       = 10,
						TabloKolon = columnBVKSICILIDDUZ,
						RefTablo   = "BVKSICIL",
		                                RefKolon   = "ID"
					    });
        		
		// The column for this constraint was declared near the end of the column list, yet it is
		// constrained before EVLENDIRMERANDEVUID, which was declared near the start.
		vtobje.Kisitlamalar.Add(new VtKisitlamaForeignKey
					    {
						Sira       = 11,
						TabloKolon = columnEVLENDIRMESAGLIKOCAKID,
						RefTablo   = "EVLENDIRMESAGLIKOCAK",
		                                RefKolon   = "ID"
					    });
        		
		// Sira 12 ties EVLENDIRMERANDEVUID to EVLENDIRMERANDEVU. This is the only foreign key on a
		// column from the leading block of unprefixed columns.
		vtobje.Kisitlamalar.Add(new VtKisitlamaForeignKey
					    {
						Sira       = 12,
						TabloKolon = columnEVLENDIRMERANDEVUID,
						RefTablo   = "EVLENDIRMERANDEVU",
		                                RefKolon   = "ID"
					    });
        		
		// IlkKayitKullaniciId and SonKayitKullaniciId are read from vtobje itself rather than
		// declared in this method. Sira 13 and 14 require both of them to match ids in
		// SERVISKULLANICI.
		vtobje.Kisitlamalar.Add(new VtKisitlamaForeignKey
					    {
						Sira       = 13,
						TabloKolon = vtobje.IlkKayitKullaniciId,
						RefTablo   = "SERVISKULLANICI",
		                                RefKolon   = "ID"
					    });
        		
		// The last constraint; any column declared later that needs a foreign key has to be added
		// after this one with Sira 15.
		vtobje.Kisitlamalar.Add(new VtKisitlamaForeignKey
					    {
						Sira       = 14,
						TabloKolon = vtobje.SonKayitKullaniciId,
						RefTablo   = "SERVISKULLANICI",
		                                RefKolon   = "ID"
					    });
        		
            }
			// Returns the table that was built within this call, with its columns, the index and
			// all fourteen constraints attached.
			return vtobje;
		 }
    }
}
