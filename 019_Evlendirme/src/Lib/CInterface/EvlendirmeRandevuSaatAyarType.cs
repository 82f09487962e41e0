/*
 * Holds the arama* criteria, a single EvlendirmeRandevuSaatAyarBean, a CIstek.ServisIstek instance
 * and two DataSets as public mutable fields, with no list and no methods. Callers fill the fields
 * and read them back.
 */
using System;
using BelmeRo.Lib;
using System.Data;
using Evlendirme.WS.CLib;

namespace Evlendirme.Lib.CInterface
{
    /// <summary>
    /// The bean field has the same name as its type; C# resolves the assignment target to the field
    /// and the new expression to the type.
    /// </summary>
    public class EvlendirmeRandevuSaatAyarType
    {
        /// <summary>
        /// aramaTuru
        /// </summary>
        public int aramaTuru = 0;

        /// <summary>
        /// aramaKodu
        /// </summary>
        public Int64 aramaKodu = 0;

        /// <summary>
        /// aramaAdi
        /// </summary>
        public string aramaAdi = "";

        /// <summary>
        /// aramaKullaniciId
        /// </summary>
        public Int64 aramaKullaniciId = 0;


        /// <summary>
        /// EvlendirmeRandevuSaatAyarBean
        /// </summary>
        public EvlendirmeRandevuSaatAyarBean EvlendirmeRandevuSaatAyarBean = new EvlendirmeRandevuSaatAyarBean();

       
        /// <summary>
        /// ServisKontrol
        /// </summary>
        public CIstek.ServisIstek ServisKontrol = new CIstek.ServisIstek();

        /// <summary>
        /// gridListe
        /// </summary>
        public DataSet gridListe = new DataSet();

        /// <summary>
        /// grid
        /// </summary>
        public DataSet grid = new DataSet();


        /// <summary>
        /// EvlendirmeRandevuSaatAyarType
        /// </summary>
        public EvlendirmeRandevuSaatAyarType()
        {
            // The constructor resets the search fields and the bean; aramaKullaniciId, gridListe
            // and grid keep their initializer values.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            // A fresh bean per instance, so two instances never point at the same one.
            EvlendirmeRandevuSaatAyarBean = new EvlendirmeRandevuSaatAyarBean();
            ServisKontrol = new CIstek.ServisIstek();
        }
       

    }
}
