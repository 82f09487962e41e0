/*
 * Describes Oracle schema objects in the form the BelmeRo.Lib.Vt layer takes them: each class
 * implements IVtObje, and its DorlezaVtObje builds a new VtTable or VtFunction and returns it. No
 * state is shared between calls or between classes. A table lists its own columns in Kolonlar, its
 * indexes in Indexler and its foreign keys in Kisitlamalar, each numbered by Sira within that
 * table. Every table here links the IlkKayitKullaniciId and SonKayitKullaniciId columns that
 * VtTable supplies to SERVISKULLANICI.ID. The single function is given as raw PL/SQL text.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Ebys.WS.CVt
{
    /// <summary>
    /// Builds EBYSKURUMSIKKULLANILANLAR: two Precision 18 id columns, a 250-character HAVALEADRES
    /// and two Precision 2 codes. EBYSKURUMID and EBYSKURUMDAGITIMSABLOMID get no foreign key and
    /// no index, so nothing in this description checks their values against another table.
    /// </summary>
    public class VtEbysKurumSikKullanilanlar : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // Each call creates a new VtTable instance, so a caller that changes the returned
            // object does not affect later calls.
            var olusturulacakVt = new VtTable
            {
                ObjeAd = "EBYSKURUMSIKKULLANILANLAR"
            };

            olusturulacakVt.Kolonlar.Add(new VtKolonNumber { ColumnName = "EBYSKURUMID", Precision = 18 });
            olusturulacakVt.Kolonlar.Add(new VtKolonNumber { ColumnName = "EBYSKURUMDAGITIMSABLOMID", Precision = 18 });
            olusturulacakVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "HAVALEADRES", Size = 250 });
            // TUR is a Precision 2 number here and in EBYSSDPSIKKULLANILANLAR, but a 150-character
            // string in EBYSSISTEMLOG, so code that reads TUR must know which table the value came
            // from.
            olusturulacakVt.Kolonlar.Add(new VtKolonNumber { ColumnName = "TUR", Precision = 2 });
            olusturulacakVt.Kolonlar.Add(new VtKolonNumber { ColumnName = "GEREGIBILGI", Precision = 2 });

            // In every table here, the two SERVISKULLANICI keys on the columns VtTable supplies
            // take Sira 1 and 2. Keys on a class's own columns continue from 3.
            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = olusturulacakVt.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = olusturulacakVt.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            return olusturulacakVt;
        }
    }
    /// <summary>
    /// EBYSSISTEMLOG declares only one column of its own, a 150-character TUR. Apart from that, the
    /// only columns it refers to are the two user-id columns that VtTable supplies.
    /// </summary>
    public class VtEbysSistemLog : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var olusturulacakVt = new VtTable
            {
                ObjeAd = "EBYSSISTEMLOG"
            };
          
            olusturulacakVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TUR", Size = 150 });


            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = olusturulacakVt.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = olusturulacakVt.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            return olusturulacakVt;
        }
    }
    /// <summary>
    /// Links an EBYSPERSONEL row to an EBYSSDP row with a KAYITTIP code. Both id columns are
    /// NotNull, and both are checked by foreign keys, Sira 3 and 4.
    /// </summary>
    public class VtEbysPersonelSdpYetki : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var olusturulacakVt = new VtTable
            {
                ObjeAd = "EBYSPERSONELSDPYETKI"
            };
            // The column objects are kept in locals so that the same instances placed in Kolonlar
            // are also passed by reference to the index and the foreign keys below.
            var ebyspersonelId = new VtKolonNumber { ColumnName = "EBYSPERSONELID", Precision = 18, NotNull = true };
            olusturulacakVt.Kolonlar.Add(ebyspersonelId);
            var ebyssdpId = new VtKolonNumber { ColumnName = "EBYSSDPID", Precision = 18, NotNull = true };
            olusturulacakVt.Kolonlar.Add(ebyssdpId);
            olusturulacakVt.Kolonlar.Add(new VtKolonNumber { ColumnName = "KAYITTIP", Precision = 2 });

            // This is the only VtUIndex in these classes and the only index with Sira 1. It spans
            // both NotNull id columns together, in the order person, then filing code.
            olusturulacakVt.Indexler.Add(new VtUIndex
            {
                Sira = 1,
                Kolonlar = new List<VtKolon>() { ebyspersonelId, ebyssdpId },
            });

            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = olusturulacakVt.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = olusturulacakVt.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = ebyspersonelId,
                RefTablo = "EBYSPERSONEL",
                RefKolon = "ID",
            });

            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 4,
                TabloKolon = ebyssdpId,
                RefTablo = "EBYSSDP",
                RefKolon = "ID",
            });

            return olusturulacakVt;
        }
    }
       /// <summary>
       /// EBYSPERSONELBELGEERISIM gives a person a GIZLILIK level, its only NotNull column, and an
       /// optional GECERLILIKTARIHI date. EBYSPERSONELID has no NotNull flag, yet it is indexed and
       /// keyed to EBYSPERSONEL.ID, so a filled value must exist there.
       /// </summary>
       public class VtEbysPersonelBelgeErisim : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var olusturulacakVt = new VtTable
            {
                ObjeAd = "EBYSPERSONELBELGEERISIM"
            };
            var ebyspersonelId = new VtKolonNumber { ColumnName = "EBYSPERSONELID", Precision = 18 };
            olusturulacakVt.Kolonlar.Add(ebyspersonelId);
            olusturulacakVt.Kolonlar.Add(new VtKolonNumber { ColumnName = "GIZLILIK", Precision = 2, NotNull = true });
            olusturulacakVt.Kolonlar.Add(new VtKolonDate { ColumnName = "GECERLILIKTARIHI" });

            // In this table and the next two, index Sira starts at 2 while foreign-key Sira starts
            // at 1. The two lists are numbered independently of each other.
            olusturulacakVt.Indexler.Add(new VtIndex
            {
                Sira = 2,
                Kolonlar = new List<VtKolon>() { ebyspersonelId },
            });

            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = olusturulacakVt.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = olusturulacakVt.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = ebyspersonelId,
                RefTablo = "EBYSPERSONEL",
                RefKolon = "ID",
            });

            return olusturulacakVt;
        }
    }
        /// <summary>
        /// EBYSPERSONELGRUP and EBYSPERSONELROL share one shape: a person id, a second id and a
        /// GECERLILIKTARIHI date, with a single-column index and a foreign key on each id.
        /// </summary>
        public class VtEbysPersonelGrup : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var olusturulacakVt = new VtTable
            {
                ObjeAd = "EBYSPERSONELGRUP"
            };
            var ebyspersonelId = new VtKolonNumber { ColumnName = "EBYSPERSONELID", Precision = 18 };
            olusturulacakVt.Kolonlar.Add(ebyspersonelId);
            var ebyskullanicigrupId = new VtKolonNumber { ColumnName = "EBYSKULLANICIGRUPID", Precision = 18 };
            olusturulacakVt.Kolonlar.Add(ebyskullanicigrupId);
            olusturulacakVt.Kolonlar.Add(new VtKolonDate { ColumnName = "GECERLILIKTARIHI" });

            olusturulacakVt.Indexler.Add(new VtIndex
            {
                Sira = 2,
                Kolonlar = new List<VtKolon>() { ebyspersonelId },
            });

            olusturulacakVt.Indexler.Add(new VtIndex
            {
                Sira = 3,
                Kolonlar = new List<VtKolon>() { ebyskullanicigrupId },
            });

            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = olusturulacakVt.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = olusturulacakVt.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            // Here the group key takes Sira 3 and the person key Sira 4. This is the reverse of
            // EBYSPERSONELSDPYETKI, where the person key comes first.
            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = ebyskullanicigrupId,
                RefTablo = "EBYSKULLANICIGRUP",
                RefKolon = "ID",
            });

            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 4,
                TabloKolon = ebyspersonelId,
                RefTablo = "EBYSPERSONEL",
                RefKolon = "ID",
            });

            return olusturulacakVt;
        }
    }
    public class VtEbysPersonelRol : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var olusturulacakVt = new VtTable
            {
                ObjeAd = "EBYSPERSONELROL"
            };
            var ebyspersonelId = new VtKolonNumber { ColumnName = "EBYSPERSONELID", Precision = 18 };
            olusturulacakVt.Kolonlar.Add(ebyspersonelId);
            // The role id follows the same pattern as the group id in EBYSPERSONELGRUP: an index
            // with Sira 3 and a foreign key with Sira 3 to EBYSKULLANICIROL.ID.
            var ebyskullaniciRolId = new VtKolonNumber { ColumnName = "EBYSKULLANICIROLID", Precision = 18 };
            olusturulacakVt.Kolonlar.Add(ebyskullaniciRolId);
            olusturulacakVt.Kolonlar.Add(new VtKolonDate { ColumnName = "GECERLILIKTARIHI" });

            olusturulacakVt.Indexler.Add(new VtIndex
            {
                Sira = 2,
                Kolonlar = new List<VtKolon>() { ebyspersonelId },
            });

            olusturulacakVt.Indexler.Add(new VtIndex
            {
                Sira = 3,
                Kolonlar = new List<VtKolon>() { ebyskullaniciRolId },
            });

            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = olusturulacakVt.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = olusturulacakVt.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = ebyskullaniciRolId,
                RefTablo = "EBYSKULLANICIROL",
                RefKolon = "ID",
            });

            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 4,
                TabloKolon = ebyspersonelId,
                RefTablo = "EBYSPERSONEL",
                RefKolon = "ID",
            });

            return olusturulacakVt;
        }
    }

  /// <summary>
  /// Produces FN_SDPKAPALIMI as a VtFunction whose body is the PL/SQL text appended to Sql.
  /// </summary>
  public class Fn_SdpKapalimi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // The query walks EBYSSDP as a tree. Every row whose KAPANISTARIHI falls on or before
            // today starts a branch; TRUNC compares the date only, and a row with no date never
            // starts one. CONNECT BY PRIOR ID = PARENTID then adds every row beneath it, so a code
            // counts as closed when it or any ancestor has such a date. With parent 10 closed
            // yesterday and child 42 undated, FN_SDPKAPALIMI(42) yields 42. A row reached from
            // several closed ancestors repeats, which MAX collapses, and the inner ORDER BY has no
            // effect on MAX.
            var olusturulacakVt = new VtFunction
            {
                ObjeAd = "FN_SDPKAPALIMI"
            };
            // The function returns nId itself when that filing code is closed, and 0 otherwise,
            // even though the inline notes speak of 0 and 1. Callers should test for a non-zero
            // result rather than for 1. For example, if code 42 is closed, FN_SDPKAPALIMI(42)
            // returns 42. An error in the query is raised to the caller, not read as open.
            olusturulacakVt.Sql +=
                @"CREATE OR REPLACE FUNCTION FN_SDPKAPALIMI
                     ( nId Number )                    
                     /* 0. Yok  */
                     /* 1. Var  */  
                     RETURN NUMBER AS
                     nIdsi Number; 
                     tKapanisTarihi Date;
                     BEGIN

                     nIdsi := 0;
                     
                     BEGIN 
                      SELECT MAX(ID)AS ID INTO nIdsi FROM (SELECT ID,KAPANISTARIHI
                      FROM EBYSSDP
                      START WITH TRUNC(SYSDATE)>=TRUNC(KAPANISTARIHI)
                      CONNECT BY PRIOR ID = PARENTID
                      ORDER  BY ID)
                      WHERE ID=nId;      
                      
                     EXCEPTION WHEN OTHERS THEN RAISE;
                     END;
                     If nIdsi IS NULL THEN nIdsi:=0;END IF;
                    
                     Return nIdsi;
                     END;";

            return olusturulacakVt;
        }
    }

    /// <summary>
    /// EBYSSDPSIKKULLANILANLAR holds an EBYSSDPID and a TUR code. Unlike EBYSPERSONELSDPYETKI, its
    /// EBYSSDPID has no foreign key to EBYSSDP and no index.
    /// </summary>
    public class VtEbysSdpSikKullanilanlar : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var olusturulacakVt = new VtTable
            {
                ObjeAd = "EBYSSDPSIKKULLANILANLAR"
            };

            olusturulacakVt.Kolonlar.Add(new VtKolonNumber { ColumnName = "EBYSSDPID", Precision = 18 });
            olusturulacakVt.Kolonlar.Add(new VtKolonNumber { ColumnName = "TUR", Precision = 2 });

            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = olusturulacakVt.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            olusturulacakVt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = olusturulacakVt.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            return olusturulacakVt;
        }
    }
}
