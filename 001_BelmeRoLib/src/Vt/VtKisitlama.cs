/*
 * Base for constraint descriptors, with a public Ad, Sira and Tur. RefTablo, TabloKolon, RefKolon
 * and KisitlamaDurum are protected, and each subclass makes public only the ones its kind uses.
 */
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public abstract class VtKisitlama
 {
  public string Ad
  {
   get;
   set;
  }

  public short Sira
  {
   get;
   set;
  }

  public VtKisitlamaTur Tur
  {
   get;
   set;
  }

  protected string RefTablo
  {
   get;
   set;
  }

  protected VtKolon TabloKolon
  {
   get;
   set;
  }

  protected string RefKolon
  {
   get;
   set;
  }

  protected string KisitlamaDurum
  {
   get;
   set;
  }
 }
}
