/*
 * Creates the module's database objects. GetVtHazirla builds a list of VtObje definitions, then
 * GetVtOlustur passes each one to VtIslem.VtObjeOlustur in list order and finally runs the
 * SqlInsert text of ModObje. The error text returned by each step is joined into one string for
 * the caller.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using static Reklam.WS.CVt.ModulObje;

namespace Reklam.WS.CVt
{
    public class VtOlustur : IVtOlustur
    {
        #region IVtOlustur Members

        /// <summary>
        /// Each read of this property builds new definition objects. GetVtOlustur creates them in
        /// this list's order, so an object that later ones read must come before them, such as
        /// V_REKLAMBEYANDAKIREKLAMLAR, which the FN_ functions query.
        /// </summary>
        public List<VtObje> GetVtHazirla
        {
            get
            {
                var vtObjeList = new List<VtObje>();

                //Ebys
                vtObjeList.Add(new VtReklamParametre().DorlezaVtObje());
                vtObjeList.Add(new VtReklamParametreVergiKalemi().DorlezaVtObje());

                //Ebys ilişkiler
                vtObjeList.Add(new VtBvkBeyanDetayReklam().DorlezaVtObje());
                vtObjeList.Add(new VtBvkBeyanKapsamReklam().DorlezaVtObje());
                vtObjeList.Add(new VtEbl_ReklamBeyan().DorlezaVtObje());
                vtObjeList.Add(new VtEbl_ReklamSicil().DorlezaVtObje());
                vtObjeList.Add(new VtEbl_ReklamBolge().DorlezaVtObje());
                vtObjeList.Add(new VtEbl_ReklamIlceYetki().DorlezaVtObje());
                vtObjeList.Add(new VtEbl_ReklamFiyat().DorlezaVtObje());
                vtObjeList.Add(new VtEbl_ReklamVergi().DorlezaVtObje());

                //MobistarIs
                vtObjeList.Add(new VtMobRekKullanici().DorlezaVtObje());

                //Ebys
                vtObjeList.Add(new VtBvkKesDetayReklam().DorlezaVtObje());
                vtObjeList.Add(new VtBvkKesKapsamReklam().DorlezaVtObje());
                vtObjeList.Add(new VtReklamThkKesDetay().DorlezaVtObje());

                //Functions
                vtObjeList.Add(new VtV_ReklamBeyandakiReklamlar().DorlezaVtObje());
                vtObjeList.Add(new VtFn_ReklamAktifBeyanSayisi().DorlezaVtObje());
                vtObjeList.Add(new VtFn_ReklamAnalizBakiyeToplami().DorlezaVtObje());
                vtObjeList.Add(new VtFn_ReklamAnalizTahakkukToplami().DorlezaVtObje());
                vtObjeList.Add(new VtFn_ReklamAnalizTahsilatToplami().DorlezaVtObje());
                vtObjeList.Add(new VtFn_ReklamKapananBeyanSayisi().DorlezaVtObje());
                vtObjeList.Add(new VtFn_ReklamMukellefSayisi().DorlezaVtObje());
                vtObjeList.Add(new VtFn_ReklamPasifBeyanSayisi().DorlezaVtObje());
                vtObjeList.Add(new VtFn_ReklamToplamBeyanSayisi().DorlezaVtObje());
                vtObjeList.Add(new VtFn_ReklamYeniAlinanBeyanSayisi().DorlezaVtObje());

                return vtObjeList;
            }
        }

        public string GetVtOlustur()
        {
            // Starts as null; appending a null error text with += turns it into an empty string, so
            // an empty result is returned as null.
            string strHatalar = null;

            var vt = new VtIslem();

            // The property is read once here. Texts from VtObjeOlustur are appended in list order,
            // so the combined string reports problems object by object.
            foreach (VtObje vtObje in GetVtHazirla)
                strHatalar += vt.VtObjeOlustur(vtObje);

            // Runs only after every object from GetVtHazirla has been passed to VtObjeOlustur. Its
            // returned text is appended in the same way as the others.
            strHatalar += VtIslem.ExecuteNonQueryWithException(new ModObje().SqlInsert);

            return string.IsNullOrEmpty(strHatalar) ? null : strHatalar;
        }

        #endregion
    }
}
