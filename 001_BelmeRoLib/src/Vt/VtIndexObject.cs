/*
 * Base for index descriptors, holding a name, Sira, the index kind and a column list. Kolonlar
 * starts null, so a list must be assigned before columns are added.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public abstract class VtIndexObject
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

  public VtIndexTur IndexTur
  {
   get;
   set;
  }

  public List<VtKolon> Kolonlar
  {
   get;
   set;
  }
 }
}
