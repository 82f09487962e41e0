/*
 * Abstract base for database objects, holding a name, a kind and a schema. Its column, index,
 * constraint and Sql members are protected, and each subclass republishes only the ones it needs.
 * SequenceVarMi starts false and LogVarMi starts true. The three lists stay null unless a subclass
 * creates them, as VtTable does.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BelmeRo.Lib.CLib;
using Kent.Common;
using SqlDBNull = System.DBNull;
using System.Dynamic;

namespace BelmeRo.Lib.Vt
{
 public abstract class VtObje
 {
  public string ObjeAd
  {
   get;
   set;
  }

  public VtObjeTur Tur
  {
   get;
   set;
  }

  public string SchemaAd
  {
   get;
   set;
  }

  protected List<VtKolon> Kolonlar
  {
   get;
   set;
  }

  protected List<VtIndexObject> Indexler
  {
   get;
   set;
  }

  protected List<VtKisitlama> Kisitlamalar
  {
   get;
   set;
  }

  protected string Sql
  {
   get;
   set;
  }


  public bool SequenceVarMi
  {
   get;
   set;
  } = false;


  public bool LogVarMi
  {
   get;
   set;
  } = true;
 } // SINIF objesi bitti: VtObje
}
