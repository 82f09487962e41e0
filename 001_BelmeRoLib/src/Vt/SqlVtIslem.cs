/*
 * Builds SQL text fragments by string concatenation, from column-name and value dictionaries and
 * from single values. GetInsert, GetUpdate and GetLog walk a dictionary and pick a branch by the
 * runtime type of each value. Each value is then rendered through the matching SqlKolonEkle
 * overload: strings are wrapped in quotes with single quotes turned into backticks, numbers get a
 * dot as decimal separator, and dates are wrapped in TO_DATE with a DD/MM/YYYY mask.
 * SqlKolonBetween renders the two bounds that follow a BETWEEN. No method here opens a connection
 * or runs a statement; callers add keywords, table names and WHERE clauses themselves.
 */
using System;
using System.Collections.Generic;
using Kent.Common;

namespace BelmeRo.Lib.Vt
{
 public static class SqlVtIslem
 {
  /************** INSERT ISLEMLERI ICIN ************************/
  public static string GetInsert(Dictionary<string, object> paramDegisenObje)
  {
   string strInsert;
   string strAdi = "";
   string strDegeri = "";
   string kolonAdi;
   int intSilinecekKarakter;

   // Branches compare the exact runtime type. A value of any other type, such as double, float,
   // byte or Guid, falls through to the empty else, so its column is left out of both lists.
   foreach (KeyValuePair<string, object> item in paramDegisenObje)
   {
    // A null value has no type to test, so it is written as the bare SQL keyword null.
    if (item.Value == null)
    {
     kolonAdi = item.Key;
     strAdi += " " + kolonAdi + ",";
     strDegeri += " null,";
    }
    else if (item.Value.GetType() == typeof(string))
    {
     kolonAdi = item.Key;
     string kolonDeger = ObjeDonustur.KentString(item.Value);

     strAdi += " " + kolonAdi + ",";
     strDegeri += " " + SqlKolonEkle(kolonDeger) + ",";
    }
    else if (item.Value.GetType() == typeof(int))
    {
     kolonAdi = item.Key;
     int kolonDeger = ObjeDonustur.KentInt(item.Value);

     strAdi += " " + kolonAdi + ",";
     strDegeri += " " + SqlKolonEkle(kolonDeger) + ",";
    }
    else if (item.Value.GetType() == typeof(long))
    {
     kolonAdi = item.Key;
     long kolonDeger = ObjeDonustur.KentLong(item.Value);

     strAdi += " " + kolonAdi + ",";
     strDegeri += " " + SqlKolonEkle(kolonDeger) + ",";
    }
    else if (item.Value.GetType() == typeof(DateTime?) || item.Value.GetType() == typeof(DateTime))
    {
     kolonAdi = item.Key;
     DateTime? kolonDeger = ObjeDonustur.KentDate(item.Value);

     strAdi += " " + kolonAdi + ",";
     strDegeri += " " + SqlKolonEkle(kolonDeger) + ",";
    }
    else if (item.Value.GetType() == typeof(Decimal))
    {
     kolonAdi = item.Key;
     decimal kolonDeger = ObjeDonustur.KentDecimal(item.Value);

     strAdi += " " + kolonAdi + ",";
     strDegeri += " " + SqlKolonEkle(kolonDeger) + ",";
    }
    else if (item.Value.GetType() == typeof(short))
    {
     kolonAdi = item.Key;
     short kolonDeger = ObjeDonustur.KentShort(item.Value);

     strAdi += " " + kolonAdi + ",";
     strDegeri += " " + SqlKolonEkle(kolonDeger) + ",";
    }
    else if (item.Value.GetType() == typeof(bool))
    {
     kolonAdi = item.Key;
     // A boxed bool prints as "True" or "False", so lowering it and comparing with "true" recovers
     // the value. SqlKolonEkle then writes it as 1 or 0.
     bool kolonDeger = (item.Value.ToString().ToLower() == "1" || item.Value.ToString().ToLower() == "true") ? true : false;

     strAdi += " " + kolonAdi + ",";
     strDegeri += " " + SqlKolonEkle(kolonDeger) + ",";
    }
    else if (item.Value.GetType() == typeof(byte[]))
    {
     kolonAdi = item.Key;

     strAdi += " " + kolonAdi + ",";
     strDegeri += " :p" + kolonAdi + ",";
    }
    else
    {
    }
   }

   // Every appended piece ends in a comma, so the last character of each non-empty list is cut.
   // The length checks keep Substring from being called with -1 when the dictionary is empty.
   intSilinecekKarakter = 0;
   if (strAdi.Length > 0)
   {
    intSilinecekKarakter = strAdi.Length - 1;
    strAdi = strAdi.Substring(0, intSilinecekKarakter);
   }

   if (strDegeri.Length > 0)
   {
    intSilinecekKarakter = strDegeri.Length - 1;
    strDegeri = strDegeri.Substring(0, intSilinecekKarakter);
   }

   strInsert = "(" + strAdi + ") VALUES (" + strDegeri + ")";

   return strInsert;
  }

