/*
 * Bundles one SbtEczaneCL, a list of them, a ServisIstek, a DataSet, three search fields and a
 * success flag with its message into one serializable object. The constructor gives all four
 * reference properties fresh instances, so a new object starts with none of them null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data;

using SabitTanitimlar.Lib.CLib;

using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using Kent.Common;

namespace SabitTanitimlar.Lib.CInterface
{
	/// <summary>
	/// Summary description for SbtEczaneType
	/// </summary>
	[Serializable()]
	public class SbtEczaneType
	{

		public SbtEczaneCL Bolge {get;set;}

		public List<SbtEczaneCL> Liste {get;set;}

		public ServisIstek ServisKontrol {get;set;}

		public DataSet Data {get;set;}

		public int aramaTuru = 0;
		public long aramaKodu = 0;
		public string aramaAdi = "";

		public bool IslemSonuc = false; 
		public string IslemSonucAciklama = "";

		public SbtEczaneType()
		{
			aramaTuru = 0;
			aramaKodu = 0;
			aramaAdi = "";

			Bolge = new SbtEczaneCL();
			Liste = new List<SbtEczaneCL>();
			ServisKontrol = new ServisIstek();
			Data = new DataSet();
		}
	}
}
