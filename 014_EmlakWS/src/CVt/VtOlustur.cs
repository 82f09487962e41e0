/*
 * Collects the module's database object definitions (tables, functions and views) into one ordered
 * list. It then passes them one by one to VtIslem and finishes with a single SQL statement taken
 * from ModObje. GetVtHazirla fixes the order, placing parameter and data tables first, then
 * functions, then views, and GetVtOlustur walks that list in the same order. The string returned
 * by each step is concatenated into one result for the caller.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using static Emlak.WS.CLib.ModulObje;
using System.Collections.Generic;

namespace Emlak.WS.CVt
{
    public class VtOlustur : IVtOlustur
    {
        /// <summary>
        /// The getter builds a new list and new definition objects on every access, so reading it
        /// twice produces two independent sets.
        /// </summary>
        public List<VtObje> GetVtHazirla
        {
            get
            {
                List<VtObje> list = new List<VtObje>();

                #region Genel Parametreler

                // An object's position in this list is the order in which it is passed on for
                // creation. New tables therefore belong in this region, ahead of the functions and
                // views.
                list.Add(new VtEmlakParametre().DorlezaVtObje());
                list.Add(new VtBvkBeyanDetayEmlak().DorlezaVtObje());
                list.Add(new VtBvkBeyanHesapEmlak().DorlezaVtObje());
                list.Add(new VtEmlakMuafiyet().DorlezaVtObje());
                list.Add(new VtEmlakMuafiyetDetay().DorlezaVtObje());
                list.Add(new VtEmlakYetki().DorlezaVtObje());
                list.Add(new VtEmlakMusterekler().DorlezaVtObje());
                list.Add(new VtBvkTakbisBilgileri().DorlezaVtObje());
                list.Add(new VtEmlakTapuAlisSatis().DorlezaVtObje());
                list.Add(new VtEmlakTapuTarifTipi().DorlezaVtObje());
                
                list.Add(new VtTasinmazBeyan().DorlezaVtObje());
                list.Add(new VtTasinmazBeyanEmlak().DorlezaVtObje());

                #endregion

                #region Fonksiyonlar
                list.Add(new VTFn_EmlakThkBeyanYilTumVergiler().DorlezaVtObje());
                list.Add(new VTFn_EmlakIptBeyanYilTumVergiler().DorlezaVtObje());
                list.Add(new VTFn_EmlakTahBeyanYilTumVergiler().DorlezaVtObje());

                list.Add(new VTFn_EmlakThkBeyanVergiYilTaksit().DorlezaVtObje());
                list.Add(new VTFn_EmlakThkBeyanTecilYilTaksit().DorlezaVtObje());

                list.Add(new VTFn_EmlakBeyanSayilari().DorlezaVtObje());
                list.Add(new VTFn_EmlakBeyanSonYili().DorlezaVtObje());
                list.Add(new VTFn_EmlakBeyanDoluAlan().DorlezaVtObje());
                list.Add(new VTFn_EmlakBeyanBosAlan().DorlezaVtObje());

                list.Add(new VTFn_EmlakArsaFiyat().DorlezaVtObje());
                list.Add(new VTFn_EmlakAraziFiyat().DorlezaVtObje());
                list.Add(new VTFn_EmlakInsaatMaliyetFiyati().DorlezaVtObje());
                list.Add(new VTFn_EmlakInsaatAsinmaOrani().DorlezaVtObje());
                list.Add(new VTFn_EmlakBeyanAdaParsel().DorlezaVtObje());

                #endregion

                #region Viewler
                // The views are added last, so they are processed after every table and function
                // above.
                list.Add(new VtV_EmlakBeyanHesap().DorlezaVtObje());
                list.Add(new VtV_EmlakBeyan().DorlezaVtObje());
                #endregion

                return list;
            }
        }

        public string GetVtOlustur()
        { 
            // Starts as null. Because C# string concatenation treats null as empty, the first +=
            // produces just the first result.
            string sonuc = null;
            VtIslem islem = new VtIslem();

            foreach (var vtObje in GetVtHazirla)
            {
                sonuc += islem.VtObjeOlustur(vtObje);
            }
            // Runs once per call and only after the loop, so this statement executes after every
            // object definition in the list has been processed.
            sonuc += VtIslem.ExecuteNonQueryWithException(new ModObje().SqlInsert);
            return sonuc;
        }
    }

}