  /**********************************************/

  /************** UPDATE ISLEMLERI ICIN ************************/
  public static string GetUpdate(Dictionary<string, object> paramDegisenObje)
  {
   string strSet = "";

   string kolonAdi;
   int intSilinecekKarakter;

   foreach (KeyValuePair<string, object> item in paramDegisenObje)
   {
    if (item.Value == null)
    {
     kolonAdi = item.Key;
     strSet += " " + kolonAdi + "=null,";
    }
    else if (item.Value.GetType() == typeof(string))
    {
     kolonAdi = item.Key;
     string kolonDeger = ObjeDonustur.KentString(item.Value);

     strSet += " " + kolonAdi + "=" + SqlKolonEkle(kolonDeger) + ",";
    }
    else if (item.Value.GetType() == typeof(int))
    {
     kolonAdi = item.Key;
     int kolonDeger = ObjeDonustur.KentInt(item.Value);

     strSet += " " + kolonAdi + "=" + SqlKolonEkle(kolonDeger) + ",";
    }
    else if (item.Value.GetType() == typeof(short))
    {
     kolonAdi = item.Key;
     short kolonDeger = ObjeDonustur.KentShort(item.Value);

     strSet += " " + kolonAdi + "=" + SqlKolonEkle(kolonDeger) + ",";
    }
    else if (item.Value.GetType() == typeof(long))
    {
     kolonAdi = item.Key;
     long kolonDeger = ObjeDonustur.KentLong(item.Value);

     strSet += " " + kolonAdi + "=" + SqlKolonEkle(kolonDeger) + ",";
    }
    else if (item.Value.GetType() == typeof(DateTime?) || item.Value.GetType() == typeof(DateTime))
    {
     kolonAdi = item.Key;
     DateTime? kolonDeger = ObjeDonustur.KentDate(item.Value);

     strSet += " " + kolonAdi + "=" + SqlKolonEkle(kolonDeger) + ",";
    }
    else if (item.Value.GetType() == typeof(Decimal))
    {
     kolonAdi = item.Key;
     decimal kolonDeger = ObjeDonustur.KentDecimal(item.Value);

     strSet += " " + kolonAdi + "=" + SqlKolonEkle(kolonDeger) + ",";
    }
    else if (item.Value.GetType() == typeof(bool))
    {
     kolonAdi = item.Key;
     bool kolonDeger = (item.Value.ToString().ToLower() == "1" || item.Value.ToString().ToLower() == "true") ? true : false;

     strSet += " " + kolonAdi + "=" + SqlKolonEkle(kolonDeger) + ",";
    }
    else if (item.Value.GetType() == typeof(byte[]))
    {
     // As in GetInsert, binary columns are assigned a ":p" plus column-name placeholder, which the
     // executing command has to bind.
     kolonAdi = item.Key;

     strSet += " " + kolonAdi + "=:p" + kolonAdi + ",";
    }
    else
    {
    }
   }

   // The length check keeps an empty dictionary from reaching Substring with -1.
   if (strSet.Length > 0)
   {
    intSilinecekKarakter = strSet.Length - 1;
    strSet = strSet.Substring(0, intSilinecekKarakter);
   }

   return strSet;
  }

  /**********************************************/

