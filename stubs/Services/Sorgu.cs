// Stand-in for the 118 directory lookup web service (SorguService, at api.sorgu.example and
// api.directory-query.example): CheckNameDt answers from Directory118 and remembers each query in
// Queries118 (db/outside.sql).
using System.Data;
using System.Globalization;
using System.ServiceModel;
using SoapCore;

namespace Services;

[ServiceContract(Namespace = "http://tempuri.org/")]
public interface ISorguService {
    [OperationContract(Action = "http://tempuri.org/CheckNameDt")]
    DataTable CheckNameDt(string UserName, string Password, string FirstName, string LastName, int CityId, string Type, string Opsx, bool ReQuery, string Description);
}

public class SorguService : ISorguService {
    /// <summary>
    /// A table named "Error" (ExtendedProperties["Error"]) for a wrong user or password;
    /// "OldRecords" (ExtendedProperties["LastQueryDate"], dd.MM.yyyy) when this user made the same
    /// query before and ReQuery is false; else "NewRecords". Rows: the matching directory entries.
    /// </summary>
    public DataTable CheckNameDt(string UserName, string Password, string FirstName, string LastName, int CityId, string Type, string Opsx, bool ReQuery, string Description) {
        var table = new DataTable("NewRecords");
        foreach (string column in new[] { "Name", "SurName", "Operator", "City", "District", "Number", "Addres" })
            table.Columns.Add(column, typeof(string));
        if (!OutsideDb.AccountMatches("sorgu", UserName, Password)) {
            table.TableName = "Error";
            table.ExtendedProperties["Error"] = "Kullanıcı adı veya şifre hatalı.";
            return table;
        }
        var key = new (string, object)[] { ("@user", UserName), ("@type", Type ?? ""), ("@name", FirstName ?? ""), ("@surname", LastName ?? ""),
            ("@city", CityId), ("@ops", Opsx ?? ""), ("@description", Description ?? "") };
        using var connection = OutsideDb.Open();
        object last = OutsideDb.Command(connection, "SELECT MAX(QueryDate) FROM Queries118 WHERE UserName=@user AND Type=@type AND Name=@name AND SurName=@surname AND CityId=@city AND Ops=@ops", key).ExecuteScalar();
        if (last is DateTime date && !ReQuery) {
            table.TableName = "OldRecords";
            table.ExtendedProperties["LastQueryDate"] = date.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
        } else {
            OutsideDb.Command(connection, "INSERT INTO Queries118 (UserName, Type, Name, SurName, CityId, Ops, Description, QueryDate) VALUES (@user, @type, @name, @surname, @city, @ops, @description, NOW())", key).ExecuteNonQuery();
        }
        using var reader = OutsideDb.Command(connection,
            "SELECT Name, SurName, Operator, City, District, Number, Addres FROM Directory118 WHERE Type=@type AND CityId=@city " +
            "AND Name=@name AND SurName=@surname AND (@ops='-Tümü-' OR Operator=@ops) ORDER BY RecId", key).ExecuteReader();
        while (reader.Read()) {
            var row = table.NewRow();
            for (int i = 0; i < reader.FieldCount; i++) row[i] = reader.IsDBNull(i) ? "" : reader.GetString(i);
            table.Rows.Add(row);
        }
        return table;
    }
}

public static class SorguEndpoints {
    static readonly string[] Hosts = { "api.sorgu.example", "api.directory-query.example" };

    public static IServiceCollection AddSorgu(this IServiceCollection services) => services.AddSoapCore().AddSingleton<ISorguService, SorguService>();

    /// <summary>POST /Service.asmx on the two directory hosts (SOAP 1.1, XmlSerializer).</summary>
    public static void MapSorgu(this WebApplication app) {
        app.MapWhen(context => Hosts.Contains(context.Request.Host.Host),
            branch => branch.UseSoapEndpoint<ISorguService>("/Service.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer));
    }
}
