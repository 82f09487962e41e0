/*
 * Describes a trigger as a VtObje whose Tur is fixed to TRIGGER. The protected base Sql is made
 * public through a hiding property that reads and writes the same base storage.
 */
using System;
using BelmeRo.Lib.CLib;
using System.Data.SqlClient;
using SqlDBNull = System.DBNull;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtTrigger : VtObje
 {
  public VtTrigger()
  {
   this.Tur = VtObjeTur.TRIGGER;
  }

  /*************************************/
  /* TRIGGER'A AIT OZELLILER BALANGIC   */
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
  /* TRIGGER'A AIT OZELLILER BITIS   */
  /*************************************/
 }
}
