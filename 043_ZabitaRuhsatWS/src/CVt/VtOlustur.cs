/*
 * Creates the module's database objects. GetVtHazirla asks each table and function definition for
 * its VtObje and returns them in creation order. GetVtOlustur hands each one to
 * VtIslem.VtObjeOlustur, then runs ModObje's SqlInsert, and joins the error text every step
 * returns into one string. No step stops the others, so a failed table does not keep later ones or
 * the insert from running.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using static ZabitaRuhsat.WS.CVt.ModulObje;

namespace ZabitaRuhsat.WS.CVt
{
    /// <summary>
    /// Lists every schema object of the module and creates them, then registers the module
    /// (SrvVeriTabani.VtOlustur).
    /// </summary>
    public class VtOlustur : IVtOlustur
    {
        #region IVtOlustur Members

        /// <summary>
        /// Lookup tables come before the tables whose foreign keys point at them.
        /// </summary>
        public List<VtObje> GetVtHazirla
        {
            get
            {
                // A new list is built on every read, so a caller can change it without affecting
                // the next call.
                var vtObjeList = new List<VtObje>();

                // GetVtOlustur creates objects in this order, so moving an entry above a table its
                // foreign keys name can make its creation fail.
                vtObjeList.Add(new VtRhSabitler().DorlezaVtObje());
                vtObjeList.Add(new VtRhTur().DorlezaVtObje());
                vtObjeList.Add(new VtRhTurBelge().DorlezaVtObje());
                vtObjeList.Add(new VtRhIsyeriSinifi().DorlezaVtObje());
                vtObjeList.Add(new VtRhIsyeriSinifiBelge().DorlezaVtObje());
                vtObjeList.Add(new VtRhVerilisNeden().DorlezaVtObje());

                vtObjeList.Add(new VtRhBasvuru().DorlezaVtObje());
                vtObjeList.Add(new VtRhBasvuruBelge().DorlezaVtObje());
                vtObjeList.Add(new VtRhIsyeri().DorlezaVtObje());
                vtObjeList.Add(new VtRhIsyeriDevir().DorlezaVtObje());
                vtObjeList.Add(new VtRhCanliMuzik().DorlezaVtObje());
                vtObjeList.Add(new VtRhGidaSicil().DorlezaVtObje());
                vtObjeList.Add(new VtRhMesulMudur().DorlezaVtObje());
                vtObjeList.Add(new VtRhTatilCalisma().DorlezaVtObje());
                vtObjeList.Add(new VtRhTatilCalismaVize().DorlezaVtObje());
                vtObjeList.Add(new VtRhGuzergah().DorlezaVtObje());
                vtObjeList.Add(new VtRhGuzergahVize().DorlezaVtObje());
                vtObjeList.Add(new VtRhAracUygunlauk().DorlezaVtObje());
                vtObjeList.Add(new VtZabitaCeza().DorlezaVtObje());
                vtObjeList.Add(new VtZabitaCezaDetay().DorlezaVtObje());
                vtObjeList.Add(new LicenseSmsTableDefinition().DorlezaVtObje());

                vtObjeList.Add(new VtFn_RHTur().DorlezaVtObje());

                return vtObjeList;
            }
        }

        /// <summary>
        /// Returns the collected error text from every step; null means no step reported an error.
        /// </summary>
        public string GetVtOlustur()
        {
            // Starts as null. Appending a null result to null yields an empty string, which the
            // return turns back into null.
            string strHatalar = null;

            var vt = new VtIslem();

            foreach (VtObje vtObje in GetVtHazirla)
                strHatalar += vt.VtObjeOlustur(vtObje);

            // Runs after every object step, whether or not those steps reported errors.
            strHatalar += VtIslem.ExecuteNonQueryWithException(new ModObje().SqlInsert);

            return string.IsNullOrEmpty(strHatalar) ? null : strHatalar;
        }

        #endregion
    }
}
