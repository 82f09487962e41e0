/*
 * Builds the create-or-replace script for FN_GECIKME, an Oracle function that computes a charge on
 * a principal that grows with the time between a due date and a processing date. The function
 * loads rate periods for the requested delay type from SBTGECIKMEORANLARI into parallel arrays, or
 * with operation code 2 uses one caller-supplied rate instead. Periods flagged 1 in AYLIKGUNLUK
 * are charged per month and periods flagged 2 per day, and delay types 2 to 4 recompute the
 * per-day part their own way. Floor, minimum-charge and weekend rules are applied last, and every
 * early exit jumps to the Cikis label and returns 0.
 */
namespace BireyKurum.WS.CVt {
	/// <summary>
	/// Implements IVtObje so this script is handed out through DorlezaVtObje in the same way as the
	/// other function definitions.
	/// </summary>
	public class VtFn_Gecikme: BelmeRo.Lib.Vt.IVtObje {
		/// <summary>
		/// A new VtFunction is built on each call; its only content is the name and the SQL text
		/// set below.
		/// </summary>
		public BelmeRo.Lib.Vt.VtObje DorlezaVtObje() {
			// ObjeAd carries the same name as the CREATE OR REPLACE statement in the script.
			BelmeRo.Lib.Vt.VtFunction oVtObje = new BelmeRo.Lib.Vt.VtFunction() { ObjeAd = "FN_GECIKME" };
			// xSorgu_Islem_Tarihi must be a 'DD/MM/YYYY' string; TO_DATE raises on any other form
			// and nothing here catches it. The function returns 0 through Cikis in these cases:
			// either date has a year before 1980, the due date is on or after the processing date,
			// or the principal is zero. A negative principal passes these checks, and its negative
			// result is clamped to 0 at the end.
			oVtObje.Sql = @"CREATE OR REPLACE FUNCTION FN_GECIKME 
                     (xSorgu_IslemKodu Number, xSorgu_GecikmeTipi Number, xSorgu_Orani Number, 
                      xSorgu_AnaPara Number, xSorgu_OdemeTarihi Date, xSorgu_Islem_Tarihi Varchar2 )   
      
                    RETURN Number 
                    AS 

                    xGecikme_Tutari Number(18,2); xBufer Number;               
                    xAylik Number; xGunluk Number; xGecikme_Sayisi Number; 
                    xSistemGunu Number; xOdemeGunu Number; xHaftaSonu Number; sSistemGunuAdi Varchar2(20);  sOdemeGunuAdi Varchar2(20);
                    xSistemTarihi Date; xOdemeTarihi Date; xAnaPara Number(18,2); 
                      
                    xOran_Aylik_Toplam Number(18,2); xOran_Gunluk_Toplam Number(18,2); 
                    xSonOdemeGunu Number; xIlkAy Number; xIlkYil Number; xSon_Kayit Number; xBslTarih Date; 
                    xTabloTarih Date; xTabloOran Number(18,2); xTabloAylikGunluk Varchar2(10); xTabloSonrakiTarih Date; 
        
                    xSonGun Number; xSonAy Number; xSonYil Number; xHesapAyi Number; xHesapYili Number; xAyFarki Number; 
                    xIlk_Giris Number; xIlkTarih Date; xfark_gunu Number; 
                    xAylik_Tutar Number(18,2); xGunluk_Tutar Number(18,2); xHesap Number(18,2); 
                    xOran Number(18,9); xGunSayisi Number;
       
                    xSayac Number; xTablo_BslTarih Date;  xGecici_GecikmeHesap Number(18,2); xEnAzGecikmeTutari Number(18,2); 
       
                    Sql_Command Varchar2(500); 
                    xArray_Sayac Number; 
                    type Array_Tarih is table of Date index by binary_integer; 
                    type Array_SonrakiTarih is table of Date index by binary_integer; 
                    type Array_Oran is table of Number(18,2) index by binary_integer; 
                    type Array_AylikGunluk is table of Number(1) index by binary_integer; 
                    xArray_Tarih Array_Tarih; 
                    xArray_SonrakiTarih Array_SonrakiTarih; 
                    xArray_Oran Array_Oran; 
                    xArray_AylikGunluk Array_AylikGunluk;  

                    BEGIN 
                    /*- KONTROLLER   */ 
                    xSistemTarihi := To_Date (xSorgu_Islem_Tarihi, 'DD/MM/YYYY'); 
                    xOdemeTarihi := xSorgu_OdemeTarihi; 
                    xAnaPara := xSorgu_AnaPara; 
  
                    xBufer:= To_Char(xOdemeTarihi,'YYYY'); 
                    If xBufer<1980 THEN Goto Cikis; END IF; 
                    xBufer:= To_Char(xOdemeTarihi,'MM'); 
                    If xBufer<1 Or xBufer>12 THEN Goto Cikis;END IF; 
                    xBufer:= To_Char(xOdemeTarihi,'DD'); 
                    If xBufer<1 Or xBufer>31 THEN Goto Cikis;END IF; 
      
                    xBufer:=To_Char(xSistemTarihi,'YYYY'); 
                    If xBufer<1980 THEN Goto Cikis; END IF; 
                    xBufer:=To_Char(xSistemTarihi,'MM'); 
                    If xBufer<1 Or xBufer>12 THEN Goto Cikis;END IF; 
                    xBufer:=To_Char(xSistemTarihi,'DD'); 
                    If xBufer<1 Or xBufer>31 THEN Goto Cikis; END IF; 
      
                    If xOdemeTarihi>=xSistemTarihi THEN Goto Cikis; END IF; 
                    If xAnaPara=0 THEN Goto Cikis;END IF; 
                                         
                    xSistemGunu := 0; 
                    xHaftaSonu := 0; 
                    If xSistemTarihi - xOdemeTarihi < 3 
                      THEN 
                         Select UPPER( to_char(to_date(xSistemTarihi),'DAY')) INTO sSistemGunuAdi  from dual;
                         sSistemGunuAdi:=TRIM( sSistemGunuAdi);
                         If sSistemGunuAdi = 'PAZARTESI' OR  sSistemGunuAdi ='PAZARTESİ' OR sSistemGunuAdi ='MONDAY' THEN  xSistemGunu := 1; End if; 
                         
                         Select UPPER( to_char(to_date(xOdemeTarihi),'DAY')) INTO sOdemeGunuAdi  from dual;
                         sOdemeGunuAdi :=TRIM(sOdemeGunuAdi) ;   
                         If sOdemeGunuAdi = 'PAZAR' OR sOdemeGunuAdi ='SUNDAY' THEN  xOdemeGunu := 7; End if;
                         If sOdemeGunuAdi = 'CUMARTESI' OR sOdemeGunuAdi = 'CUMARTESİ' OR sOdemeGunuAdi ='SATURDAY' THEN  xOdemeGunu := 6; End if;
                         
                        If xSistemGunu = 1 
                          Then 
                            If xOdemeGunu = 7 Then xOdemeTarihi := xOdemeTarihi + 1; xHaftaSonu := 1; END IF; 
                            If xOdemeGunu = 6 Then xOdemeTarihi := xOdemeTarihi + 2; xHaftaSonu := 1; END IF; 
                          End IF; 
                    END IF; 

                    /*- GECIKME ORANLAR KONTROLU*/ 
                    xGecikme_Sayisi:=0; 
                    Begin 
                        Sql_Command := 'SELECT COUNT(TARIH) FROM SBTGECIKMEORANLARI WHERE GECIKMETIPI = :1 '; 
                        Execute Immediate Sql_Command INTO xGecikme_Sayisi Using xSorgu_GecikmeTipi; 
                        EXCEPTION WHEN OTHERS THEN xGecikme_Sayisi:=0; 
                    END; 
                    Begin 
                        Sql_Command := 'SELECT MAX(TARIH) FROM SBTGECIKMEORANLARI WHERE TARIH <= :1 AND GECIKMETIPI = :2'; 
                        Execute Immediate Sql_Command INTO xTablo_BslTarih using xOdemeTarihi, xSorgu_GecikmeTipi; 
                        EXCEPTION WHEN OTHERS THEN xTablo_BslTarih:=Null; 
                    END; 
    
                    If xGecikme_Sayisi IS NULL THEN xGecikme_Sayisi:=0; End IF; 
                    If xSorgu_IslemKodu = 1 AND xGecikme_Sayisi = 0 THEN Goto Cikis; END IF; 
                    If xTablo_BslTarih IS Null Then xTablo_BslTarih:=TO_DATE('01/01/1900', 'DD/MM/YYYY');END IF; 

 

                    /*- TahsilatParametre */ 
                    xEnAzGecikmeTutari:=0; 
                    Begin 
                        Sql_Command := 'SELECT ENAZGECIKMETUTARI FROM TAHSGENELPARAMETRE WHERE KAYITTIPI = 1 AND SIRA = 0 '; 
                        Execute Immediate Sql_Command INTO xEnAzGecikmeTutari; 
                        EXCEPTION WHEN OTHERS THEN xEnAzGecikmeTutari:=0; 
                    END; 
                    If xEnAzGecikmeTutari IS NULL THEN xEnAzGecikmeTutari:=0; End IF; 


 
                    /*- GECIKME ORANLARI*/ 
                    DECLARE TYPE GC_Cursor Is REF CURSOR; 
                    Gecikme_Cursor GC_Cursor; 
                      Begin 
                        Sql_Command := 'SELECT TARIH, TARIHSONRAKI, ORAN, AYLIKGUNLUK FROM SBTGECIKMEORANLARI WHERE TARIH >= :1 AND GECIKMETIPI = :2 Order By TARIH'; 
                        OPEN Gecikme_Cursor For Sql_Command Using xTablo_BslTarih, xSorgu_GecikmeTipi; 
                        xGunluk:=0; xAylik:=0; xArray_Sayac:=0; 
                        <<ORANLAR>> 
                        LOOP 
                            FETCH Gecikme_Cursor INTO xTabloTarih, xTabloSonrakiTarih, xTabloOran, xTabloAylikGunluk; 
                            EXIT WHEN Gecikme_Cursor %NotFound; 
                            xArray_Sayac:=xArray_Sayac+1; 
                            xArray_Tarih(xArray_Sayac):=xTabloTarih; 
                            xArray_SonrakiTarih(xArray_Sayac):=xTabloSonrakiTarih; 
                            xArray_Oran(xArray_Sayac):=xTabloOran; 
                            xArray_AylikGunluk(xArray_Sayac):=xTabloAylikGunluk; 
                            if xTabloAylikGunluk = 1 Then xAylik:=1;END IF; 
                            if xTabloAylikGunluk = 2 Then xGunluk:=1;END IF; 
                        END LOOP ORANLAR; 
                    CLOSE Gecikme_Cursor; 
                    END; 

                    /*-KIRAOZELGECIKMEORANLARI */ 
                    If xSorgu_IslemKodu = 2 
                        THEN 
                            If xSorgu_Orani=0 THEN GOTO Cikis; END IF;
                            xGunluk:=0; xAylik:=0; xArray_Sayac:=0; 
                            xArray_Sayac:=xArray_Sayac+1; 
                            xArray_Tarih(xArray_Sayac) := To_Date('01/01/1900', 'DD/MM/YYYY'); 
                            xArray_SonrakiTarih(xArray_Sayac) := To_Date('31/12/2050', 'DD/MM/YYYY'); 
                            xArray_Oran(xArray_Sayac):=xSorgu_Orani; 
                            xArray_AylikGunluk(xArray_Sayac):=1; 
                            xAylik:=1; 
                            xTablo_BslTarih := xArray_Tarih(1); 
                        END IF; 
                    If xAylik=0 AND xGunluk=0 THEN GOTO Cikis; END IF; 
                    If xArray_Sayac = 0 THEN Goto Cikis; END IF; 
 
  
                    /*-AYLIK HESAPLAMA  */ 
                    xOran_Aylik_Toplam:=0; 
                    If xAylik = 1 THEN 
                        xSonOdemeGunu:=To_Char(xOdemeTarihi,'DD'); 
                        xIlkAy:=To_Char(xOdemeTarihi,'MM'); 
                        xIlkYil:=To_Char(xOdemeTarihi,'YYYY'); 
                        xSon_Kayit := 0;  xSayac := 0; 
                        LOOP 
                            xSayac := xSayac + 1; 
                            If xSayac > xArray_Sayac OR xSon_Kayit = 1 Then Exit;END IF; 
                            xTabloTarih := xArray_Tarih( xSayac ); 
                            xTabloSonrakiTarih := xArray_SonrakiTarih( xSayac ); 
                            xTabloOran := xArray_Oran( xSayac ); 
                            xTabloAylikGunluk := xArray_AylikGunluk( xSayac ); 
           
                            If xTabloAylikGunluk = 1 AND xTabloTarih >= xTablo_BslTarih 
                                THEN 
                                    If xSon_Kayit = 1 Then Exit;END IF; 
                                    If xTabloSonrakiTarih >= xSistemTarihi Then xTabloSonrakiTarih := xSistemTarihi; xSon_Kayit := 1; End IF; 
                    
                                    xSonGun:=To_Char(xTabloSonrakiTarih,'DD'); 
                                    xSonAy:=To_Char(xTabloSonrakiTarih,'MM'); 
                                    xSonYil:=To_Char(xTabloSonrakiTarih,'YYYY'); 
                    
                                    If xSonOdemeGunu >= xSonGun THEN xSonAy := xSonAy - 1; 
                                    If xSonAy = 0 Then xSonAy := 12; xSonYil := xSonYil - 1; End IF; 
                                End IF; 
                    
                            xHesapAyi := xSonAy; 
                            xHesapYili := xSonYil; 
                    
                            If xIlkAy > xSonAy Then xHesapAyi := xSonAy + 12; xHesapYili := xHesapYili - 1; End IF; 
                            xAyFarki := xHesapAyi - xIlkAy + ( ( xHesapYili - xIlkYil ) * 12 ) + 1; 
                    
                            xIlkAy := xSonAy + 1; 
                            xIlkYil := xSonYil; 
                            If xIlkAy > 12 Then xIlkAy := 1; xIlkYil := xIlkYil + 1; END IF; 
                    
                            xOran_Aylik_Toplam := xOran_Aylik_Toplam + ( xAyFarki * xTabloOran ); 
                            END IF; 
                        END LOOP; 
                    END IF; 

                    If xOran_Aylik_Toplam < 0 Then xOran_Aylik_Toplam := 0; END IF; 

                    /*-GUNLUK HESAPLAMA  */ 
                    xGecici_GecikmeHesap := 0; 
                    xOran_Gunluk_Toplam := 0; 
                    If  xGunluk=1 THEN 
                        xSon_Kayit := 0; xIlk_Giris := 0 ;  xSayac := 0; 
                        LOOP 
                            xSayac := xSayac + 1; 
                            If xSayac > xArray_Sayac Or xSon_Kayit = 1 THEN Exit;END IF; 
                            xTabloTarih := xArray_Tarih( xSayac ); 
                            xTabloSonrakiTarih := xArray_SonrakiTarih( xSayac ); 
                            xTabloOran := xArray_Oran( xSayac ); 
                            xTabloAylikGunluk := xArray_AylikGunluk( xSayac ); 
                          
                            If xTabloAylikGunluk = 2 AND xTabloTarih >= xTablo_BslTarih 
                                THEN 
                                    If xSon_Kayit = 1 Then Exit;END IF; 
                                    If xTabloSonrakiTarih >= xSistemTarihi Then xTabloSonrakiTarih := xSistemTarihi; xSon_Kayit:=1; End IF; 
                    
                                    If xIlk_Giris = 0 
                                        Then xIlk_Giris := 1; 
                                            If xTabloTarih > xOdemeTarihi  Then xIlkTarih := xTabloTarih; END IF; 
                                            If xTabloTarih <= xOdemeTarihi THEN xIlkTarih := xOdemeTarihi; END IF; 
                                    END IF; 
                   
                                    xfark_gunu := xTabloSonrakiTarih - xIlkTarih; 
                                    If xfark_gunu<0 Or xfark_gunu=0 Or xfark_gunu Is Null Then xfark_gunu := 0; END IF; 
                                    xOran_Gunluk_Toplam := xOran_Gunluk_Toplam + ( xfark_gunu * xTabloOran ); 
                                    xIlkTarih := xTabloSonrakiTarih + 1; 
                                END IF; 
                        END LOOP; 
                    END IF; 
                    If xOran_Gunluk_Toplam < 0 Then xOran_Gunluk_Toplam := 0; END IF; 
  
 
                    /*-HESAPLAMALAR  */ 
                    xAylik_Tutar := 0; xGunluk_Tutar := 0; 
                    If xOran_Aylik_Toplam > 0 Then xAylik_Tutar:=xAnaPara * ( xOran_Aylik_Toplam / 100 );END IF; 
                    If xOran_Gunluk_Toplam > 0 
                        Then xOran := (xOran_Gunluk_Toplam / 30 ) / 100; 
                             xGunluk_Tutar := xAnaPara * xOran; 
                    End IF; 

                        If xSorgu_GecikmeTipi = 2 then 
                        
                        xGunluk_Tutar :=0 ; 
                        xSayac := 0; 
                        xOran_Gunluk_Toplam :=0 ;  
                        
                        LOOP 
                            xSayac := xSayac + 1; 
                            if xSayac > xArray_Sayac then exit ; end if; 
                            xTabloTarih := xArray_Tarih( xSayac ); 
                            xTabloSonrakiTarih := xArray_SonrakiTarih( xSayac )-1; 
                            xGunSayisi := 0 ; 
                            xTabloOran := xArray_Oran( xSayac ); 
                            
                            If xSayac =  xArray_Sayac THEN xTabloSonrakiTarih := xSistemTarihi  ;   END IF;
                            
                            if xSorgu_OdemeTarihi <  xTabloSonrakiTarih   THEN 
                                    xGunSayisi :=  0 ; 
                                    xGunSayisi :=  xTabloSonrakiTarih - xSorgu_OdemeTarihi  ;
                                  if xSorgu_OdemeTarihi <  xTabloTarih THEN  
                                        xGunSayisi :=  0 ;  
                                        xGunSayisi :=  xTabloSonrakiTarih  - xTabloTarih  ;
                                   end if; 
                            end if;     
                                  xOran   :=  0   ; 
                                  xOran   :=  ( xGunSayisi * xTabloOran  )  ; 
                                  xOran_Gunluk_Toplam := xOran_Gunluk_Toplam + xOran ;
                           
                        end loop ;  
                          xGunluk_Tutar := xAnaPara * xOran_Gunluk_Toplam /36000;  
                      end if ; 
                    
                    If xSorgu_GecikmeTipi = 3 then 
                        xGunluk_Tutar :=0 ; 
                        xSayac := 0; 
                        xOran_Gunluk_Toplam :=0 ;  
                        
                        LOOP 
                            xSayac := xSayac + 1; 
                            if xSayac > xArray_Sayac then exit ; end if; 
                            xTabloTarih := xArray_Tarih( xSayac ); 
                            xTabloSonrakiTarih := xArray_SonrakiTarih( xSayac )-1; 
                            xGunSayisi := 0 ; 
                            xTabloOran := xArray_Oran( xSayac ); 
                        
                            If xSayac =  xArray_Sayac THEN xTabloSonrakiTarih := xSistemTarihi  ;   END IF;
                            
                            if xSorgu_OdemeTarihi <  xTabloSonrakiTarih   THEN 
                                    xGunSayisi :=  0 ; 
                                    xGunSayisi :=  xTabloSonrakiTarih - xSorgu_OdemeTarihi  ;
                                  if xSorgu_OdemeTarihi <  xTabloTarih THEN  
                                        xGunSayisi :=  0 ;  
                                        xGunSayisi :=  xTabloSonrakiTarih  - xTabloTarih  ;
                                   end if; 
                            end if;     
                            
                            xOran   :=  0   ; 
                            xOran   :=  ( xGunSayisi * xTabloOran  )  ; 
                            xOran_Gunluk_Toplam := xOran_Gunluk_Toplam + xOran ;
                           
                        end loop ;  
                        
                        xGunluk_Tutar := xAnaPara * xOran_Gunluk_Toplam /36500;  
                    end if ; 
             
                    If xSorgu_GecikmeTipi = 4 then 
                        xGunluk_Tutar :=0 ; 
                        xSayac := 0; 
                        xOran_Gunluk_Toplam :=0 ;  
                        
                        LOOP 
                            xSayac := xSayac + 1; 
                            if xSayac > xArray_Sayac then exit ; end if; 
                            xTabloTarih := xArray_Tarih( xSayac ); 
                            xTabloSonrakiTarih := xArray_SonrakiTarih( xSayac )-1; 
                            xGunSayisi := 0 ; 
                            xTabloOran := xArray_Oran( xSayac ); 
                        
                            If xSayac =  xArray_Sayac THEN xTabloSonrakiTarih := xSistemTarihi  ;   END IF;
                            
                            if xSorgu_OdemeTarihi <  xTabloSonrakiTarih   THEN 
                                    xGunSayisi :=  0 ; 
                                    xGunSayisi :=  xTabloSonrakiTarih - xSorgu_OdemeTarihi  ;
                                  if xSorgu_OdemeTarihi <  xTabloTarih THEN  
                                        xGunSayisi :=  0 ;  
                                        xGunSayisi :=  xTabloSonrakiTarih  - xTabloTarih  ;
                                   end if; 
                            end if;     
                            
                            xOran   :=  0   ; 
                            xOran   :=  ( xGunSayisi * xTabloOran  )  ; 
                            xOran_Gunluk_Toplam := xOran_Gunluk_Toplam + xOran ;
                           
                        end loop ;  
                        
                        xGunluk_Tutar := xAnaPara * xOran_Gunluk_Toplam /36500;  
                    end if ; 
                    xHesap:=xAylik_Tutar+xGunluk_Tutar; 
                    If xHesap < 0 OR xHesap is Null Then xHesap := 0; END IF; 
                    If xAnaPara > 0 AND xHesap = 0 Then xHesap := 0.01;END IF; 
                    If xAnaPara > 0 AND xHesap > 0 AND xHesap <  xEnAzGecikmeTutari Then xHesap := xEnAzGecikmeTutari;END IF;
                    If xHaftaSonu > 0 Then xHesap := 0; END IF; 
   
                    xGecikme_Tutari := xHesap; 
                    RETURN xGecikme_Tutari ; 

                    <<Cikis>> 
                    xGecikme_Tutari:=0; 
                    Return xGecikme_Tutari; 

                    END;  ";
			// A VtFunction is returned as the VtObje type that IVtObje requires.
			return oVtObje;
		}
	}
}
