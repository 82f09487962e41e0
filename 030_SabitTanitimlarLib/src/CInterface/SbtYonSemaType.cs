/*
 * Carries one SbtYonSemaCL with a ServisIstek, a DataSet and a success flag plus message. The
 * initializers and the constructor both assign the reference fields, so none start null.
 */
using System.Xml.Serialization;
using System.Data;

using SabitTanitimlar.Lib.CLib;

using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using Kent.Common;

namespace SabitTanitimlar.Lib.CInterface
{
	/// <summary>
	/// Summary description for SbtYonSemaType
	/// </summary>
	public class SbtYonSemaType
	{
		public ServisIstek ServisKontrol = new ServisIstek();
		public DataSet Data = new DataSet();
		public SbtYonSemaCL YonSemaCL = new SbtYonSemaCL();

		public bool IslemSonuc = false; 
		public string IslemSonucAciklama = "";

		public SbtYonSemaType()
		{
			ServisKontrol = new ServisIstek();
            Data = new DataSet();

			YonSemaCL = new SbtYonSemaCL();
		}
	}
}
