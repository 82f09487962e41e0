/*
 * Describes a script as a VtObje whose Tur is fixed to SCRIPT. The protected base Sql is made
 * public through a hiding property, so reads and writes go to the same base storage.
 */
using System;
using System.Data.SqlClient;
using BelmeRo.Lib.CLib;
using Kent.Common;
using SqlDBNull = System.DBNull;
using System.Dynamic;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtScript : VtObje
 {
  public VtScript()
  {
   this.Tur = VtObjeTur.SCRIPT;
  }

  /*************************************/
  /* SCRIPT'E AIT OZELLILER BALANGIC   */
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
  /* SCRIPT'E AIT OZELLILER BITIS   */
  /*************************************/
 } // SINIF objesi bitti: VtScript
}
