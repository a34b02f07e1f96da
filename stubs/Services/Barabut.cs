// Stand-in for the barabut TCKN SMS API (at tckn.barabut.com) that SmsInfoTckn asks for a
// message's delivery count: POST /xml/syncreply/Query answers from BarabutReports (db/outside.sql).
using System.Security;
using System.Xml.Linq;

namespace Services;

public static class BarabutEndpoints {
    static readonly XNamespace Api = "TckApi";

    /// <summary>
    /// The question: &lt;Query xmlns="TckApi"&gt; with Credential/Username, Credential/Password
    /// and Id. The answer: Status/Description ("OK" or the error) and, when OK,
    /// ReportDetail/ReportDetailItem/CountDelivery, in the TckApi namespace.
    /// </summary>
    public static void MapBarabut(this WebApplication app) {
        app.MapPost("/xml/syncreply/Query", async (HttpRequest request) => {
            string id, description, detail = "";
            try {
                var question = XElement.Parse(await new StreamReader(request.Body).ReadToEndAsync());
                var credential = question.Element(Api + "Credential");
                id = (string)question.Element(Api + "Id") ?? "";
                if (credential == null || !OutsideDb.AccountMatches("barabut", (string)credential.Element(Api + "Username"), (string)credential.Element(Api + "Password"))) {
                    description = "Kullanıcı adı veya şifre hatalı.";
                } else {
                    using var connection = OutsideDb.Open();
                    object count = OutsideDb.Command(connection, "SELECT CountDelivery FROM BarabutReports WHERE Id=@id", ("@id", id)).ExecuteScalar();
                    description = count == null ? "Mesaj bulunamadı: " + id : "OK";
                    if (count != null)
                        detail = "<ReportDetail><ReportDetailItem><Id>" + SecurityElement.Escape(id) + "</Id><CountDelivery>" + count + "</CountDelivery></ReportDetailItem></ReportDetail>";
                }
            } catch (System.Xml.XmlException e) {
                description = "Geçersiz istek: " + e.Message;
            }
            string answer = "<QueryResponse xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns=\"TckApi\"><Status><Description>" +
                SecurityElement.Escape(description) + "</Description></Status>" + detail + "</QueryResponse>";
            return Results.Content(answer, "application/xml");
        }).RequireHost("tckn.barabut.com");
    }
}
