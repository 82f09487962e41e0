/*
 * VtOlustur lists the table definition objects of the wedding module and creates them in the
 * database, one after another, in the listed order. It gathers the text each step returns. It then
 * runs the module's menu insert SQL and returns all of that text. VtOlusturType only holds a
 * ServisIstek.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using System.Collections.Generic;

namespace Evlendirme.WS.CVt
{
    public class VtOlustur : IVtOlustur
    {
        /// <summary>
        /// Builds a new list on every read, each entry made by DorlezaVtObje of a table definition
        /// class.
        /// </summary>
        public List<VtObje> GetVtHazirla
        {
            get
            {
                List<VtObje> vv = new List<VtObje>();
                vv.Add(new VtEvlendirmePersonel().DorlezaVtObje());
                vv.Add(new VtEvlendirmeParametre().DorlezaVtObje());
                vv.Add(new VtEvlendirmeSaglikOcagi().DorlezaVtObje());
                vv.Add(new VtRandevu().DorlezaVtObje());
                vv.Add(new VtEvlendirmeNikahYeri().DorlezaVtObje());
                vv.Add(new VtEvlendirmeRandevuTatil().DorlezaVtObje());
                vv.Add(new VtEvlendirmeRandevuSaatAyar().DorlezaVtObje());
                vv.Add(new VtEvlendirmeRandevuYilAyOlustur().DorlezaVtObje());
                vv.Add(new VtEvlendirmeRandevuSaat().DorlezaVtObje());
                vv.Add(new VtEvlendirme().DorlezaVtObje());

                return vv;
            }
        }

        public string GetVtOlustur()
        {
            // Starts as null, which string concatenation treats as empty, so the first result is
            // appended as it is.
            string Sonuc = null;
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            VtIslem vtIslem = new VtIslem();
            foreach (VtObje vv in GetVtHazirla)
            {
                Sonuc += vtIslem.VtObjeOlustur(vv);
            }
            // The menu insert SQL runs after every table has been processed, and its result text
            // is appended last.
            Sonuc += VtIslem.ExecuteNonQueryWithException(new ModulObje.ModObje().SqlInsert);//menüSqlİnsert
            vtBaglan.Close();
            return Sonuc;
        }
    }
    public class VtOlusturType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public VtOlusturType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
