/*
 * Captures the current local hour, minute and second once, at construction. It also builds two
 * colon-joined text forms from those parts through KentCommon.SayiToMetinSolaEkle.
 */
using System;

namespace Kent.Tarih
{
    public class Zaman
    {
        private int saat = 0;
        private int dakika = 0;
        private int saniye = 0;
        private string saatDakika = "";
        private string saatDakikaSaniye = "";


        /// <summary>
        /// Each part reads DateTime.Now separately. Both strings are built from the stored parts,
        /// so they match Saat, Dakika and Saniye as captured here.
        /// </summary>
        public Zaman()
        {
            saat = DateTime.Now.Hour;
            dakika = DateTime.Now.Minute;
            saniye = DateTime.Now.Second;
            saatDakika = Common.KentCommon.SayiToMetinSolaEkle(saat, 2, "0") + ":" + Common.KentCommon.SayiToMetinSolaEkle(dakika, 2, "0");
            saatDakikaSaniye = Common.KentCommon.SayiToMetinSolaEkle(saat, 2, "0") + ":" + Common.KentCommon.SayiToMetinSolaEkle(dakika, 2, "0") + ":" + Common.KentCommon.SayiToMetinSolaEkle(saniye, 2, "0");
        }

        //---------------------------------------------------- GET SET -----------------------------------------------
        public int Saat
        {
            // Each setter changes only its own field. SaatDakika and SaatDakikaSaniye keep the
            // text built in the constructor.
            get { return saat; }
            set { saat = value; }
        }

        public int Dakika
        {
            get { return dakika; }
            set { dakika = value; }
        }

        public int Saniye
        {
            get { return saniye; }
            set { saniye = value; }
        }

        public string SaatDakika
        {
            get { return saatDakika; }
            set { saatDakika = value; }
        }

        public string SaatDakikaSaniye
        {
            get { return saatDakikaSaniye; }
            set { saatDakikaSaniye = value; }
        }

    }
}
