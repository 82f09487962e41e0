/*
 * Describes a database function as a VtObje whose Tur is fixed to FUNCTION at construction. The
 * protected Sql of the base is republished as a public property that reads and writes the same
 * base storage.
 */
using System;
using BelmeRo.Lib.CLib;
using System.Data.SqlClient;
using SqlDBNull = System.DBNull;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtFunction : VtObje
 {
  public VtFunction()
  {
   this.Tur = VtObjeTur.FUNCTION;
  }

  /*************************************/
  /* FUNCTION'A AIT OZELLILER BALANGIC   */
  /*************************************/
  public new string Sql
  {
   get
   {
    return base.Sql;
   }
   set
   {
    base.Sql = value;
   }
  }
  /*************************************/
  /* FUNCTION'A AIT OZELLILER BITIS   */
  /*************************************/
 }
}
