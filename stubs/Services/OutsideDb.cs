// Stand-in outside services (118 lookup, SMS, TCKN message history, GSM by national ID): their
// access to their own tables in the database `outside` (db/outside.sql), which a tester fills.
using MySqlConnector;

namespace Services;

static class OutsideDb {
    const string Connection = "server=127.0.0.1;user=asistan;password=asistan_db;database=outside;Character Set=utf8mb4";

    public static MySqlConnection Open() {
        var connection = new MySqlConnection(Connection);
        connection.Open();
        return connection;
    }

    public static MySqlCommand Command(MySqlConnection connection, string sql, params (string Name, object Value)[] parameters) {
        var command = new MySqlCommand(sql, connection);
        foreach (var (name, value) in parameters) command.Parameters.AddWithValue(name, value);
        return command;
    }

    /// <summary>Whether Accounts has this user with this password for the service.</summary>
    public static bool AccountMatches(string service, string userName, string password) {
        using var connection = Open();
        object stored = Command(connection, "SELECT Password FROM Accounts WHERE Service=@service AND UserName=@user",
            ("@service", service), ("@user", userName ?? "")).ExecuteScalar();
        return stored is string text && text == password;
    }
}
