/*
 * Carries tecil rate data between layers. It holds a TecilOranlariCL for one rate record, a list
 * of TecilOranlariTablo rows, a Teciltipi value, a LogIslemNo and a ServisIstek.
 */
using Kent.Common;
using BelmeRo.Lib.CIstek;
using Tecil.Lib.CLib;

namespace Tecil.Lib.CInterface
{
	public class TecilOranlariType
	{
        public long _id = 0;
		public int Teciltipi = 0;
        public string LogIslemNo = "";
		public TecilOranlariCL GecikmeOranlari = new TecilOranlariCL();
        public System.Collections.Generic.List<TecilOranlariTablo> Tablo = new System.Collections.Generic.List<TecilOranlariTablo>();
        
        public ServisIstek ServisKontrol = new ServisIstek();

        public TecilOranlariType()
        {
            Teciltipi = 0;
            // Overrides the empty-string initializer, so a new instance reports LogIslemNo as "0"
            // rather than "".
            LogIslemNo = "0";
            GecikmeOranlari = new TecilOranlariCL();
            Tablo = new System.Collections.Generic.List<TecilOranlariTablo>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
	}
}
