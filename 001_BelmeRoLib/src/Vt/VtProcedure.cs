/*
 * Describes a stored procedure as a VtObje whose Tur is fixed to PROCEDURE. Its body text lives in
 * the base Sql, which is made public here through a hiding property over the same storage.
 */
using System;
using BelmeRo.Lib.CLib;
using System.Data.SqlClient;
using SqlDBNull = System.DBNull;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtProcedure : VtObje
 {
  public VtProcedure()
  {
   this.Tur = VtObjeTur.PROCEDURE;
  }

  /*************************************/
  /* PROCEDURE'A AIT OZELLILER BALANGIC   */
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
  /* PROCEDURE'A AIT OZELLILER BITIS   */
  /*************************************/
 }
}
