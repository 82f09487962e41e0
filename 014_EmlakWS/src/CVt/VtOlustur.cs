using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Emlak.WS.CLib.ModulObje;
using System.Collections.Generic;

namespace Emlak.WS.CVt
{
    /// <summary>
    /// Collects the module's database objects and creates them in list order.
    /// </summary>
    public class VtOlustur : IVtOlustur
    {
        public List<VtObje> GetVtHazirla
        {
            get
            {
                // A new list is built on every read, so each access constructs all objects again.
                List<VtObje> list = new List<VtObje>();

                #region Genel Parametreler

                // Tables come first so the functions and views added later can refer to them when
                // created.
                list.Add(new VtEmlakParametre().BelsoftVtObje());
                list.Add(new VtBvkBeyanDetayEmlak().BelsoftVtObje());
                list.Add(new VtBvkBeyanHesapEmlak().BelsoftVtObje());
                list.Add(new VtEmlakMuafiyet().BelsoftVtObje());
                list.Add(new VtEmlakMuafiyetDetay().BelsoftVtObje());
                list.Add(new VtEmlakYetki().BelsoftVtObje());
                list.Add(new VtEmlakMusterekler().BelsoftVtObje());
                list.Add(new VtBvkTakbisBilgileri().BelsoftVtObje());
                list.Add(new VtEmlakTapuAlisSatis().BelsoftVtObje());
                list.Add(new VtEmlakTapuTarifTipi().BelsoftVtObje());
                
                list.Add(new VtTasinmazBeyan().BelsoftVtObje());
                list.Add(new VtTasinmazBeyanEmlak().BelsoftVtObje());

                #endregion

                #region Fonksiyonlar
                list.Add(new VTFn_EmlakThkBeyanYilTumVergiler().BelsoftVtObje());
                list.Add(new VTFn_EmlakIptBeyanYilTumVergiler().BelsoftVtObje());
                list.Add(new VTFn_EmlakTahBeyanYilTumVergiler().BelsoftVtObje());

                list.Add(new VTFn_EmlakThkBeyanVergiYilTaksit().BelsoftVtObje());
                list.Add(new VTFn_EmlakThkBeyanTecilYilTaksit().BelsoftVtObje());

                list.Add(new VTFn_EmlakBeyanSayilari().BelsoftVtObje());
                list.Add(new VTFn_EmlakBeyanSonYili().BelsoftVtObje());
                list.Add(new VTFn_EmlakBeyanDoluAlan().BelsoftVtObje());
                list.Add(new VTFn_EmlakBeyanBosAlan().BelsoftVtObje());

                list.Add(new VTFn_EmlakArsaFiyat().BelsoftVtObje());
                list.Add(new VTFn_EmlakAraziFiyat().BelsoftVtObje());
                list.Add(new VTFn_EmlakInsaatMaliyetFiyati().BelsoftVtObje());
                list.Add(new VTFn_EmlakInsaatAsinmaOrani().BelsoftVtObje());
                list.Add(new VTFn_EmlakBeyanAdaParsel().BelsoftVtObje());

                #endregion

                #region Viewler
                // The view is added last, after the tables and functions it may read.
                list.Add(new VtV_EmlakBeyanHesap().BelsoftVtObje());
                #endregion

                return list;
            }
        }

        public string GetVtOlustur()
        { 
            // Starts as null; the C# += operator treats a null string as empty when appending.
            string sonuc = null;
            VtIslem islem = new VtIslem();

            foreach (var vtObje in GetVtHazirla)
            {
                // Each object's result text is appended, so the returned string reports every step
                // in order.
                sonuc += islem.VtObjeOlustur(vtObje);
            }
            // The module registration row is inserted only after every object has been created; an
            // exception from this call ends the method without returning the collected text.
            sonuc += VtIslem.ExecuteNonQueryWithException(new ModObje().SqlInsert);
            return sonuc;
        }
    }

}