  /************** LOG ISLEMLERI ICIN ************************/
  public static string GetLog(Dictionary<string, object> paramDegisenObje)
  {
   string strLogAciklama = "";

   string kolonAdi;
   int intSilinecekKarakter;

   foreach (KeyValuePair<string, object> item in paramDegisenObje)
   {
    // A null value is logged as an empty quoted string, for example A=''.
    if (item.Value == null)
    {
     kolonAdi = item.Key;
     string kolonDeger = "";

     kolonDeger = kolonDeger.Replace("@", "*");
     strLogAciklama += kolonAdi + "=" + SqlKolonEkle(kolonDeger) + "@";
    }
    else if (item.Value.GetType() == typeof(string))
    {
     kolonAdi = item.Key;
     string kolonDeger = ObjeDonustur.KentString(item.Value);

     // Any '@' inside a string value becomes '*', so '@' appears only as the entry separator and
     // the text can be split back on it.
     kolonDeger = kolonDeger.Replace("@", "*");
     strLogAciklama += kolonAdi + "=" + SqlKolonEkle(kolonDeger) + "@";
    }
    else if (item.Value.GetType() == typeof(int))
    {
     kolonAdi = item.Key;
     int kolonDeger = ObjeDonustur.KentInt(item.Value);

     strLogAciklama += kolonAdi + "=" + SqlKolonEkle(kolonDeger) + "@";
    }
    else if (item.Value.GetType() == typeof(short))
    {
     kolonAdi = item.Key;
     short kolonDeger = ObjeDonustur.KentShort(item.Value);

     strLogAciklama += kolonAdi + "=" + SqlKolonEkle(kolonDeger) + "@";
    }
    else if (item.Value.GetType() == typeof(long))
    {
     kolonAdi = item.Key;
     long kolonDeger = ObjeDonustur.KentLong(item.Value);

     strLogAciklama += kolonAdi + "=" + SqlKolonEkle(kolonDeger) + "@";
    }
    else if (item.Value.GetType() == typeof(DateTime?) || item.Value.GetType() == typeof(DateTime))
    {
     kolonAdi = item.Key;
     // Unlike GetInsert, a date is logged as quoted text, not as TO_DATE. In a custom format
     // string '/' stands for the current culture's date separator, so the printed separator
     // depends on the running culture.
     DateTime? kolonDeger = ObjeDonustur.KentDate(item.Value);
     if (kolonDeger != null)
     {
      string strTarih = ((DateTime)kolonDeger).ToString("dd/MM/yyyy");

      strLogAciklama += kolonAdi + "=" + SqlKolonEkle(strTarih) + "@";
     }
     else
      strLogAciklama += kolonAdi + "= NULL@";
    }
    else if (item.Value is Decimal)
    {
     kolonAdi = item.Key;
     decimal kolonDeger = ObjeDonustur.KentDecimal(item.Value);

     strLogAciklama += kolonAdi + "=" + SqlKolonEkle(kolonDeger) + "@";
    }
    else
    {
    }
   }

   // Every entry ends in '@'; cutting one character drops the last separator. An empty dictionary
   // returns an empty string.
   if (strLogAciklama.Length > 0)
   {
    intSilinecekKarakter = strLogAciklama.Length - 1;
    strLogAciklama = strLogAciklama.Substring(0, intSilinecekKarakter);
   }

   return strLogAciklama;
  }

  /**********************************************/

  /******************************************************************/
  /* DATABASE KOLONLARIN INSERT & UPDATE & LOG YAZMA ICIN BALANGIC  */
  /******************************************************************/
  public static string SqlKolonEkle(this string myDeger)
  {
   string val = "";

   try
   {
    val = Convert.ToString(myDeger);
    val = val.Replace("'", "`");
   }
   catch
   {
    val = "";
   }

   val = "'" + val + "'";

   return val;
  }

  /// <summary>
  /// Renders an int in its default ToString form. The comma and quote replacements are shared with
  /// the decimal overload; default integer text contains neither, so -42 stays "-42".
  /// </summary>
  public static string SqlKolonEkle(this int myDeger)
  {
   string val = "0";
   try
   {
    val = Convert.ToInt32(myDeger).ToString();
   }
   catch
   {
    val = "0";
   }

   val = val.Replace(",", ".");
   val = val.Replace("'", "`");
   return val;
  }

  /// <summary>
  /// Same rendering as the int overload, chosen for short arguments such as the ones GetInsert
  /// reads through KentShort.
  /// </summary>
  public static string SqlKolonEkle(this short myDeger)
  {
   string val = "0";
   try
   {
    val = Convert.ToInt16(myDeger).ToString();
   }
   catch
   {
    val = "0";
   }

   val = val.Replace(",", ".");
   val = val.Replace("'", "`");
   return val;
  }

