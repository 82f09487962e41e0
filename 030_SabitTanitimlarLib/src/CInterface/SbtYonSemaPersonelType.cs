/*
 * Carries one SbtYonSemaPersonelCL together with a ServisIstek, a DataSet and a success flag plus
 * message. Each reference field is set by its initializer and again by the constructor, so a new
 * instance never has them null.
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
	/// Summary description for SbtYonSemaPersonelType
	/// </summary>
	public class SbtYonSemaPersonelType
	{
		public ServisIstek ServisKontrol = new ServisIstek();
		public DataSet Data = new DataSet();
		public SbtYonSemaPersonelCL YonSemaPersonelCL = new SbtYonSemaPersonelCL();
		public bool IslemSonuc = false; 
		public string IslemSonucAciklama = "";

		public SbtYonSemaPersonelType()
		{
			ServisKontrol = new ServisIstek();
            Data = new DataSet();
			YonSemaPersonelCL = new SbtYonSemaPersonelCL();
		}
	}
}
