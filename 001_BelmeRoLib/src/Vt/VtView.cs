/*
 * Describes a view as a VtObje whose Tur is fixed to VIEW. Its query text lives in the base Sql,
 * which is made public here through a hiding property over the same storage.
 */
using System;
using System.Data.SqlClient;
using BelmeRo.Lib.CLib;
using Kent.Common;
using SqlDBNull = System.DBNull;
using System.Dynamic;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtView : VtObje
 {
  public VtView()
  {
   this.Tur = VtObjeTur.VIEW;
  }

  /*************************************/
  /* VIEW'A AIT OZELLILER BALANGIC   */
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
  /* VIEW'A AIT OZELLILER BITIS   */
  /*************************************/
 } // SINIF objesi bitti: VtView
}