  /// <summary>
  /// Writes true as 1 and false as 0, so these columns receive a number.
  /// </summary>
  public static string SqlKolonEkle(this bool myDeger)
  {
   string val = (myDeger == true) ? "1" : "0";
   return val;
  }

  /// <summary>
  /// Same rendering as the int overload for 64-bit values; a value such as 123456789012 stays
  /// unquoted.
  /// </summary>
  public static string SqlKolonEkle(this long myDeger)
  {
   string val = "0";
   try
   {
    val = Convert.ToInt64(myDeger).ToString();
   }
   catch
   {
    val = "0";
   }

   val = val.Replace(",", ".");
   val = val.Replace("'", "`");
   return val;
  }

  /// <summary>
  /// decimal.ToString follows the current culture, which may use a comma as decimal separator.
  /// Replacing ',' with '.' always yields a dot; for example, 12.5m printed as "12,5" becomes
  /// "12.5". Default decimal formatting adds no group separators, so the only comma present is the
  /// decimal one.
  /// </summary>
  public static string SqlKolonEkle(this decimal myDeger)
  {
   string val = "0";
   try
   {
    val = Convert.ToDecimal(myDeger).ToString();
   }
   catch
   {
    val = "0";
   }

   val = val.Replace(",", ".");
   val = val.Replace("'", "`");
   return val;
  }

  /// <summary>
  /// Renders a date as TO_DATE('dd/mm/yyyy', 'DD/MM/YYYY') and drops the time of day. A null value,
  /// or a failure while converting or formatting, yields TO_DATE with an empty string instead of
  /// the bare null keyword.
  /// </summary>
  public static string SqlKolonEkle(this DateTime? myDeger)
  {
   if (myDeger == null) return "TO_DATE('', 'DD/MM/YYYY')";

   DateTime tarih;

   try
   {
    tarih = Convert.ToDateTime(myDeger);
   }
   catch
   {
    return "TO_DATE('', 'DD/MM/YYYY')";
   }

   string val = "";
   try
   {
    // Day, month and year each go through KentCommon.SayiToMetinSolaEkle with length 2 and filler
    // "0", and are joined with '/' to match the DD/MM/YYYY mask given to TO_DATE.
    val = KentCommon.SayiToMetinSolaEkle(tarih.Day, 2, "0") + "/" + KentCommon.SayiToMetinSolaEkle(tarih.Month, 2, "0") + "/" + KentCommon.SayiToMetinSolaEkle(tarih.Year, 2, "0");
   }
   catch
   {
    return "TO_DATE('', 'DD/MM/YYYY')";
   }

   if (val != "null")
   {
    val = "TO_DATE('" + val + "', 'DD/MM/YYYY')";
   }

   return val;
  }

  /// <summary>
  /// Gives the same output as the nullable overload. It is chosen for a non-nullable DateTime
  /// argument, so it has no null case.
  /// </summary>
  public static string SqlKolonEkle(this DateTime myDeger)
  {
   DateTime tarih;

   try
   {
    tarih = Convert.ToDateTime(myDeger);
   }
   catch
   {
    return "TO_DATE('', 'DD/MM/YYYY')";
   }

   string val = "";
   try
   {
    val = KentCommon.SayiToMetinSolaEkle(tarih.Day, 2, "0") + "/" + KentCommon.SayiToMetinSolaEkle(tarih.Month, 2, "0") + "/" + KentCommon.SayiToMetinSolaEkle(tarih.Year, 2, "0");
   }
   catch
   {
    return "TO_DATE('', 'DD/MM/YYYY')";
   }

   if (val != "null")
   {
    val = "TO_DATE('" + val + "', 'DD/MM/YYYY')";
   }

   return val;
  }
  /******************************************************************/
  /* DATABASE KOLONLARIN INSERT & UPDATE & LOG YAZMA ICIN BITIS     */
  /******************************************************************/

