/*
 * Carries one KiraYetkiCL record and a list of them, together with a tax item's code, id and
 * reading text, a BeyanTipi number, a log operation number, a DataSet and a ServisIstek.
 */
using System;
using System.Collections.Generic;
using System.Data;

using BelmeRo;
using BelmeRo.Lib.Vt;

namespace Kira.Lib.CInterface
{
    public class KiraYetiType
    {
        public Int32 BeyanTipi = 0;

        public Int64 VergiKalemiKodu = 0;
        public Int64 VergiKalemiId = 0;
        public string VergiKalemiOkumaSekli = "";

        public string LogIslemNo = "";

        public Kira.Lib.CLib.KiraYetkiCL Yetki = new Kira.Lib.CLib.KiraYetkiCL();

        public List<Kira.Lib.CLib.KiraYetkiCL> Liste = new List<Kira.Lib.CLib.KiraYetkiCL>();

        public DataSet Data = new DataSet();

        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        #region Kurucular
        public KiraYetiType()
        {
            Yetki = new Kira.Lib.CLib.KiraYetkiCL();
            Data = new DataSet();
            // After construction LogIslemNo is the text "0", not the empty string from its
            // initializer, so a test for an empty value fails on a fresh instance.
            LogIslemNo = "0";
            Liste = new List<Kira.Lib.CLib.KiraYetkiCL>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
        #endregion
    }
}
