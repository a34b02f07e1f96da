// Stand-in for the VipMesaj library KimlikNodanTelefonSorgula: the GSM numbers of national IDs,
// per operator. It posts the question as XML to https://<host>/KimlikNodanTelefon, where the
// stand-in service (stubs/Services/VipMesaj.cs) answers from its own table.
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using KimlikNodanTelefonSorgula.Model;

namespace KimlikNodanTelefonSorgula.Model
{
    public enum OperatorId { Turkcell, Vodafone, Turktelekom }

    /// <summary>The numbers one operator has for one national ID.</summary>
    public class KimlikSonucu
    {
        public long KimlikNo;
        public OperatorId Operator;
        public List<long> Numaralar = new List<long>();
    }

    public class ApiCevabı
    {
        public List<KimlikSonucu> Sonuçlar = new List<KimlikSonucu>();
    }

    /// <summary>One number per row; Operator is the operator's name ("Türk Telekom" for Turktelekom).</summary>
    public class TabloSatırı
    {
        public long KimlikNo;
        public string Operator;
        public long Numara;
    }
}

namespace KimlikNodanTelefonSorgula
{
    public static class VipMesaj
    {
        /// <summary>
        /// Asks the service for the numbers of every ID with every operator. An answer with an
        /// error (e.g. wrong user or password) throws, with the service's message.
        /// </summary>
        public static async Task<ApiCevabı> TcKimlikNumarasındanTelefonSorgulaAsync(HashSet<long> kimlikNumaraları, HashSet<OperatorId> operatorler, string kullanıcıAdı, string parola, string host)
        {
            var soru = new XElement("Sorgu",
                new XElement("KullaniciAdi", kullanıcıAdı),
                new XElement("Parola", parola),
                kimlikNumaraları.Select(k => new XElement("KimlikNo", k)),
                operatorler.Select(o => new XElement("Operator", o)));
            var istek = WebRequest.CreateHttp("https://" + host + "/KimlikNodanTelefon");
            istek.Method = "POST";
            istek.ContentType = "application/xml; charset=utf-8";
            byte[] gövde = Encoding.UTF8.GetBytes(soru.ToString());
            using (var akış = await istek.GetRequestStreamAsync().ConfigureAwait(false))
                await akış.WriteAsync(gövde, 0, gövde.Length).ConfigureAwait(false);
            string metin;
            using (var yanıt = await istek.GetResponseAsync().ConfigureAwait(false))
            using (var okuyucu = new StreamReader(yanıt.GetResponseStream(), Encoding.UTF8))
                metin = await okuyucu.ReadToEndAsync().ConfigureAwait(false);
            var cevap = XElement.Parse(metin);
            string hata = (string)cevap.Element("Hata");
            if (!string.IsNullOrEmpty(hata))
                throw new InvalidOperationException("VipMesaj: " + hata);
            var sonuç = new ApiCevabı();
            foreach (var s in cevap.Elements("Sonuc"))
            {
                sonuç.Sonuçlar.Add(new KimlikSonucu
                {
                    KimlikNo = (long)s.Element("KimlikNo"),
                    Operator = (OperatorId)Enum.Parse(typeof(OperatorId), (string)s.Element("Operator")),
                    Numaralar = s.Elements("Numara").Select(n => (long)n).ToList()
                });
            }
            return sonuç;
        }

        /// <summary>The answer as rows for a table: one row per number.</summary>
        public static List<TabloSatırı> ApiCevabındanTabloUyumluVeriOluştur(ApiCevabı cevap)
        {
            return cevap.Sonuçlar.SelectMany(s => s.Numaralar.Select(n => new TabloSatırı
            {
                KimlikNo = s.KimlikNo,
                Operator = s.Operator == OperatorId.Turktelekom ? "Türk Telekom" : s.Operator.ToString(),
                Numara = n
            })).ToList();
        }
    }
}
