// Stand-in for the VipMesaj query service (at sorgu.vipmesaj.com) that the library
// KimlikNodanTelefonSorgula (stubs/KimlikNodanTelefonSorgula) asks for the GSM numbers of national
// IDs: POST /KimlikNodanTelefon answers from VipMesajNumbers (db/outside.sql).
using System.Xml.Linq;

namespace Services;

public static class VipMesajEndpoints {
    /// <summary>
    /// The question: &lt;Sorgu&gt; with KullaniciAdi, Parola, a KimlikNo per ID and an Operator
    /// (Turkcell, Vodafone, Turktelekom) per operator. The answer: &lt;Cevap&gt; with a Sonuc
    /// (KimlikNo, Operator, a Numara per number) per ID and operator that has numbers, or Hata.
    /// </summary>
    public static void MapVipMesaj(this WebApplication app) {
        app.MapPost("/KimlikNodanTelefon", async (HttpRequest request) => {
            var answer = new XElement("Cevap");
            try {
                var question = XElement.Parse(await new StreamReader(request.Body).ReadToEndAsync());
                if (!OutsideDb.AccountMatches("vipmesaj", (string)question.Element("KullaniciAdi"), (string)question.Element("Parola"))) {
                    answer.Add(new XElement("Hata", "Kullanıcı adı veya şifre hatalı."));
                } else {
                    using var connection = OutsideDb.Open();
                    foreach (long id in question.Elements("KimlikNo").Select(k => (long)k))
                        foreach (string op in question.Elements("Operator").Select(o => o.Value)) {
                            var numbers = new List<long>();
                            using (var reader = OutsideDb.Command(connection, "SELECT Number FROM VipMesajNumbers WHERE Tckn=@id AND Operator=@op ORDER BY Number", ("@id", id), ("@op", op)).ExecuteReader())
                                while (reader.Read()) numbers.Add(reader.GetInt64(0));
                            if (numbers.Count > 0)
                                answer.Add(new XElement("Sonuc", new XElement("KimlikNo", id), new XElement("Operator", op), numbers.Select(n => new XElement("Numara", n))));
                        }
                }
            } catch (Exception e) when (e is System.Xml.XmlException || e is FormatException) {
                answer.Add(new XElement("Hata", "Geçersiz istek: " + e.Message));
            }
            return Results.Content(answer.ToString(), "application/xml");
        }).RequireHost("sorgu.vipmesaj.com");
    }
}
