/*
 * Plain row carrying the Id, Teciltipi, Yili, Ay and Oran values of a TECILORANLARI record,
 * without change tracking or SQL building.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Tecil.Lib.CLib
{
	public class TecilOranlariTablo
	{
        public long Id { get; set; }
        public int Teciltipi { get; set; }
		public int Yili { get; set; }
        public int Ay { get; set; }
        public decimal Oran { get; set; }
	}
}
