/*
 * Gathers the definitions of every table and view in its list, creates them through VtIslem, then
 * runs one further insert statement. GetVtHazirla builds the list, and GetVtOlustur walks it in
 * list order and joins the text each call returns into one string.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace EMobil.WS.CVt
{
    public  class VtOlustur : IVtOlustur
    {


       /// <summary>
       /// The property is expression-bodied, so every read builds a fresh list and calls each
       /// DorlezaVtObje again.
       /// </summary>
       public List<VtObje> GetVtHazirla =>
            new List<VtObje>()
            {
                new VtEMobKurum().DorlezaVtObje(),
                new VtEMobMenu().DorlezaVtObje(),
                new VtEMobBasvuru().DorlezaVtObje(),
                new VtEMobKullanici().DorlezaVtObje(),
                new VtEMobKullaniciGiris().DorlezaVtObje(),
                new VtEMobParametre().DorlezaVtObje(),
                new VtEMobBankaSonuc().DorlezaVtObje(),
                new VtEMobSicilBorcSorgu().DorlezaVtObje(),
                new VtEMobBorcSms().DorlezaVtObje(),
                new VtEMobBasvuru7256().DorlezaVtObje(),
                new VtEMobBasvuru7326().DorlezaVtObje(),
                new VtEMobPersonelMaas().DorlezaVtObje(),
                new VtEMobEmlakRayic().DorlezaVtObje(),
                new VtV_EMobBasvuru().DorlezaVtObje(),
                new VtV_PerSicil().DorlezaVtObje(),


            };


        public string GetVtOlustur()
        {
            // Starting from null is harmless, because C# concatenation treats null as empty and
            // the first += yields just the first returned text.
            string ret = null;

            var vtIslem = new BelmeRo.WS.Vt.VtIslem();


            foreach (var item in GetVtHazirla)
            {
                ret += vtIslem.VtObjeOlustur(item);
            }
            // This runs only after the loop has finished. If any earlier call throws, the loop
            // stops and this statement is not reached.
            ret += BelmeRo.WS.Vt.VtIslem.ExecuteNonQueryWithException(
                new ModulObje.ModObje().SqlInsert);
            return ret;

        }
    }
}