  /******************************************************************/
  /* DATABASE HANGI KOLON TIPIM olursa olsun SELECT FROM ISLEMLERI  */
  /******************************************************************/
  public static string SqlKolonBetween(string myDeger1, string myDeger2)
  {
   string val = "";

   myDeger1 = myDeger1.Replace("'", "`");
   myDeger2 = myDeger2.Replace("'", "`");

   try
   {
    string val1 = Convert.ToString(myDeger1);
    string val2 = Convert.ToString(myDeger2);

    val = "'" + val1.ToString() + "' AND '" + val2.ToString() + "'";
   }
   catch
   {
    val = "'' AND ''";
   }

   return val;
  }

  /// <summary>
  /// Renders two ints as "low AND high"; for example, (5, 10) gives "5 AND 10". The order is kept
  /// exactly as passed, so the lower bound must come first for the range to match anything under
  /// BETWEEN.
  /// </summary>
  public static string SqlKolonBetween(int myDeger1, int myDeger2)
  {
   string val = "0";
   try
   {
    int val1 = Convert.ToInt32(myDeger1);
    int val2 = Convert.ToInt32(myDeger2);
    val = val1.ToString() + " AND " + val2.ToString();
   }
   catch
   {
    val = "0 AND 99999999";
   }

   val = val.Replace(",", ".");
   val = val.Replace("'", "`");
   return val;
  }

  /// <summary>
  /// The long version of the same rendering; its catch fallback uses a wider upper bound than the
  /// int version.
  /// </summary>
  public static string SqlKolonBetween(long myDeger1, long myDeger2)
  {
   string val = "0";
   try
   {
    long val1 = Convert.ToInt64(myDeger1);
    long val2 = Convert.ToInt64(myDeger2);
    val = val1.ToString() + " AND " + val2.ToString();
   }
   catch
   {
    val = "0 AND 99999999999999";
   }

   val = val.Replace(",", ".");
   val = val.Replace("'", "`");
   return val;
  }

  /// <summary>
  /// The decimal version. Each bound is printed in the current culture and commas then become dots,
  /// so (1.5m, 2.25m) under a comma culture gives "1.5 AND 2.25".
  /// </summary>
  public static string SqlKolonBetween(decimal myDeger1, decimal myDeger2)
  {
   string val = "0";
   try
   {
    decimal val1 = Convert.ToDecimal(myDeger1);
    decimal val2 = Convert.ToDecimal(myDeger2);
    val = val1.ToString() + " AND " + val2.ToString();
   }
   catch
   {
    val = "0 AND 99999999999999";
   }

   val = val.Replace(",", ".");
   val = val.Replace("'", "`");
   return val;
  }


  /// <summary>
  /// Renders two TO_DATE calls joined by AND, with the time of day dropped from both. A null or
  /// unconvertible bound is replaced by a fixed early date for the start or a fixed late date for
  /// the end, so passing null for one side leaves that side effectively open.
  /// </summary>
  public static string SqlKolonBetween(DateTime? myDeger1, DateTime? myDeger2)
  {
   string val = "0";

   if (myDeger1 == null) myDeger1 = new DateTime(1900, 1, 1);
   if (myDeger2 == null) myDeger2 = new DateTime(2050, 12, 31);

   DateTime tarih1;
   try
   {
    tarih1 = Convert.ToDateTime(myDeger1);
   }
   catch
   {
    tarih1 = new DateTime(1900, 1, 1);
   }

   DateTime tarih2;
   try
   {
    tarih2 = Convert.ToDateTime(myDeger2);
   }
   catch
   {
    tarih2 = new DateTime(2050, 12, 31);
   }

   val = "TO_DATE ( '" + KentCommon.SayiToMetinSolaEkle(tarih1.Day, 2, "0") + "/" + KentCommon.SayiToMetinSolaEkle(tarih1.Month, 2, "0") + "/" + KentCommon.SayiToMetinSolaEkle(tarih1.Year, 2, "0") + "', 'DD/MM/YYYY')"
      + " AND TO_DATE ( '" + KentCommon.SayiToMetinSolaEkle(tarih2.Day, 2, "0") + "/" + KentCommon.SayiToMetinSolaEkle(tarih2.Month, 2, "0") + "/" + KentCommon.SayiToMetinSolaEkle(tarih2.Year, 2, "0") + "', 'DD/MM/YYYY')";

   return val;
  }
  /******************************************************************/
  /* DATABASE HANGI KOLON TIPIM olursa olsun SELECT FROM ISLEMLERI  */
  /******************************************************************/
 }
}
