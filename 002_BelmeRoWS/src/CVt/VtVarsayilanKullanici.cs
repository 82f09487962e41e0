/*
 * Supplies a PL/SQL block that makes sure a SERVISKULLANICI row with ID 1 exists and has TIP and
 * both rights columns set to 1.
 */
namespace BelmeRo.WS.CVt
{
    using BelmeRo.Lib.Vt;

    /// <summary>
    /// It does not implement IVtObje and returns SQL text instead of a VtObje.
    /// </summary>
    public class VtVarsayilanKullanici 
    {
        public string Insertsql()
        {

            // Counting ID 1 first lets the block run again: an existing row only has
            // SISTEMYETKISI, PROGRAMYETKISI and TIP reset to 1 and keeps its KODU and SIFRE, while
            // a missing row is inserted with code ADMIN.
            return @"DECLARE S NUMBER(1) := 0;
                        BEGIN
                        SELECT  COUNT(*) INTO S FROM  SERVISKULLANICI WHERE ID = 1;
                        IF S > 0 THEN
                        UPDATE SERVISKULLANICI
                        SET
                        SISTEMYETKISI = 1,
                        PROGRAMYETKISI = 1,
                        TIP = 1
                        WHERE ID = 1;
                        ELSE
                        INSERT INTO SERVISKULLANICI 
                        ( ID, KODU, TIP, SIFRE, SISTEMYETKISI, PROGRAMYETKISI, LINKID)  
                        VALUES 
                        ( 1, 'ADMIN', 1, 'DEFAULT_ADMIN_PASSWORD_HASH', 1, 1, 1 );
                        END IF;
                        END;";

        }
    }
}
