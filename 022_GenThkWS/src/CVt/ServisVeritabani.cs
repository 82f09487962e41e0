/*
 * Describes this module's database tables as VtTable objects, each with columns, indexes and
 * foreign keys, and turns them into one creation script. Each IVtObje class builds one table
 * description in DorlezaVtObje. VtOlustur.GetVtHazirla collects these descriptions in a fixed
 * order. GetVtOlustur passes each one, in that order, to VtIslem.VtObjeOlustur and joins the
 * returned strings. It then runs ModObje's SqlInsert and appends that call's result as well.
 */
using System.Collections.Generic; 
using BelmeRo.Lib.Vt; 
using BelmeRo.WS.Vt;
using static GenThk.WS.CVt.ModulObje;

namespace GenThk.WS.CVt
{

    public class VtGenThkParametre : IVtObje
    {
        /// <summary>
        /// Builds the description of the general parameter table. The Precision 1 columns hold at
        /// most one digit. OTOMATIKBUGUNUNTARIHI also gets Default "0". Under the usual NUMBER(p,s)
        /// reading, PESINODEMEINDIMORANI (10,2) holds values like 12345678.90. DAMGAORANI (8,5)
        /// allows 3 integer digits and 5 fractional digits, such as 123.45678.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            var objVt = new VtTable { ObjeAd = "GENTHKGENELPARAMETRE" };
            objVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "RAPORBASLIK1", Size = 50 });
            objVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "RAPORBASLIK2", Size = 50 });
            objVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "RAPORBASLIK3", Size = 50 });
            objVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "RAPORBASLIK4", Size = 50 });
            objVt.Kolonlar.Add(new VtKolonNumber { ColumnName = "VERGIFIYATKONTROL", Precision = 1 });
            objVt.Kolonlar.Add(new VtKolonNumber { ColumnName = "OTOMATIKBUGUNUNTARIHI", Precision = 1, Default = "0" });
            objVt.Kolonlar.Add(new VtKolonNumber { ColumnName = "OBTAMBILETSERIDEKIADET", Precision = 18 });
            objVt.Kolonlar.Add(new VtKolonNumber { ColumnName = "OBTAMBILETKOCANDAKIADET", Precision = 18 });
            objVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "OBTAMBILETKALDIGISERI", Size = 10 });
            objVt.Kolonlar.Add(new VtKolonNumber { ColumnName = "OBTAMBILETKALDIGIBILETNO", Precision = 18 });
            objVt.Kolonlar.Add(new VtKolonNumber { ColumnName = "OBOGRBILETSERIDEKIADET", Precision = 18 });
            objVt.Kolonlar.Add(new VtKolonNumber { ColumnName = "OBOGRBILETKOCANDAKIADET", Precision = 18 });
            objVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "OBOGRBILETKALDIGISERI", Size = 10 });
            objVt.Kolonlar.Add(new VtKolonNumber { ColumnName = "OBOGRBILETKALDIGIBILETNO", Precision = 18 });
            objVt.Kolonlar.Add(new VtKolonNumber { ColumnName = "PESINODEMEINDIMORANI", Precision = 10, Scale = 2 });
            objVt.Kolonlar.Add(new VtKolonNumber { ColumnName = "DAMGAORANI", Precision = 8, Scale = 5 });
            // The column object is kept in a local so that the third foreign key can point to this
            // same instance. The constraint references the column object, not its name.
            VtKolon damgaVergiKalemi;
            objVt.Kolonlar.Add(damgaVergiKalemi = new VtKolonNumber { ColumnName = "DAMGAVERGIKALEMIID", Precision = 18 });
            objVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "HESAPNO", Size = 200 });
            objVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IBAN", Size = 200 });
            objVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IBAN1", Size = 200 });
            objVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "VERGINO", Size = 200 });
            objVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "POSTACEKI", Size = 200 });
            // IlkKayitKullaniciId and SonKayitKullaniciId are not added in this method; the
            // VtTable supplies them. Both are tied to SERVISKULLANICI.ID. Sira numbers the
            // constraints within this table as 1, 2 and 3.
            objVt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = objVt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            objVt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = objVt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // Links DAMGAVERGIKALEMIID to SBTVERGIKALEMI.ID, so the stored value must match an
            // existing row of that table.
            objVt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = damgaVergiKalemi, RefTablo = "SBTVERGIKALEMI", RefKolon = "ID" });
            return objVt;
        }
    }

    public class VtOlustur : IVtOlustur
    {
        /// <summary>
        /// Every read of this getter creates a new list and new describer instances, so each access
        /// rebuilds all descriptions from scratch. The order of the Add calls is the order in which
        /// GetVtOlustur hands objects to VtObjeOlustur. A new table is added by appending its
        /// DorlezaVtObje result here.
        /// </summary>
        public List<VtObje> GetVtHazirla
        {
            get
            {
                // The list is local to this call, so callers never share or change one list
                // between reads.
                List<VtObje> objVtObjections = new List<VtObje>();
                objVtObjections.Add(new VtGenThkParametre().DorlezaVtObje());
                objVtObjections.Add(new VtGenThkOtoBilPar().DorlezaVtObje());
                objVtObjections.Add(new VtGenThkCopImha().DorlezaVtObje());
                objVtObjections.Add(new VtBvkBeyanDetayEcrimisil().DorlezaVtObje());
                objVtObjections.Add(new VtBvkBeyanDetayEglence().DorlezaVtObje());
                objVtObjections.Add(new VtBvkBeyanDetayGenThkCesitli().DorlezaVtObje());
                objVtObjections.Add(new VtBvkBeyanDetayIsgaliye().DorlezaVtObje());
                objVtObjections.Add(new VtBvkBeyanDetayKabahatler().DorlezaVtObje());
                objVtObjections.Add(new VtBvkBeyanDetayOtobusBilet().DorlezaVtObje());
                objVtObjections.Add(new VtBvkBeyanDetayParaCezalari().DorlezaVtObje());
                objVtObjections.Add(new VtBvkBeyanDetayYanginSigorta().DorlezaVtObje());
                objVtObjections.Add(new VtBvkBeyanDetayYatLimanElektrik().DorlezaVtObje());
                objVtObjections.Add(new VtBvkBeyanDetayYatLimanKira().DorlezaVtObje());
                objVtObjections.Add(new VtBvkBeyanDetayKoyGaraji().DorlezaVtObje());
                objVtObjections.Add(new VtBvkBeyanDetayOtoparkHarci().DorlezaVtObje());
                objVtObjections.Add(new VtSulamaIsTuru().DorlezaVtObje());
                objVtObjections.Add(new VtSulamaPersonel().DorlezaVtObje());
                objVtObjections.Add(new VtSulamaKanal().DorlezaVtObje());
                objVtObjections.Add(new VtBvkBeyanDetaySulamaSuyu().DorlezaVtObje());
                objVtObjections.Add(new VtBvkBeyanDetayTibbiAtik().DorlezaVtObje());
                objVtObjections.Add(new VtBvkBeyanDetayMasaSandalye().DorlezaVtObje());
                objVtObjections.Add(new VtGenThkHasarBedeli().DorlezaVtObje());
                objVtObjections.Add(new VtBvkBeyanDetayHasarBedeli().DorlezaVtObje());
                objVtObjections.Add(new VtGenThkHasarBedeliDetay().DorlezaVtObje());
                objVtObjections.Add(new VtGenThkHasarBedeliParametre().DorlezaVtObje());
                objVtObjections.Add(new VtGenThkPazarYeriBaslik().DorlezaVtObje());
                objVtObjections.Add(new VtGenThkPazarYeriDetay().DorlezaVtObje());
                objVtObjections.Add(new VtGenThkPazarYeriFisBaslik().DorlezaVtObje());
                objVtObjections.Add(new VtGenThkPazarYeriFisDetay().DorlezaVtObje());
                objVtObjections.Add(new VtGenThkKesEcrimisil().DorlezaVtObje());
                objVtObjections.Add(new VtGenThkKesEcrimisilDetay().DorlezaVtObje());
                objVtObjections.Add(new VtGenThkKesEcrmisilParametre().DorlezaVtObje());
                objVtObjections.Add(new VtGenThkKesParaCezalari().DorlezaVtObje());
                objVtObjections.Add(new VtGenThkKesParaCezalariDetay().DorlezaVtObje());
                objVtObjections.Add(new VtGenThkKesParaCezaParametre().DorlezaVtObje());
                objVtObjections.Add(new VtMobilTahsilatM01Parametre().DorlezaVtObje());
                return objVtObjections;
            }
        }

        /// <summary>
        /// Produces the combined script text for the whole module. The foreach reads GetVtHazirla
        /// once, so the descriptions are built exactly once per call.
        /// </summary>
        public string GetVtOlustur()
        {
            // Starts at null. C# string concatenation treats null as empty, so the first += leaves
            // exactly the first returned string. With an empty list, only the insert call's result
            // is returned.
            string strSQl = null;
            VtIslem objVt = new VtIslem();
            foreach (VtObje objNesne in GetVtHazirla)
            {
                // Results are joined with no separator, in list order. For example, three objects
                // returning "A", "B" and "C" give "ABC" before the insert result is added.
                strSQl += objVt.VtObjeOlustur(objNesne);
            }
            // Runs only after the loop has handled every description, so the insert SQL executes
            // once the creation pass is finished. Its return value is appended to the end of the
            // text.
            strSQl += VtIslem.ExecuteNonQueryWithException(new ModObje().SqlInsert);
            return strSQl;
        }
    }

    /// <summary>
    /// Describes a lookup table with a numeric KODU and a 200-character ADI. With Precision 5, KODU
    /// holds codes up to 99999. KODU is not null and is uniquely indexed. VtSulamaKanal and
    /// VtSulamaPersonel build the same shape under other table names.
    /// </summary>
    public class VtSulamaIsTuru : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var objVt = new VtTable { ObjeAd = "SULAMAISTURU" };
            VtKolon objKodu;
            // The column is assigned to objKodu so that the unique index below can list this same
            // instance.
            objVt.Kolonlar.Add(objKodu = new VtKolonNumber { ColumnName = "KODU", Precision = 5, NotNull = true });
            objVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 200 });

            VtIndexObject objIdx;
            // The unique index keeps KODU values distinct within the table, so inserting a
            // duplicate code fails at the database. Combined with NotNull, every row needs its own
            // code.
            objVt.Indexler.Add(objIdx = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon>() { objKodu } });

            // Uses the same two audit foreign keys to SERVISKULLANICI.ID as the parameter table,
            // numbered 1 and 2.
            objVt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = objVt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            objVt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = objVt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return objVt;
        }
    }


    /// <summary>
    /// Builds the same shape as VtSulamaIsTuru under the table name SULAMAKANAL: a not-null,
    /// uniquely indexed KODU up to 5 digits, an ADI, and the two audit foreign keys.
    /// </summary>
    public class VtSulamaKanal : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var objVt = new VtTable { ObjeAd = "SULAMAKANAL" };
            VtKolon objKodu;
            objVt.Kolonlar.Add(objKodu = new VtKolonNumber { ColumnName = "KODU", Precision = 5, NotNull = true });
            objVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 200 });

            VtIndexObject objIdx;
            // Sira 1 is this table's only index. A change to the index column must also update
            // objKodu above.
            objVt.Indexler.Add(objIdx = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon>() { objKodu } });

            objVt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = objVt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            objVt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = objVt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return objVt;
        }
    }


    /// <summary>
    /// Builds the same shape again under the table name SULAMAPERSONEL. GetVtHazirla adds it
    /// between VtSulamaIsTuru and VtSulamaKanal.
    /// </summary>
    public class VtSulamaPersonel : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var objVt = new VtTable { ObjeAd = "SULAMAPERSONEL" };
            VtKolon objKodu;
            objVt.Kolonlar.Add(objKodu = new VtKolonNumber { ColumnName = "KODU", Precision = 5, NotNull = true });
            objVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 200 });

            VtIndexObject objIdx;
            // As in the other two lookup tables, the unique index on KODU rejects a second row
            // with the same code.
            objVt.Indexler.Add(objIdx = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon>() { objKodu } });

            objVt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = objVt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            objVt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = objVt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return objVt;
        }
    }

}
