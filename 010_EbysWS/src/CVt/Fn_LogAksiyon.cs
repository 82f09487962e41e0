/*
 * Builds the definition of the Oracle function FN_EBYSLOGISLEMTUR, which turns a numeric log
 * action code into a readable Turkish description. DorlezaVtObje creates a VtFunction, appends the
 * CREATE OR REPLACE text to its Sql and returns it as a VtObje. The whole mapping lives in the
 * database function, and no C# code here interprets the codes.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    /// <summary>
    /// Implements IVtObje through the same single DorlezaVtObje method that the table definitions
    /// in this namespace use.
    /// </summary>
    public class Fn_LogAksiyon : IVtObje
    {
        /// <summary>
        /// Each call constructs a new VtFunction, so no instance is shared between calls.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // ObjeAd holds the same name that the SQL below creates, FN_EBYSLOGISLEMTUR, so
            // renaming one without the other puts the object's name and the created function out
            // of step.
            var fnKullanici = new VtFunction
            {
                ObjeAd = "FN_EBYSLOGISLEMTUR"
            };

            // Every IF is evaluated in turn rather than as an ELSIF chain, so if two lines ever
            // shared a code the later one would win; the codes present are all distinct, so each
            // maps to exactly one text. A code that is not listed, for example 21, leaves
            // sAksiyonAciklama unassigned, and the function returns NULL. A NULL nID makes every
            // comparison unknown and also returns NULL. Tracing 231: only the 231 line matches,
            // and the result is 'Evrak İşlem Bitirme İşlemi'. To add a code, add one more IF line
            // before RETURN; each description must fit VARCHAR2(1000).
            fnKullanici.Sql += @"CREATE OR REPLACE FUNCTION FN_EBYSLOGISLEMTUR
                     (  nID Number )
  
                     RETURN VARCHAR2 AS
                     sAksiyonAciklama VARCHAR2(1000);
                     BEGIN
            IF nID =20 THEN sAksiyonAciklama := 'Belge Format İşlemi'; END IF;
            IF nID =40 THEN sAksiyonAciklama := 'Arşiv Klasör İşlemi'; END IF;
            IF nID =41 THEN sAksiyonAciklama := 'Arşiv Klasör Taşıma İşlemi'; END IF;
            IF nID =60 THEN sAksiyonAciklama := 'Belge Dil İşlemi'; END IF;
            IF nID =70 THEN sAksiyonAciklama := 'Belge Türü İşlemi'; END IF;
            IF nID =80 THEN sAksiyonAciklama := 'Belge Üst Veri İşlemi'; END IF;
            IF nID =90 THEN sAksiyonAciklama := 'Birim İşlemi'; END IF;
            IF nID =130 THEN sAksiyonAciklama := 'Birim Sdp Yetkisi İşlemi'; END IF;
            IF nID =140 THEN sAksiyonAciklama := 'Ebys Yetkisi İşlemi'; END IF;
            IF nID =230 THEN sAksiyonAciklama := 'Evrak İşlemi'; END IF;
            IF nID =231 THEN sAksiyonAciklama := 'Evrak İşlem Bitirme İşlemi'; END IF;
            IF nID =232 THEN sAksiyonAciklama := 'Evrak İmzaya Gönderme İşlemi'; END IF;
            IF nID =233 THEN sAksiyonAciklama := 'Evrak Sayı Alma İşlemi'; END IF;
            IF nID =240 THEN sAksiyonAciklama := 'Arama Kriteri İşlemi'; END IF;
            IF nID =250 THEN sAksiyonAciklama := 'Evrak Arşivleme İşlemi'; END IF;
            IF nID =251 THEN sAksiyonAciklama := 'Belge Klasör Taşıma'; END IF;
            IF nID =260 THEN sAksiyonAciklama := 'Evrak Fiziki Ek İşlemi'; END IF;
            IF nID =270 THEN sAksiyonAciklama := 'Evrak Birim Havale İşlemi'; END IF;
            IF nID =271 THEN sAksiyonAciklama := 'Evrak Birim Havale Durum İşlemi'; END IF;
            IF nID =272 THEN sAksiyonAciklama := 'Evrak Birim Havale Kapama İşlemi'; END IF;
            IF nID =280 THEN sAksiyonAciklama := 'Evrak Kurum Havale İşlemi'; END IF;
            IF nID =290 THEN sAksiyonAciklama := 'Evrak Personel Havale İşlemi'; END IF;
            IF nID =291 THEN sAksiyonAciklama := 'Evrak Personel Havale Durum İşlemi'; END IF;
            IF nID =300 THEN sAksiyonAciklama := 'Evrak İlgi İşlemi'; END IF;
            IF nID =320 THEN sAksiyonAciklama := 'Evrak Kişisel Arşiv İşlemi'; END IF;
            IF nID =330 THEN sAksiyonAciklama := 'Evrak Kontrol İşlemi'; END IF;
            IF nID =331 THEN sAksiyonAciklama := 'Evrak Kontrol Durum İşlemi'; END IF;
            IF nID =332 THEN sAksiyonAciklama := 'Evrak Kontrol Sonrası İmza Gönderim İşlemi'; END IF;
            IF nID =340 THEN sAksiyonAciklama := 'Evrak Posta İşlemi'; END IF;
            IF nID =341 THEN sAksiyonAciklama := 'Evrak Posta Durum İşlemi'; END IF;
            IF nID =360 THEN sAksiyonAciklama := 'Evrak Dosya Tasnif Planı İşlemi'; END IF;
            IF nID =390 THEN sAksiyonAciklama := 'Evrak Zimmet İşlemi'; END IF;
            IF nID =391 THEN sAksiyonAciklama := 'Evrak Zimmet Durum İşlemi'; END IF;
            IF nID =392 THEN sAksiyonAciklama := 'Evrak Zimmet Kapama İşlemi'; END IF;
            IF nID =410 THEN sAksiyonAciklama := 'İçerik Şablon İşlemi'; END IF;
            IF nID =460 THEN sAksiyonAciklama := 'İmza Rota İşlemi'; END IF;
            IF nID =480 THEN sAksiyonAciklama := 'Kep Kayıt İşlemi'; END IF;
            IF nID =490 THEN sAksiyonAciklama := 'Kişisel Arşiv İşlemi'; END IF;
            IF nID =510 THEN sAksiyonAciklama := 'Kullanıcı Grup İşlemi'; END IF;
            IF nID =520 THEN sAksiyonAciklama := 'Kullanıcı Rol İşlemi'; END IF;
            IF nID =540 THEN sAksiyonAciklama := 'Kullanıcı Rol Yetki İşlemi'; END IF;
            IF nID =550 THEN sAksiyonAciklama := 'Kurum - Kişi İşlemi'; END IF;
            IF nID =560 THEN sAksiyonAciklama := 'Kurum - Kişi Dağırım Şablonu İşlemi'; END IF;
            IF nID =580 THEN sAksiyonAciklama := 'Kurum - Kişi Sık Kulanılanlar İşlemi'; END IF;
            IF nID =640 THEN sAksiyonAciklama := 'Mesaj Gönderim İşlemi'; END IF;
            IF nID =670 THEN sAksiyonAciklama := 'Personel İşlemi'; END IF;
            IF nID =680 THEN sAksiyonAciklama := 'Personel Belge Erişim Yetki İşlemi'; END IF;
            IF nID =690 THEN sAksiyonAciklama := 'Personel Birim Yetki İşlemi'; END IF;
            IF nID =700 THEN sAksiyonAciklama := 'Personel Grup Yetki İşlemi'; END IF;
            IF nID =710 THEN sAksiyonAciklama := 'Personel Parametrik Rol Yetki İşlemi'; END IF;
            IF nID =711 THEN sAksiyonAciklama := 'Personel Klasör Yetki İşlemi'; END IF;
            IF nID =720 THEN sAksiyonAciklama := 'Personel  Rol Yetki İşlemi'; END IF;
            IF nID =760 THEN sAksiyonAciklama := 'Dosya Tasnif Planı İşlemi'; END IF;
            IF nID =780 THEN sAksiyonAciklama := 'Dosya Tasnif Planı Sık Kulanılanlar İşlemi'; END IF;
            IF nID =800 THEN sAksiyonAciklama := 'Ünvan İşlemi'; END IF;
            IF nID =810 THEN sAksiyonAciklama := 'Evrak Tür İşlemi'; END IF;
            IF nID =820 THEN sAksiyonAciklama := 'Vekalet İşlemi'; END IF;
            IF nID =1000 THEN sAksiyonAciklama := 'Belge İşlemi'; END IF;
            IF nID =1001 THEN sAksiyonAciklama := 'Belge Görüntüleme İşlemi'; END IF;
            IF nID =1002 THEN sAksiyonAciklama := 'Belge Yazdirma İşlemi'; END IF;
            IF nID =1003 THEN sAksiyonAciklama := 'Belge Kayıt Etme İşlemi'; END IF;
            IF nID =1004 THEN sAksiyonAciklama := 'Belge Tarama İşlemi'; END IF;                     
                     RETURN sAksiyonAciklama;
 
                     END;";


            // Returned as the VtObje base type; the caller receives the VtFunction with its Sql
            // text, and nothing here runs that SQL against a database.
            return fnKullanici;
        }
    }
}
