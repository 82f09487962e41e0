/*
 * Declares the service's database objects and the code that installs them. Each IVtObje class
 * returns one VtObje description from DorlezaVtObje; here these are a seed script and Oracle
 * PL/SQL functions. VtOlustur.GetVtHazirla gathers the descriptions in a fixed order. GetVtOlustur
 * passes each one to VtIslem.VtObjeOlustur and then runs three data scripts: the object type rows,
 * the module tree from ModulObje and a default user. The permission functions share one model: a
 * user's direct grants plus, recursively, the grants of every group the user is granted into,
 * where any zero grant overrides the ones.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CVt;
using BelmeRo.WS.Vt;
using System.Collections.Generic;

namespace BelmeRo.WS.CVt
{
    /// <summary>
    /// Reseeds the object type lookup table. It deletes every row and commits, then inserts the
    /// fixed type list, so rerunning it does not pile up duplicates. The permission functions below
    /// read TURID 6 (GRUP) as a group membership and TURID 5 (KAYIT BUTON) as a record-button
    /// grant.
    /// </summary>
    public class SbtServisKentNesneTur : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // INSERT ALL needs a driving query; dual yields one row, so each INTO clause inserts
            // exactly once. GetVtOlustur uses only this object's Sql text and does not pass it to
            // VtObjeOlustur.
            VtScript vt = new VtScript()
            {
                ObjeAd = "InsertSQL",
                Sql = @"BEGIN 
                        DELETE SERVISKENTNESNETUR 
                        COMMIT; 
                        INSERT ALL 
                        INTO SERVISKENTNESNETUR (ID,AD) VALUES (1,'MODUL') 
                        INTO SERVISKENTNESNETUR (ID,AD) VALUES (2,'MENÜ') 
                        INTO SERVISKENTNESNETUR (ID,AD) VALUES (3,'FORM') 
                        INTO SERVISKENTNESNETUR (ID,AD) VALUES (4,'BUTON') 
                        INTO SERVISKENTNESNETUR (ID,AD) VALUES (5,'KAYIT BUTON') 
                        INTO SERVISKENTNESNETUR (ID,AD) VALUES (6,'GRUP') 
                        INTO SERVISKENTNESNETUR (ID,AD) VALUES (7,'KULLANICI') 
                        INTO SERVISKENTNESNETUR (ID,AD) VALUES (51,'WEB - MOBİL FORM') 
                        SELECT * FROM dual; 
                        END;"
            };
            return vt;
        }
    }

    /// <summary>
    /// Builds the bracketed path of an object from the root down. The recursive query starts at the
    /// given ID, climbs ParentId links and prefixes each parent's ACIKLAMA. For C under B under
    /// root A the rows are '[C]', '[B].[C]' and '[A].[B].[C]'; only the last, whose PARENTID is 0,
    /// is returned. A chain that never reaches PARENTID 0 leaves SELECT INTO with no row, which
    /// raises NO_DATA_FOUND.
    /// </summary>
    public class VtFnServisKentNesneFullAd : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vt = new VtFunction()
            {
                ObjeAd = "FN_SERVISKENTNESNEFULLAD",
                Sql = @"CREATE OR REPLACE FUNCTION FN_SERVISKENTNESNEFULLAD(KENTNESNEID number) 
                        RETURN VARCHAR2  
                        IS sonuc VARCHAR2(500); 
                        BEGIN 
                        WITH xXx (ID,PARENTID,FULLAD) AS 
                        ( 
                        SELECT ID,PARENTID,'['|| ACIKLAMA || ']' FROM SERVISKENTNESNE WHERE ID = KENTNESNEID 
                        UNION ALL 
                        SELECT S.ID,S.PARENTID,'[' || S.ACIKLAMA || '].' || X.FULLAD FROM xXx x ,SERVISKENTNESNE S 
                        WHERE x.PARENTID = S.ID 
                        ) 
                        SELECT FULLAD INTO sonuc From xXx WHERE PARENTID = 0; 
                        RETURN(sonuc);  
                        END;"
            };
            return vt;
        }
    }

    /// <summary>
    /// Returns the ADI of the user with the given ID. The inner block catches every error,
    /// including a missing user, and then returns the same empty string the variable was
    /// initialised to.
    /// </summary>
    public class VtFnServisKullaniciAdi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vt = new VtFunction()
            {
                ObjeAd = "FN_SERVISKULLANICIADI",
                Sql = @"CREATE OR REPLACE FUNCTION FN_SERVISKULLANICIADI
                           ( nKullaniciId Number )
  
                           RETURN VARCHAR2 AS
                    
                           sKullaniciAdi VARCHAR2(100);

                           BEGIN

                           sKullaniciAdi := '';

                           BEGIN

                           SELECT ADI  INTO  sKullaniciAdi
                           FROM SERVISKULLANICI
                           WHERE ID = nKullaniciId;
                           EXCEPTION WHEN OTHERS THEN sKullaniciAdi := ''; END;

                           RETURN sKullaniciAdi;
 
                    END;"
            };
            return vt;
        }
    }

    /// <summary>
    /// Decides whether a user may use a given record button and returns 1 or 0, or the match count
    /// on the early paths. A user with SISTEMYETKISI = 1 passes for any object of module 999 in
    /// V_SERVISKENTNESNE. A user with PROGRAMYETKISI = 1 passes for objects of any other module. An
    /// unknown KullaniciIdm makes the first SELECT INTO raise NO_DATA_FOUND, because no handler is
    /// declared.
    /// </summary>
    public class VtFnServisKullaniciKytBtnYetki : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // The YETKI recursion starts from the user's own grants, marked GRUPID -1. For each
            // granted group row (TURID 6, YETKI 1) it adds that group's grants, which may name
            // further groups. Only the TURID 5 rows for the button are then reduced. MAX times MIN
            // is 1 only when every row is 1, so grants 1, 1, 0 give 1 * 0 = 0 and a single refusal
            // wins. With no rows both aggregates are NULL, the comparison fails and the result is
            // 0. TurIdm 1 tests YETKI; any other value tests YETKI1.
            VtFunction vt = new VtFunction()
            {
                ObjeAd = "FN_SERVISKULLANICIKYTBTNYETKI",

                Sql =
                  @"CREATE OR REPLACE FUNCTION FN_SERVISKULLANICIKYTBTNYETKI(KullaniciIdm number ,TurIdm  number,YetkiIdm number)  
                        RETURN NUMBER  IS sonuc NUMBER;  
                        TYPE YetkiSonuc IS RECORD   (y1 NUMBER(1), y2 NUMBER(1));  
                        SISTEMYETKISI NUMBER(1);
                        PROGRAMYETKISI NUMBER(1);
                        YetkiRow YetkiSonuc;  
                        BEGIN    
                        SELECT SISTEMYETKISI,PROGRAMYETKISI INTO SISTEMYETKISI,PROGRAMYETKISI FROM SERVISKULLANICI WHERE ID = KullaniciIdm;
                        IF(SISTEMYETKISI = 1) THEN
                        SELECT COUNT(*) TOPLAM INTO sonuc  FROM V_SERVISKENTNESNE WHERE MODULID = 999 AND ID = YetkiIdm;
                        IF (sonuc>=1) THEN  RETURN(sonuc);
                        END IF;  
                        END IF;
                        IF(PROGRAMYETKISI = 1) THEN
                        SELECT COUNT(*) TOPLAM INTO sonuc  FROM V_SERVISKENTNESNE WHERE MODULID <> 999 AND ID = YetkiIdm;
                        IF (sonuc>=1) THEN  RETURN(sonuc);
                        END IF;  
                        END IF;
                        WITH YETKI (ID,GRUPID,TURID,YETKIID,YETKI,YETKI1 ) 
                        AS (  
                        SELECT ID, -1, TURID, YETKIID, YETKI,YETKI1  
                        FROM SERVISKULLANICIYETKILERI  
                        WHERE KULLANICIID = KullaniciIdm  
                        UNION ALL  
                        SELECT G.ID,G.GRUPID,G.TURID,G.YETKIID,G.YETKI,G.YETKI1   
                        FROM YETKI Y, SERVISGRUPYETKILERI G   
                        WHERE Y.YETKIID = G.GRUPID AND Y.TURID = 6  AND Y.YETKI = 1
                        )  
                        SELECT (MAX(YETKI) * MIN(YETKI)) YETKI,(MAX(YETKI1) * MIN(YETKI1)) YETKI1 INTO YetkiRow  
                        FROM YETKI  WHERE TURID = 5  AND YETKIID = YetkiIdm;  
                        IF (TurIdm = 1) THEN  
                        IF (YetkiRow.y1>=1) THEN  sonuc := 1;  else  sonuc:=0;  
                        END IF;  
                        ELSE  IF (YetkiRow.y2>=1) THEN  sonuc := 1;  else  sonuc:=0;  
                        END IF; 
                        END IF;    
                        RETURN(sonuc);   
                        END;"
            };
            return vt;
        }
    }

    /// <summary>
    /// Runs the same permission check for any object type except groups. The early SISTEMYETKISI
    /// and PROGRAMYETKISI paths are the same as above. The recursive grant set is filtered to rows
    /// whose TURID equals TurIdm and whose YETKIID equals YetkiIdm. The MAX times MIN product then
    /// becomes 1 when positive and 0 otherwise, and that includes the NULL of an empty set.
    /// </summary>
    public class VtFnServisKullaniciYetki : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vt = new VtFunction()
            {
                ObjeAd = "FN_SERVISKULLANICIYETKI",
                Sql =
                @"CREATE OR REPLACE FUNCTION FN_SERVISKULLANICIYETKI(KullaniciIdm number, TurIdm  number, YetkiIdm number)  
                        RETURN NUMBER  IS sonuc NUMBER; 
                        SISTEMYETKISI NUMBER(1);
                        PROGRAMYETKISI NUMBER(1);
                        TYPE YetkiSonuc IS RECORD   (mx NUMBER(1), mn NUMBER(1));  
                        BEGIN    
                        SELECT SISTEMYETKISI,PROGRAMYETKISI INTO SISTEMYETKISI,PROGRAMYETKISI FROM SERVISKULLANICI WHERE ID = KullaniciIdm;
                        IF(SISTEMYETKISI = 1) THEN
                        SELECT COUNT(*) TOPLAM INTO sonuc  FROM V_SERVISKENTNESNE WHERE MODULID = 999 AND ID = YetkiIdm;
                        IF (sonuc>=1) THEN  RETURN(sonuc);
                        END IF;  
                        END IF;
                        IF(PROGRAMYETKISI = 1) THEN
                        SELECT COUNT(*) TOPLAM INTO sonuc  FROM V_SERVISKENTNESNE WHERE MODULID <> 999 AND ID = YetkiIdm;
                        IF (sonuc>=1) THEN  RETURN(sonuc);
                        END IF;  
                        END IF;
                        WITH YETKI (ID,GRUPID,TURID,YETKIID,YETKI ) 
                        AS 
                        (  
                        SELECT ID, -1, TURID, YETKIID, YETKI  
                        FROM SERVISKULLANICIYETKILERI  
                        WHERE KULLANICIID = KullaniciIdm  
                        UNION ALL  
                        SELECT G.ID,G.GRUPID,G.TURID,G.YETKIID,G.YETKI   
                        FROM YETKI Y, SERVISGRUPYETKILERI G   
                        WHERE Y.YETKIID = G.GRUPID AND Y.TURID = 6  AND Y.YETKI = 1
                        )  
                        SELECT (MAX(YETKI) * MIN(YETKI)) YETKI INTO sonuc  
                        FROM YETKI  
                        WHERE TURID <> 6 AND TURID = TurIdm AND YETKIID = YetkiIdm;  
                        IF (sonuc>=1) THEN  sonuc := 1;  else  sonuc:=0;  
                        END IF;  
                        RETURN(sonuc);   
                        END;"
            };
            return vt;
        }
    }

    /// <summary>
    /// Reports whether the current schema owns a table with exactly the given name, as 1 or 0. The
    /// comparison against USER_TABLES is exact, so a lower-case name does not match a table stored
    /// under an upper-case name. Any error gives 0, and the later checks clamp the count to 0 or 1.
    /// </summary>
    public class VtFnServisTabloVarMi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vt = new VtFunction()
            {
                ObjeAd = "FN_SERVISTABLOVARMI",
                Sql = @"CREATE OR REPLACE FUNCTION FN_SERVISTABLOVARMI
                     ( sTabloAdi Varchar2 )                    
                     /* 0.Tablo Yok  */
                     /* 1.Tablo Var  */  
                     RETURN NUMBER AS
                     nAdet Number; 

                     BEGIN

                     nAdet := 0;
                     BEGIN                     
                     SELECT NVL(COUNT(*),0) INTO nAdet FROM USER_TABLES WHERE TABLE_NAME = sTabloAdi;
                     EXCEPTION WHEN OTHERS THEN nAdet := 0;
                     END;
                     If nAdet IS NULL THEN nAdet:=0;END IF;
                     If nAdet < 0 THEN nAdet:=0;END IF;
                     If nAdet > 0 THEN nAdet:=1;END IF;
                     Return nAdet;
                     END;
                     "
            };
            return vt;
        }
    }

    public class VtFnSifrele : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vt = new VtFunction()
            {
                ObjeAd = "FNSIFRELE",
                Sql = @"CREATE OR REPLACE FUNCTION FNSIFRELE (parola VARCHAR2) 
                        RETURN VARCHAR2 
                        IS 
                        sifreli   VARCHAR2 (250); 
                        BEGIN 
                           sifreli :=RAWTOHEX(UTL_RAW.cast_to_raw(DBMS_OBFUSCATION_TOOLKIT.md5 (input_string=> parola))); 
                         RETURN sifreli; 
                        END;"
            };
            return vt;
        }
    }

    /// <summary>
    /// Returns the SIRANO of an object's root ancestor. The recursion climbs PARENTID links from
    /// the given ID and keeps the row whose PARENTID is 0, so every menu, form and button reports
    /// its top node's order number. As in FN_SERVISKENTNESNEFULLAD, a chain that never reaches 0
    /// raises NO_DATA_FOUND.
    /// </summary>
    public class VtFnYetkiSiraNo : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vt = new VtFunction()
            {
                ObjeAd = "FN_YETKISIRANO",
                Sql = @"CREATE OR REPLACE FUNCTION FN_YETKISIRANO(YetkiIdm NUMBER)
                        RETURN NUMBER
                        IS
                          Sonuc NUMBER;
                        BEGIN
                        WITH X (ID,PARENTID,SIRANO) AS
                        (
                        SELECT ID,PARENTID,SIRANO 
                        FROM SERVISKENTNESNE
                        WHERE ID = YetkiIdm
                        UNION ALL
                        SELECT N.ID,N.PARENTID,N.SIRANO 
                        FROM SERVISKENTNESNE N
                        JOIN X X ON X.PARENTID = N.ID
                        )
                        SELECT SIRANO INTO Sonuc
                        FROM X
                        WHERE PARENTID = 0;

                        RETURN Sonuc; 
                        END;"
            };
            return vt;
        }
    }

    /// <summary>
    /// Entry point for installing the database: GetVtHazirla describes what to create, and
    /// GetVtOlustur creates it and loads the seed data.
    /// </summary>
    public class VtOlustur : IVtOlustur
    {
        public List<VtObje> GetVtHazirla
        {
            get
            {
                // A new list is built on every read. Its order is the creation order GetVtOlustur
                // follows: objects first, then functions, then the view.
                List<VtObje> lst = new List<VtObje>();
                //Object
                lst.Add(new VtServisKullanici().DorlezaVtObje());
                lst.Add(new VtServisKentNesneTur().DorlezaVtObje());
                lst.Add(new VtServisKentNesne().DorlezaVtObje());
                lst.Add(new VtServisSqlHataLog().DorlezaVtObje());
                lst.Add(new VtServisGrupAd().DorlezaVtObje());
                lst.Add(new VtServisGrupYetkileri().DorlezaVtObje());
                lst.Add(new VtServisKullaniciYetkileri().DorlezaVtObje());
                lst.Add(new VtServisLink().DorlezaVtObje());
                lst.Add(new VtServisVeriIslem().DorlezaVtObje());
                lst.Add(new VtServisIstek().DorlezaVtObje());
                lst.Add(new VtServisSikKullanilanlar().DorlezaVtObje());
                lst.Add(new VtServisKullaniciIzinAdres().DorlezaVtObje());
                lst.Add(new VtServisParametre().DorlezaVtObje());
                lst.Add(new VtServisModulKontrol().DorlezaVtObje());
                lst.Add(new VtServisKullaniciBolgeYetki().DorlezaVtObje());
                lst.Add(new VtServisKpsLog().DorlezaVtObje());
                lst.Add(new VtServisRapor().DorlezaVtObje());
                lst.Add(new VtDJASayfa().DorlezaVtObje());
                lst.Add(new VtSmsParametre().DorlezaVtObje());
                lst.Add(new VtSmsGonderilenler().DorlezaVtObje());
                //Function
                lst.Add(new VtFnServisKullaniciYetki().DorlezaVtObje());
                lst.Add(new VtFnServisKullaniciKytBtnYetki().DorlezaVtObje());
                lst.Add(new VtFnServisKentNesneFullAd().DorlezaVtObje());
                lst.Add(new VtFnServisKullaniciAdi().DorlezaVtObje());
                lst.Add(new VtFnServisTabloVarMi().DorlezaVtObje());
                lst.Add(new VtFnYetkiSiraNo().DorlezaVtObje());
                lst.Add(new VtFnSifrele().DorlezaVtObje());
                //View
                lst.Add(new VtViewServisKentNesne().DorlezaVtObje());
                return lst;

            }
        }

        /// <summary>
        /// Runs every step in a fixed order and appends whatever text each call returns, so the
        /// result collects the output of all steps in execution order.
        /// </summary>
        public string GetVtOlustur()
        {
            string sonuc = "";
            VtIslem vt = new VtIslem();
            //Object
            foreach (VtObje obje in GetVtHazirla)
            {
                // foreach reads GetVtHazirla once, so the list is built a single time for the
                // whole loop.
                sonuc += vt.VtObjeOlustur(obje);
            }
            //data veri
            sonuc += VtIslem.ExecuteNonQueryWithException(((VtScript)new SbtServisKentNesneTur().DorlezaVtObje()).Sql);
            // Writes the module tree defined in ModulObje.ModObje, using the SqlInsert text
            // inherited from DorlezaNesneleri, and then inserts the default user.
            sonuc += VtIslem.ExecuteNonQueryWithException(new CVt.ModulObje.ModObje().SqlInsert);
            sonuc += VtIslem.ExecuteNonQueryWithException(new VtVarsayilanKullanici().Insertsql());
            return sonuc;
        }
    }
}
