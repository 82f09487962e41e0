/*
 * Gathers the table descriptions into one list and creates each of them through VtIslem, joining
 * every returned message into a single string. After the tables, the ModObje insert SQL is
 * executed and its message is appended as well. A null result means no message came back.
 */
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace EncumenMeclis.WS.CVt
{    
    public class VtOlustur : IVtOlustur
    {
        /// <summary>
        /// Builds fresh descriptions on every read. The order puts YAZIENCUMENPERSONELTANIM before
        /// YAZIENCUMENPERSONEL and YAZIENCUMENGUNDEM before YAZIGUNDEMMADDE, so each of these
        /// tables is created before the foreign keys that name it.
        /// </summary>
        public List<VtObje> GetVtHazirla 
        {
            get
            {
                return new List<VtObje>{
                    new VtEncumenPersonelTanim().DorlezaVtObje(),
                    new VtYaziEncumen().DorlezaVtObje(),
                    new VtEncumenMeclisSonuc().DorlezaVtObje(),
                    new VtEncumenMeclisGundem().DorlezaVtObje(),
                    new VtEncumenMeclisGundemMadde().DorlezaVtObje(),
                    new VtEncumenPersonel().DorlezaVtObje(),
                    new VtEncumenPersonelSablon().DorlezaVtObje(),
                    new VtEncumenParametre().DorlezaVtObje()
                };
            }
        }
        public string GetVtOlustur()
        {
            // Starts as null; appending a null string turns it into an empty string, so an empty
            // result is returned as null.
            string hata = null;
            VtIslem vtIslem = new VtIslem();
            
            foreach(VtObje vt in GetVtHazirla)
            {
                hata+=vtIslem.VtObjeOlustur(vt);
            }
                                
            // VT İŞLEMLERİ
            hata+=VtIslem.ExecuteNonQueryWithException(new ModulObje.ModObje().SqlInsert);
            
            return string.IsNullOrEmpty(hata) ? null : hata;
        }
    }
}
