/*
 * Supplies the definition of an Oracle function that maps a numeric code to a Turkish label, built
 * in the same way as the other function definitions here. A VtFunction is named by ObjeAd, and its
 * Sql carries the full CREATE OR REPLACE statement. DorlezaVtObje builds a new object on each call
 * and keeps no state between calls. The PL/SQL is one flat run of separate IF statements over a
 * single parameter, so the list of codes is the whole logic. To add a code, add one more IF line
 * before the RETURN.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    /// <summary>
    /// Implements IVtObje by producing a function definition. The database object it describes is
    /// FN_NUMBAGIMSIZBOLUMYAPIKULAMAC, which is not the same as this class name.
    /// </summary>
    public class VtFn_NumBagimsizBolumKulAmac : IVtObje
    {
        /// <summary>
        /// Creates a fresh VtFunction, sets its name, appends the DDL text to Sql and returns it.
        /// No statement runs against a database in this method; the text is only carried in the
        /// returned object. Because the text uses CREATE OR REPLACE, running it again replaces an
        /// existing function of the same name rather than failing.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // ObjeAd repeats the function name written inside the CREATE statement below. The two
            // strings match, so a rename has to change both to keep them matching.
            var function = new VtFunction
            {
                ObjeAd = "FN_NUMBAGIMSIZBOLUMYAPIKULAMAC"
            };

            // The codes nest by digit prefix. 1 is 'Binalar', 11 and 12 branch under it,
            // four-digit codes such as 1211 'Otel' sit under 12, and six-digit codes such as
            // 121101 extend 1211. Nothing in the code uses this nesting, so an unlisted code like
            // 121199 returns NULL, not 'Otel'. nvl maps NULL to 0, so NULL and 0 both give
            // 'Bilinmeyen'. Every IF is tested because no ELSIF is used. Since the listed values
            // are all distinct, at most one assignment happens.
            function.Sql += @"CREATE OR REPLACE FUNCTION FN_NUMBAGIMSIZBOLUMYAPIKULAMAC
                     (  nBagimsizBolumYapiKulAmac Number)
  
                     RETURN VARCHAR2 AS
                     sBagimsizBolumYapiKulAmacAdi VARCHAR2(250);

                     BEGIN

                     IF nvl(nBagimsizBolumYapiKulAmac,0) =  0 THEN sBagimsizBolumYapiKulAmacAdi := 'Bilinmeyen'; END IF;
                     IF nBagimsizBolumYapiKulAmac =1 THEN sBagimsizBolumYapiKulAmacAdi:= 'Binalar'; END IF;
                     IF nBagimsizBolumYapiKulAmac =11 THEN sBagimsizBolumYapiKulAmacAdi:= 'İkamet Amaçlı'; END IF;
                     IF nBagimsizBolumYapiKulAmac =1110 THEN sBagimsizBolumYapiKulAmacAdi:= 'Mesken'; END IF;
                     IF nBagimsizBolumYapiKulAmac =1130 THEN sBagimsizBolumYapiKulAmacAdi:= 'Halka Açık İkamet Yerleri'; END IF;
                     IF nBagimsizBolumYapiKulAmac =113001 THEN sBagimsizBolumYapiKulAmacAdi:= 'Huzurevi '; END IF;
                     IF nBagimsizBolumYapiKulAmac =113002 THEN sBagimsizBolumYapiKulAmacAdi:= 'Öğrenci Yurdu'; END IF;
                     IF nBagimsizBolumYapiKulAmac =113003 THEN sBagimsizBolumYapiKulAmacAdi:= 'Misafirhane'; END IF;
                     IF nBagimsizBolumYapiKulAmac =113004 THEN sBagimsizBolumYapiKulAmacAdi:= 'Çocuk Yurdu'; END IF;
                     IF nBagimsizBolumYapiKulAmac =12 THEN sBagimsizBolumYapiKulAmacAdi:= 'İkamet Harici'; END IF;
                     IF nBagimsizBolumYapiKulAmac =1211 THEN sBagimsizBolumYapiKulAmacAdi:= 'Otel'; END IF;
                     IF nBagimsizBolumYapiKulAmac =121101 THEN sBagimsizBolumYapiKulAmacAdi:= '5 Yıldızlı Otel'; END IF;
                     IF nBagimsizBolumYapiKulAmac =121102 THEN sBagimsizBolumYapiKulAmacAdi:= '4 Yıldızlı Otel'; END IF;
IF nBagimsizBolumYapiKulAmac =121103 THEN sBagimsizBolumYapiKulAmacAdi:= '3 Yıldız Otel'; END IF;
IF nBagimsizBolumYapiKulAmac =121104 THEN sBagimsizBolumYapiKulAmacAdi:= 'Butik Otel'; END IF;
IF nBagimsizBolumYapiKulAmac =121105 THEN sBagimsizBolumYapiKulAmacAdi:= 'Apart Otel'; END IF;
IF nBagimsizBolumYapiKulAmac =121106 THEN sBagimsizBolumYapiKulAmacAdi:= 'Motel'; END IF;
IF nBagimsizBolumYapiKulAmac =121107 THEN sBagimsizBolumYapiKulAmacAdi:= 'Pansiyon'; END IF;
IF nBagimsizBolumYapiKulAmac =121108 THEN sBagimsizBolumYapiKulAmacAdi:= 'Restorant'; END IF;
IF nBagimsizBolumYapiKulAmac =1212 THEN sBagimsizBolumYapiKulAmacAdi:= 'Diğer Kısa Süreli Konaklama'; END IF;
IF nBagimsizBolumYapiKulAmac =121201 THEN sBagimsizBolumYapiKulAmacAdi:= 'Ucuz Otel (Hostel)'; END IF;
IF nBagimsizBolumYapiKulAmac =121202 THEN sBagimsizBolumYapiKulAmacAdi:= 'Dağ Barınağı'; END IF;
IF nBagimsizBolumYapiKulAmac =121203 THEN sBagimsizBolumYapiKulAmacAdi:= 'Tatil Kampı'; END IF;
IF nBagimsizBolumYapiKulAmac =1220 THEN sBagimsizBolumYapiKulAmacAdi:= 'Ofis ve İşyeri'; END IF;
IF nBagimsizBolumYapiKulAmac =122001 THEN sBagimsizBolumYapiKulAmacAdi:= 'Banka Şubesi'; END IF;
IF nBagimsizBolumYapiKulAmac =122002 THEN sBagimsizBolumYapiKulAmacAdi:= 'PTT'; END IF;
IF nBagimsizBolumYapiKulAmac =122003 THEN sBagimsizBolumYapiKulAmacAdi:= 'Belediye'; END IF;
IF nBagimsizBolumYapiKulAmac =122004 THEN sBagimsizBolumYapiKulAmacAdi:= 'Valilik/Kaymakamlık'; END IF;
IF nBagimsizBolumYapiKulAmac =122005 THEN sBagimsizBolumYapiKulAmacAdi:= 'Muhtarlık'; END IF;
IF nBagimsizBolumYapiKulAmac =122006 THEN sBagimsizBolumYapiKulAmacAdi:= 'Diplomatik/Konsüler Misyon'; END IF;
IF nBagimsizBolumYapiKulAmac =122007 THEN sBagimsizBolumYapiKulAmacAdi:= 'Nato Müttefik Karargah'; END IF;
IF nBagimsizBolumYapiKulAmac =122008 THEN sBagimsizBolumYapiKulAmacAdi:= 'Noter'; END IF;
IF nBagimsizBolumYapiKulAmac =122009 THEN sBagimsizBolumYapiKulAmacAdi:= 'Resmi Kurum'; END IF;
IF nBagimsizBolumYapiKulAmac =122010 THEN sBagimsizBolumYapiKulAmacAdi:= 'Dernek / Vakıf'; END IF;
IF nBagimsizBolumYapiKulAmac =1230 THEN sBagimsizBolumYapiKulAmacAdi:= 'Toptan ve Perakende Ticaret'; END IF;
IF nBagimsizBolumYapiKulAmac =123001 THEN sBagimsizBolumYapiKulAmacAdi:= 'Alışveriş Merkezi / AVM'; END IF;
IF nBagimsizBolumYapiKulAmac =123002 THEN sBagimsizBolumYapiKulAmacAdi:= 'Fuar Merkezi'; END IF;
IF nBagimsizBolumYapiKulAmac =123003 THEN sBagimsizBolumYapiKulAmacAdi:= 'Hipermarket / Süpermarket'; END IF;
IF nBagimsizBolumYapiKulAmac =123004 THEN sBagimsizBolumYapiKulAmacAdi:= 'Pasaj'; END IF;
IF nBagimsizBolumYapiKulAmac =123005 THEN sBagimsizBolumYapiKulAmacAdi:= 'Mağaza'; END IF;
IF nBagimsizBolumYapiKulAmac =123006 THEN sBagimsizBolumYapiKulAmacAdi:= 'Restorant Lokanta'; END IF;
IF nBagimsizBolumYapiKulAmac =123007 THEN sBagimsizBolumYapiKulAmacAdi:= 'Kargo / Nakliye'; END IF;
IF nBagimsizBolumYapiKulAmac =1241 THEN sBagimsizBolumYapiKulAmacAdi:= 'Ulaşım ve İletişim'; END IF;
IF nBagimsizBolumYapiKulAmac =124101 THEN sBagimsizBolumYapiKulAmacAdi:= 'Havaalanı'; END IF;
IF nBagimsizBolumYapiKulAmac =124102 THEN sBagimsizBolumYapiKulAmacAdi:= 'Tren Garı'; END IF;
IF nBagimsizBolumYapiKulAmac =124103 THEN sBagimsizBolumYapiKulAmacAdi:= 'Otobüs Terminali'; END IF;
IF nBagimsizBolumYapiKulAmac =124104 THEN sBagimsizBolumYapiKulAmacAdi:= 'Liman / İskele'; END IF;
IF nBagimsizBolumYapiKulAmac =124105 THEN sBagimsizBolumYapiKulAmacAdi:= 'Radyo ve Televizyon Yayın Yapıları'; END IF;
IF nBagimsizBolumYapiKulAmac =124106 THEN sBagimsizBolumYapiKulAmacAdi:= 'Santraller'; END IF;
IF nBagimsizBolumYapiKulAmac =124107 THEN sBagimsizBolumYapiKulAmacAdi:= 'Metro / Tramvay İstasyonu'; END IF;
IF nBagimsizBolumYapiKulAmac =124108 THEN sBagimsizBolumYapiKulAmacAdi:= 'Taksi Durağı'; END IF;
IF nBagimsizBolumYapiKulAmac =124109 THEN sBagimsizBolumYapiKulAmacAdi:= 'Otopark'; END IF;
IF nBagimsizBolumYapiKulAmac =1242 THEN sBagimsizBolumYapiKulAmacAdi:= 'Garaj Binaları'; END IF;
IF nBagimsizBolumYapiKulAmac =1251 THEN sBagimsizBolumYapiKulAmacAdi:= 'Sanayi'; END IF;
IF nBagimsizBolumYapiKulAmac =125101 THEN sBagimsizBolumYapiKulAmacAdi:= 'Fabrika'; END IF;
IF nBagimsizBolumYapiKulAmac =125102 THEN sBagimsizBolumYapiKulAmacAdi:= 'Montaj tesisleri'; END IF;
IF nBagimsizBolumYapiKulAmac =125103 THEN sBagimsizBolumYapiKulAmacAdi:= 'Atölye'; END IF;
IF nBagimsizBolumYapiKulAmac =125104 THEN sBagimsizBolumYapiKulAmacAdi:= 'Ardiye'; END IF;
IF nBagimsizBolumYapiKulAmac =1252 THEN sBagimsizBolumYapiKulAmacAdi:= 'Depolar'; END IF;
IF nBagimsizBolumYapiKulAmac =125201 THEN sBagimsizBolumYapiKulAmacAdi:= 'Silolar'; END IF;
IF nBagimsizBolumYapiKulAmac =125202 THEN sBagimsizBolumYapiKulAmacAdi:= 'Su deposu ve tankları'; END IF;
IF nBagimsizBolumYapiKulAmac =125203 THEN sBagimsizBolumYapiKulAmacAdi:= 'Petrol ve gaz depoları'; END IF;
IF nBagimsizBolumYapiKulAmac =125204 THEN sBagimsizBolumYapiKulAmacAdi:= 'Soğuk hava depoları'; END IF;
IF nBagimsizBolumYapiKulAmac =125205 THEN sBagimsizBolumYapiKulAmacAdi:= 'Özel amaçlı depolar'; END IF;
IF nBagimsizBolumYapiKulAmac =1261 THEN sBagimsizBolumYapiKulAmacAdi:= 'Kamu Eğlence Binaları'; END IF;
IF nBagimsizBolumYapiKulAmac =126101 THEN sBagimsizBolumYapiKulAmacAdi:= 'Sinema'; END IF;
IF nBagimsizBolumYapiKulAmac =126102 THEN sBagimsizBolumYapiKulAmacAdi:= 'Konser Salonu'; END IF;
IF nBagimsizBolumYapiKulAmac =126103 THEN sBagimsizBolumYapiKulAmacAdi:= 'Opera'; END IF;
IF nBagimsizBolumYapiKulAmac =126104 THEN sBagimsizBolumYapiKulAmacAdi:= 'Tiyatro'; END IF;
IF nBagimsizBolumYapiKulAmac =126105 THEN sBagimsizBolumYapiKulAmacAdi:= 'Toplantı / Çok Amaçlı Salonlar'; END IF;
IF nBagimsizBolumYapiKulAmac =126106 THEN sBagimsizBolumYapiKulAmacAdi:= 'Diskotek / Bar'; END IF;
IF nBagimsizBolumYapiKulAmac =126107 THEN sBagimsizBolumYapiKulAmacAdi:= 'Lokal / Sosyal Tesis'; END IF;
IF nBagimsizBolumYapiKulAmac =1262 THEN sBagimsizBolumYapiKulAmacAdi:= 'Müze ve Kütüphaneler'; END IF;
IF nBagimsizBolumYapiKulAmac =126201 THEN sBagimsizBolumYapiKulAmacAdi:= 'Müze'; END IF;
IF nBagimsizBolumYapiKulAmac =126202 THEN sBagimsizBolumYapiKulAmacAdi:= 'Sanat Galerisi'; END IF;
IF nBagimsizBolumYapiKulAmac =126203 THEN sBagimsizBolumYapiKulAmacAdi:= 'Kütüphane'; END IF;
IF nBagimsizBolumYapiKulAmac =126204 THEN sBagimsizBolumYapiKulAmacAdi:= 'Arşiv'; END IF;
IF nBagimsizBolumYapiKulAmac =126205 THEN sBagimsizBolumYapiKulAmacAdi:= 'Kültür Merkezi'; END IF;
IF nBagimsizBolumYapiKulAmac =1263 THEN sBagimsizBolumYapiKulAmacAdi:= 'Okul, Üniversite, Araştırma'; END IF;
IF nBagimsizBolumYapiKulAmac =126301 THEN sBagimsizBolumYapiKulAmacAdi:= 'Okul Öncesi Eğitim'; END IF;
IF nBagimsizBolumYapiKulAmac =126302 THEN sBagimsizBolumYapiKulAmacAdi:= 'İlk ve Orta Öğrenim'; END IF;
IF nBagimsizBolumYapiKulAmac =126303 THEN sBagimsizBolumYapiKulAmacAdi:= 'Mesleki Eğitim Okulları'; END IF;
IF nBagimsizBolumYapiKulAmac =126304 THEN sBagimsizBolumYapiKulAmacAdi:= 'Üniversite / Yüksekokul'; END IF;
IF nBagimsizBolumYapiKulAmac =126305 THEN sBagimsizBolumYapiKulAmacAdi:= 'Araştırma / Teknoloji Geliştirme'; END IF;
IF nBagimsizBolumYapiKulAmac =126306 THEN sBagimsizBolumYapiKulAmacAdi:= 'Engellli Eğitim Merkezi'; END IF;
IF nBagimsizBolumYapiKulAmac =126307 THEN sBagimsizBolumYapiKulAmacAdi:= 'Meteoroloji istasyonları'; END IF;
IF nBagimsizBolumYapiKulAmac =126308 THEN sBagimsizBolumYapiKulAmacAdi:= 'Rasathane'; END IF;
IF nBagimsizBolumYapiKulAmac =126309 THEN sBagimsizBolumYapiKulAmacAdi:= 'Dershane'; END IF;
IF nBagimsizBolumYapiKulAmac =126310 THEN sBagimsizBolumYapiKulAmacAdi:= 'Halk Eğitim Merkezi'; END IF;
IF nBagimsizBolumYapiKulAmac =126311 THEN sBagimsizBolumYapiKulAmacAdi:= 'Askeri / Polis'; END IF;
IF nBagimsizBolumYapiKulAmac =126312 THEN sBagimsizBolumYapiKulAmacAdi:= 'Sanat Okulu'; END IF;
IF nBagimsizBolumYapiKulAmac =1264 THEN sBagimsizBolumYapiKulAmacAdi:= 'Hastane ve Bakım Kuruluşları'; END IF;
IF nBagimsizBolumYapiKulAmac =126401 THEN sBagimsizBolumYapiKulAmacAdi:= 'Hastane'; END IF;
IF nBagimsizBolumYapiKulAmac =126402 THEN sBagimsizBolumYapiKulAmacAdi:= 'Silahlı kuvvetlere ve hapishanelere ait hastaneler'; END IF;
IF nBagimsizBolumYapiKulAmac =126403 THEN sBagimsizBolumYapiKulAmacAdi:= 'Kadın Doğum Hastanesi'; END IF;
IF nBagimsizBolumYapiKulAmac =126404 THEN sBagimsizBolumYapiKulAmacAdi:= 'Sanatoryum'; END IF;
IF nBagimsizBolumYapiKulAmac =126405 THEN sBagimsizBolumYapiKulAmacAdi:= 'Bakım Kuruluşları'; END IF;
IF nBagimsizBolumYapiKulAmac =126406 THEN sBagimsizBolumYapiKulAmacAdi:= 'Psikiyatri / Rehabilitasyon Merkezi'; END IF;
IF nBagimsizBolumYapiKulAmac =126407 THEN sBagimsizBolumYapiKulAmacAdi:= 'Kaplıca / Terapi Merkezi'; END IF;
IF nBagimsizBolumYapiKulAmac =126408 THEN sBagimsizBolumYapiKulAmacAdi:= 'Görüntüleme Merkezi'; END IF;
IF nBagimsizBolumYapiKulAmac =126409 THEN sBagimsizBolumYapiKulAmacAdi:= 'Diyaliz Merkezi'; END IF;
IF nBagimsizBolumYapiKulAmac =126410 THEN sBagimsizBolumYapiKulAmacAdi:= 'Poliklinik-Dispanser'; END IF;
IF nBagimsizBolumYapiKulAmac =126411 THEN sBagimsizBolumYapiKulAmacAdi:= 'Aile Sağlığı Merkezi'; END IF;
IF nBagimsizBolumYapiKulAmac =126412 THEN sBagimsizBolumYapiKulAmacAdi:= 'Toplum Sağlığı Merkezi'; END IF;
IF nBagimsizBolumYapiKulAmac =126413 THEN sBagimsizBolumYapiKulAmacAdi:= 'Kan Merkezi'; END IF;
IF nBagimsizBolumYapiKulAmac =126414 THEN sBagimsizBolumYapiKulAmacAdi:= 'Veteriner'; END IF;
IF nBagimsizBolumYapiKulAmac =126415 THEN sBagimsizBolumYapiKulAmacAdi:= 'Eczane'; END IF;
IF nBagimsizBolumYapiKulAmac =1265 THEN sBagimsizBolumYapiKulAmacAdi:= 'Spor'; END IF;
IF nBagimsizBolumYapiKulAmac =126501 THEN sBagimsizBolumYapiKulAmacAdi:= 'Spor Kompleksi'; END IF;
IF nBagimsizBolumYapiKulAmac =126502 THEN sBagimsizBolumYapiKulAmacAdi:= 'Yüzme Havuzu / Buz Pateni Sahası / Jimnastik Salonu / Tenis Kortu'; END IF;
IF nBagimsizBolumYapiKulAmac =126503 THEN sBagimsizBolumYapiKulAmacAdi:= '  Atış Poligonu'; END IF;
IF nBagimsizBolumYapiKulAmac =1271 THEN sBagimsizBolumYapiKulAmacAdi:= 'Tarım ve Hayvancılık'; END IF;
IF nBagimsizBolumYapiKulAmac =127101 THEN sBagimsizBolumYapiKulAmacAdi:= 'İkamet Harici Çiftlik Binaları'; END IF;
IF nBagimsizBolumYapiKulAmac =127102 THEN sBagimsizBolumYapiKulAmacAdi:= 'Ambar / Silo'; END IF;
IF nBagimsizBolumYapiKulAmac =127103 THEN sBagimsizBolumYapiKulAmacAdi:= 'Bitkisel Ürün Üretim ve İşleme'; END IF;
IF nBagimsizBolumYapiKulAmac =127104 THEN sBagimsizBolumYapiKulAmacAdi:= 'Hayvansal Ürün Üretim ve İşleme'; END IF;
IF nBagimsizBolumYapiKulAmac =127105 THEN sBagimsizBolumYapiKulAmacAdi:= 'Sera'; END IF;
IF nBagimsizBolumYapiKulAmac =1272 THEN sBagimsizBolumYapiKulAmacAdi:= 'İbadet veya Dini Faaliyetler'; END IF;
IF nBagimsizBolumYapiKulAmac =127201 THEN sBagimsizBolumYapiKulAmacAdi:= 'Cami'; END IF;
IF nBagimsizBolumYapiKulAmac =127202 THEN sBagimsizBolumYapiKulAmacAdi:= 'Cemevi'; END IF;
IF nBagimsizBolumYapiKulAmac =127203 THEN sBagimsizBolumYapiKulAmacAdi:= 'Kilise'; END IF;
IF nBagimsizBolumYapiKulAmac =127204 THEN sBagimsizBolumYapiKulAmacAdi:= 'Sinagog'; END IF;
IF nBagimsizBolumYapiKulAmac =127205 THEN sBagimsizBolumYapiKulAmacAdi:= 'Mescid'; END IF;
IF nBagimsizBolumYapiKulAmac =127206 THEN sBagimsizBolumYapiKulAmacAdi:= 'Dini Eğitim'; END IF;
IF nBagimsizBolumYapiKulAmac =127207 THEN sBagimsizBolumYapiKulAmacAdi:= 'Cenaze İşleri'; END IF;
IF nBagimsizBolumYapiKulAmac =1273 THEN sBagimsizBolumYapiKulAmacAdi:= 'Tarihi veya koruma altındaki abideler'; END IF;
IF nBagimsizBolumYapiKulAmac =127301 THEN sBagimsizBolumYapiKulAmacAdi:= 'Harabeler'; END IF;
IF nBagimsizBolumYapiKulAmac =127302 THEN sBagimsizBolumYapiKulAmacAdi:= 'Arkeolojik kazılar'; END IF;
IF nBagimsizBolumYapiKulAmac =127303 THEN sBagimsizBolumYapiKulAmacAdi:= 'Tarihi binalar'; END IF;
IF nBagimsizBolumYapiKulAmac =127304 THEN sBagimsizBolumYapiKulAmacAdi:= 'Heykeller'; END IF;
IF nBagimsizBolumYapiKulAmac =127305 THEN sBagimsizBolumYapiKulAmacAdi:= 'Anıtlar'; END IF;
IF nBagimsizBolumYapiKulAmac =127306 THEN sBagimsizBolumYapiKulAmacAdi:= 'Sanatsal ve Dekoratif İnşaatlar'; END IF;
IF nBagimsizBolumYapiKulAmac =127307 THEN sBagimsizBolumYapiKulAmacAdi:= 'Türbe / Şehitlik'; END IF;
IF nBagimsizBolumYapiKulAmac =1274 THEN sBagimsizBolumYapiKulAmacAdi:= 'Kamu Güvenliği ve Savunma'; END IF;
IF nBagimsizBolumYapiKulAmac =127401 THEN sBagimsizBolumYapiKulAmacAdi:= 'Polis'; END IF;
IF nBagimsizBolumYapiKulAmac =127402 THEN sBagimsizBolumYapiKulAmacAdi:= 'Silahlı Kuvvetler'; END IF;
IF nBagimsizBolumYapiKulAmac =127403 THEN sBagimsizBolumYapiKulAmacAdi:= 'Cezaevi/Tutukevi'; END IF;
IF nBagimsizBolumYapiKulAmac =127404 THEN sBagimsizBolumYapiKulAmacAdi:= 'Islahevleri'; END IF;
IF nBagimsizBolumYapiKulAmac =127405 THEN sBagimsizBolumYapiKulAmacAdi:= 'İtfaiye'; END IF;
                   
                     RETURN sBagimsizBolumYapiKulAmacAdi;
 
                     END;";

            // The parameter is a plain Number, so a fractional value such as 1211.5 matches no IF
            // and yields NULL. Labels are returned exactly as written in the list, and each one
            // fits the VARCHAR2(250) variable. The object is returned as the base VtObje type that
            // IVtObje.DorlezaVtObje declares.
            return function;
        }

    }
}
