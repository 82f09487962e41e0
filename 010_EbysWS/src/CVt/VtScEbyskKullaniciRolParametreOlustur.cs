/*
 * Generates the seed rows of the EBYSKULLANICIROLPARAMETRE tree as INSERT statements, mixing fixed
 * entries with entries read from EBYSBELGETUR. BelgeTurDoldur runs two queries and returns the
 * results as the GIDEN and OLUR tables of one DataSet. Insertsql calls it first, then lays out the
 * tree with each parent row ahead of its children in list order. Rows link through PARENTID, where
 * 0 marks a root, and SIRALAMANO gives each row's sort key. Nothing is executed here; the caller
 * receives the list.
 */
using BelmeRo.WS.Vt;
using System;
using System.Data;
using System.Collections.Generic;
using System.Transactions;

namespace Ebys.WS.CVt
{
    public class VtScEbyskKullaniciRolParametreOlustur
    {
        /// <summary>
        /// Reads document types from EBYSBELGETUR through VtIslem.ExecuteReader, once for TUR 2 and
        /// once for TUR 3, and returns both tables in a new DataSet. Each call queries the database
        /// again.
        /// </summary>
        public DataSet BelgeTurDoldur()
        {
            var Trans = new DataSet();

            // Both queries select the same column list, but Insertsql only reads MENUID and ADI
            // from it.
            var SelectStr = "SELECT  ID,KODU,ADI,TUR,YAZITIPI,KURUMICIDISI,ICERIK,MENUID FROM EBYSBELGETUR WHERE TUR=2";
            SelectStr += "ORDER BY ADI";
            System.Data.DataTable IdariBelge = new DataTable("GIDEN");
            IdariBelge = VtIslem.ExecuteReader(SelectStr);
            // The table returned by ExecuteReader replaces the one built on the line above, so the
            // name has to be set again. Insertsql looks the tables up by these exact names, and
            // with any other name its Tables[...] lookup would return null.
            IdariBelge.TableName = "GIDEN";

            var SelectStrOlur = "SELECT  ID,KODU,ADI,TUR,YAZITIPI,KURUMICIDISI,ICERIK,MENUID FROM EBYSBELGETUR WHERE TUR= 3";
            SelectStrOlur += "ORDER BY ADI";
            System.Data.DataTable OlurBelge = new DataTable("OLUR");
            OlurBelge = VtIslem.ExecuteReader(SelectStrOlur);
            OlurBelge.TableName = "OLUR";


            // A DataSet requires distinct table names, and GIDEN and OLUR differ, so both tables
            // can be added.
            Trans.Tables.Add(IdariBelge);
            Trans.Tables.Add(OlurBelge);

            return Trans;
        }
        /// <summary>
        /// Builds the full statement list from fixed rows, splicing the GIDEN and OLUR rows in
        /// under their group rows. An empty query result adds no statements for that group.
        /// </summary>
        public List<string> Insertsql()
        {
            var SqlList = new List<string>();
            // The database is queried once per Insertsql call, before any statement is added.
            var ds = BelgeTurDoldur();

            // Each row sets ID, PARENTID, ADI, ACIKLAMA (empty in every statement), TUR and
            // SIRALAMANO. TUR is 1 for the roots with PARENTID 0, 2 for most groups and 3 for most
            // leaves. This first root is the parent of the Gelen, Giden, Olur, Mesaj and Vekalet
            // groups.
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722231604,0,'İşlemler','',1,10)");
            // The next four rows use this group's ID as their PARENTID. Their SIRALAMANO values 41
            // and 42 place the two e-mail rows between 40 and 50.
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722232962,1722231604,'Gelen Evrak Oluştur','',2,20)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722232970,1722232962,'Gelen Evrak Ekle','',3,30)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722232979,1722232962,'Doküman Ekle','',3,40)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722232911,1722232962,'Elektronik Postadan Evrak Ekle(PTT-KEP)','',3,41)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722232912,1722232962,'Elektronik Postadan Evrak Ekle(TÜRK-KEP)','',3,42)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722232998,1722231604,'Giden Evrak Oluştur','',2,50)");
            // Adds one leaf per GIDEN row under group 1722232998. Every one gets SIRALAMANO 60, so
            // these leaves have no distinct sort key among themselves.
            for (var i = 0; i < ds.Tables["GIDEN"].Rows.Count; i++)
            {
                // MENUID becomes the ID, written unquoted as its ToString text, and a DBNull value
                // gives empty text there. Each single quote in ADI is doubled, so O'Neil becomes
                // 'O''Neil' and stays one SQL literal.
                SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(" + ds.Tables["GIDEN"].Rows[i]["MENUID"].ToString() + ",1722232998,'" + ds.Tables["GIDEN"].Rows[i]["ADI"].ToString().Replace("'", "''") + "','',3,60)");
            }

            // This group's SIRALAMANO is 0, so in an ascending sort it comes before its sibling
            // groups at 20, 50, 73 and 75.
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233006,1722231604,'Olur Yazısı Oluştur','',2,0)");
            // Follows the same pattern as the GIDEN loop, with parent 1722233006 and SIRALAMANO 70
            // for every row.
            for (var i = 0; i < ds.Tables["OLUR"].Rows.Count; i++)
            {
                SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(" + ds.Tables["OLUR"].Rows[i]["MENUID"].ToString() + ",1722233006,'" + ds.Tables["OLUR"].Rows[i]["ADI"].ToString().Replace("'", "''") + "','',3,70)");
            }

            // The Mesaj and Vekalet groups each have one TUR 3 child. Their values 73 to 76 fall
            // between the OLUR leaves at 70 and the next root at 80.
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722555555,1722231604,'Mesaj Gönder','',2,73)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722555556,1722555555,'Yeni Mesaj Yaz','',3,74)");

            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722299999,1722231604,'Genel Vekalet İşlemleri','',2,75)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722299991,1722299999,'Vekalet Giriş','',3,76)");

            // This is the second root. The rows down to 'Analiz Listesi' form its subtree, and
            // each group is followed by the leaves that point at it.
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233160,0,'Evrak Arama','',1,80)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233185,1722233160,'Gelen Evraklar','',2,90)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233189,1722233185,'Gelen Evrak Listesi','',3,100)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233199,1722233185,'Doküman Listesi','',3,110)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233205,1722233160,'Giden Evraklar','',2,120)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233210,1722233205,'Giden Evrak Listesi','',3,130)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233219,1722233205,'Gönderdiğim Giden Evrak Listesi','',3,140)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233224,1722233160,'Birime Havale Edilen Evraklar','',2,150)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233229,1722233224,'Havale Edilen Evrak Listesi','',3,160)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233235,1722233160,'Personele Havale Edilen Evraklar','',2,170)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233240,1722233235,'Personel Havale Evrak Listesi','',3,180)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233246,1722233235,'Bana Havale Edilen Evrak Listesi','',3,190)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233258,1722233160,'Belge İmza-Onay','',2,200)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233276,1722233258,'İmzaladığım Evrak Listesi','',3,220)");
            // IDs need not rise with SIRALAMANO: 1723365088 is given 223, which puts it after
            // 1723365097 at 222.
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1723365075,1722233160,'Yöneticiye Kontrole Gelen Evraklar','',2,221)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1723365097,1723365075,'Yönticiye Kontrol için Gelen Evrak Listesi','',3,222)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1723365088,1723365075,'Benim Yönticiye Kontrol için Gönderdiğim Evrak Listesi','',3,223)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233283,1722233160,'Encümen - Meclis Kararları','',2,230)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233302,1722233283,'Encümen Karar Listesi','',3,240)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233310,1722233283,'Meclis Karar Listesi','',3,250)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233320,1722233160,'Postalanan Evraklar','',2,260)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233329,1722233320,'Postaya Gönderilen Evrak Listesi','',3,270)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233334,1722233320,'Benim Postaya Gönderdiklerim','',3,280)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233340,1722233160,'Birim Arşiv Evrakları','',2,290)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233344,1722233340,'Birim Arşivindeki  Evrak Listesi','',3,300)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233350,1722233340,'Birim Arşivindeki  Evrak Listesi(Şema)','',3,310)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233357,1722233160,'Kişisel Arşiv Evrakları','',2,320)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233362,1722233357,'Kişisel Arşivimdeki Evrak Listesi','',3,330)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722233368,1722233357,'Kişisel Arşivimdeki Evrak Listesi(Şema)','',3,340)");
            // This row is TUR 3 but hangs directly from root 1722233160, so TUR does not always
            // equal depth in the tree.
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722664889,1722233160,'Analiz Listesi','',3,341)");


            // This is the third root. 'Vekalet Ver' and 'Kişisel Bilgilerim' below are TUR 3 rows
            // attached straight to it, with no TUR 2 group between.
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722234567,0,'Ayarlar','',1,350)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722234211,1722234567,'Birim Arşiv İşlemleri','',2,360)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722234216,1722234211,'Birim Arşivi Klasör Tanımlama','',3,370)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722234555,1722234211,'Tasfiye İşlemi','',3,371)");

            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722234219,1722234567,'Kişisel Arşiv İşlemleri','',2,380)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722234223,1722234219,'Kişisel Arşiv Klasör Tanımlama','',3,390)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722234227,1722234567,'Vekalet Ver','',3,400)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722234230,1722234567,'Kişisel Bilgilerim','',3,410)");

            // This is the fourth root. Names such as 'Gelen Evrak Oluştur' and 'Kişi Ekleye
            // Bilsin' recur with their own IDs, so ADI is not unique across the table.
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722361669,0,'Parametreler','',1,420)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722361599,1722361669,'Gelen Evrak Oluştur','',2,430)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722361610,1722361599,'Kişi Ekleye Bilsin','',3,440)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722361617,1722361599,'Kurum Ekleye Bilsin','',3,450)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722361622,1722361599,'DETSİS Kurum Ekleye Bilsin','',3,460)");


            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722361626,1722361669,'Doküman Ekleme','',2,470)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722361637,1722361626,'Kişi Ekleye Bilsin','',3,480)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722361643,1722361626,'Kurum Ekleye Bilsin','',3,490)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722361647,1722361626,'DETSİS Kurum Ekleye Bilsin','',3,500)");

            // Unlike the two groups above, this group has only two leaves and no 'Kurum Ekleye
            // Bilsin' row.
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722361651,1722361669,'Giden Evrak Oluşturma','',2,510)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722361656,1722361651,'Kişi Ekleye Bilsin','',3,520)");
            SqlList.Add("INSERT  INTO EBYSKULLANICIROLPARAMETRE (ID,PARENTID, ADI,ACIKLAMA,TUR,SIRALAMANO) VALUES(1722361660,1722361651,'DETSİS Kurum Ekleye Bilsin','',3,530)");

            // The list holds 62 fixed statements plus one for each GIDEN row and one for each OLUR
            // row.
            return SqlList;
        }
    }
}
