// Stand-in for the CallTurk SMS web service (SmsService2, at api.callturk.com.tr): SendSms records
// a job in SmsJobs (db/outside.sql), GetReport answers the job's Report, which a tester sets.
using System.ServiceModel;
using SoapCore;

namespace Services;

[ServiceContract(Namespace = "http://tempuri.org/")]
public interface ISmsService2 {
    [OperationContract(Action = "http://tempuri.org/SendSms")]
    int SendSms(string UserName, string Password, string Header, string Number, string Message);

    [OperationContract(Action = "http://tempuri.org/GetReport")]
    string GetReport(string UserName, string Password, int JobId, long Number);
}

public class SmsService2 : ISmsService2 {
    /// <summary>The new job's id; a fault for a wrong user or password.</summary>
    public int SendSms(string UserName, string Password, string Header, string Number, string Message) {
        CheckAccount(UserName, Password);
        using var connection = OutsideDb.Open();
        var insert = OutsideDb.Command(connection, "INSERT INTO SmsJobs (UserName, Header, Number, Message, CreatedDate) VALUES (@user, @header, @number, @message, NOW())",
            ("@user", UserName), ("@header", Header ?? ""), ("@number", Number ?? ""), ("@message", Message ?? ""));
        insert.ExecuteNonQuery();
        return (int)insert.LastInsertedId;
    }

    /// <summary>The Report of this user's job to this number (the last ten digits compared); "" while it has none.</summary>
    public string GetReport(string UserName, string Password, int JobId, long Number) {
        CheckAccount(UserName, Password);
        using var connection = OutsideDb.Open();
        using var reader = OutsideDb.Command(connection, "SELECT Report FROM SmsJobs WHERE JobId=@job AND UserName=@user AND RIGHT(Number, 10)=RIGHT(@number, 10)",
            ("@job", JobId), ("@user", UserName), ("@number", Number.ToString())).ExecuteReader();
        if (!reader.Read()) throw new FaultException("Bu numaraya " + JobId + " numaralı gönderim bulunamadı.");
        return reader.IsDBNull(0) ? "" : reader.GetString(0);
    }

    static void CheckAccount(string userName, string password) {
        if (!OutsideDb.AccountMatches("sms", userName, password)) throw new FaultException("Kullanıcı adı veya şifre hatalı.");
    }
}

public static class SmsEndpoints {
    public static IServiceCollection AddSms(this IServiceCollection services) => services.AddSoapCore().AddSingleton<ISmsService2, SmsService2>();

    /// <summary>POST /SmsService2.asmx on api.callturk.com.tr (SOAP 1.1, XmlSerializer).</summary>
    public static void MapSms(this WebApplication app) {
        app.MapWhen(context => context.Request.Host.Host == "api.callturk.com.tr",
            branch => branch.UseSoapEndpoint<ISmsService2>("/SmsService2.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer));
    }
}
