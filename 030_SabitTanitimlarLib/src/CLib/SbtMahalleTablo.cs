/*
 * Serializable holder of a MahalleId number and a MahalleAdi string, with no logic.
 */
using System;


namespace SabitTanitimlar.Lib.CLib
{
	[Serializable()]
	public class SbtMahalleTablo
	{
		public Int64 MahalleId  { get; set; }

		public string MahalleAdi  { get; set; }

	}
}
