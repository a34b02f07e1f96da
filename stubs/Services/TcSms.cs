// Stand-in for the smartmessage web service (at api2.smartmessage-engage.com) that SmsInfoTckn
// asks for the message history of a national ID: GETMSGHISTORY answers from SmartMessageHistory
// (db/outside.sql).
using System.Globalization;
using System.ServiceModel;
using System.Xml.Linq;
using SoapCore;

namespace Services;

[ServiceContract(Namespace = "http://tempuri.org/")]
public interface ISmartMessageService {
    [OperationContract(Action = "http://tempuri.org/GETMSGHISTORY")]
    string GETMSGHISTORY(string xml);
}

public class SmartMessageService : ISmartMessageService {
    /// <summary>
    /// The question: &lt;GETMSGHISTORY&gt; with USR, PWD, TA (the national ID), C_LIST/CID and
    /// SDATE/FDATE (dd.MM.yyyy HH:mm:ss). The answer: EXP ("OK" or the error) and MSG_LIST with a
    /// MSG (MSGID, CID, SDATE, ST, RESULT) per message to that ID on those channels in that time.
    /// </summary>
    public string GETMSGHISTORY(string xml) {
        var answer = new XElement("GETMSGHISTORY");
        try {
            var question = XElement.Parse(xml ?? "");
            if (!OutsideDb.AccountMatches("smartmessage", (string)question.Element("USR"), (string)question.Element("PWD")))
                return Error(answer, "Kullanıcı adı veya şifre hatalı.");
            var from = DateTime.ParseExact((string)question.Element("SDATE"), "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            var to = DateTime.ParseExact((string)question.Element("FDATE"), "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            var channels = question.Descendants("CID").Select(c => c.Value).ToHashSet();
            var list = new XElement("MSG_LIST");
            using var connection = OutsideDb.Open();
            using var reader = OutsideDb.Command(connection, "SELECT MsgId, Cid, SentDate, St, Result FROM SmartMessageHistory WHERE Tckn=@tckn AND SentDate BETWEEN @from AND @to ORDER BY SentDate",
                ("@tckn", (string)question.Element("TA") ?? ""), ("@from", from), ("@to", to)).ExecuteReader();
            while (reader.Read()) {
                if (!channels.Contains(reader.GetString(1))) continue;
                list.Add(new XElement("MSG", new XElement("MSGID", reader.GetString(0)), new XElement("CID", reader.GetString(1)),
                    new XElement("SDATE", reader.GetDateTime(2).ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture)),
                    new XElement("ST", reader.GetString(3)), new XElement("RESULT", reader.GetString(4))));
            }
            answer.Add(new XElement("EXP", "OK"), list);
            return answer.ToString(SaveOptions.DisableFormatting);
        } catch (Exception e) when (e is System.Xml.XmlException || e is FormatException || e is ArgumentNullException) {
            return Error(answer, "Geçersiz istek: " + e.Message);
        }
    }

    static string Error(XElement answer, string message) {
        answer.Add(new XElement("EXP", message));
        return answer.ToString(SaveOptions.DisableFormatting);
    }
}

public static class TcSmsEndpoints {
    public static IServiceCollection AddTcSms(this IServiceCollection services) => services.AddSoapCore().AddSingleton<ISmartMessageService, SmartMessageService>();

    /// <summary>POST /Service.asmx on api2.smartmessage-engage.com (SOAP 1.1, XmlSerializer).</summary>
    public static void MapTcSms(this WebApplication app) {
        app.MapWhen(context => context.Request.Host.Host == "api2.smartmessage-engage.com",
            branch => branch.UseSoapEndpoint<ISmartMessageService>("/Service.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer));
    }
}
