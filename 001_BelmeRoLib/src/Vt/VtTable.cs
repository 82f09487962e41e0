/*
 * Describes a table. The constructor sets Tur to TABLE, creates empty column, index and constraint
 * lists, and builds ten standard column descriptors, each held in its own property. These are an
 * ID primary key, LINKID, first-save and last-save user and date columns, and four LOG columns.
 * They are not added to Kolonlar here, so Kolonlar holds only the columns callers add. The
 * protected base lists are republished through hiding properties that read and write the same
 * storage.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics.Eventing.Reader;
using BelmeRo.Lib.CLib;
using SqlDBNull = System.DBNull;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtTable : VtObje, IVtTable
 {
  public VtTable()
  {
   this.Tur = VtObjeTur.TABLE;
   // Creating the lists here lets callers add to Kolonlar, Indexler and Kisitlamalar straight
   // away. A list assigned through a setter replaces the one the base class holds.
   this.Kolonlar = new List<VtKolon>();
   this.Indexler = new List<VtIndexObject>();
   this.Kisitlamalar = new List<VtKisitlama>();

   // ID is a NUMBER with Precision 18 and is both primary key and NotNull. All the other standard
   // columns leave PK and NotNull at false.
   this.Id =
    new VtKolonNumber()
    {
     ColumnName = "ID",
     Precision = 18,
     PK = true,
     NotNull = true,
    };

   // LOGISLEMNO is the only text column among the standard ones, a VARCHAR2 of Size 60 with
   // ByteChar left null.
   this.LogIslemNo =
    new VtKolonVarChar2()
    {
     ColumnName = "LOGISLEMNO",
     Size = 60
    };

   this.LogIslemTuru =
    new VtKolonNumber()
    {
     ColumnName = "LOGISLEMTURU",
     Precision = 2
    };

   this.LinkId =
    new VtKolonNumber()
    {
     ColumnName = "LINKID",
     Precision = 18
    };

   this.IlkKayitKullaniciId =
    new VtKolonNumber()
    {
     ColumnName = "ILKKAYITKULLANICIID",
     Precision = 18,
    };

   // The date columns set only a name, since VtKolonDate exposes no size or precision.
   this.IlkKayitTarihi =
    new VtKolonDate()
    {
     ColumnName = "ILKKAYITTARIHI",
    };

   this.SonKayitKullaniciId =
    new VtKolonNumber()
    {
     ColumnName = "SONKAYITKULLANICIID",
     Precision = 18,
    };

   this.SonKayitTarihi =
    new VtKolonDate()
    {
     ColumnName = "SONKAYITTARIHI",
    };

   this.LogIslemTarihi =
     new VtKolonDate()
     {
      ColumnName = "LOGISLEMTARIHI"
     };

   this.LogKullaniciId =
    new VtKolonNumber()
    {
     ColumnName = "LOGKULLANICIID",
     Precision = 18,
    };
  }

  /*************************************/
  /* TABLE'A AIT OZELLILER BALANGIC   */
  /*************************************/
  public new List<VtKolon> Kolonlar
  {
   get
   {
    return base.Kolonlar;
   }
   set
   {
    base.Kolonlar = value;
   }
  }

  public new List<VtIndexObject> Indexler
  {
   get
   {
    return base.Indexler;
   }
   set
   {
    base.Indexler = value;
   }
  }

  public new List<VtKisitlama> Kisitlamalar
  {
   get
   {
    return base.Kisitlamalar;
   }
   set
   {
    base.Kisitlamalar = value;
   }
  }

  public VtKolon Id
  {
   get;
   set;
  }

  public VtKolon LinkId
  {
   get;
   set;
  }

  public VtKolon IlkKayitKullaniciId
  {
   get;
   set;
  }

  public VtKolon IlkKayitTarihi
  {
   get;
   set;
  }

  public VtKolon SonKayitKullaniciId
  {
   get;
   set;
  }

  public VtKolon SonKayitTarihi
  {
   get;
   set;
  }

  public VtKolon LogIslemNo
  {
   get;
   set;
  }

  public VtKolon LogIslemTuru
  {
   get;
   set;
  }

  public VtKolon LogIslemTarihi
  {
   get;
   set;
  }

  public VtKolon LogKullaniciId
  {
   get;
   set;
  }
  /*************************************/
  /* TABLE'A AIT OZELLILER BITIS   */
  /*************************************/
 }
}
