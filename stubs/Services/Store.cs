// Stand-in telephone server: what it keeps outside memory. Its tables: asterisk.users (the
// extensions and their names), asterisk.sip (their secrets) and asteriskcdrdb.cdr (one row per
// call); its files: a silent recording per answered call, and the update folder a tester fills.
using System.Text;
using MySqlConnector;

namespace Services;

/// <summary>
/// Each Store call opens its own MySQL connection through Open and builds its parameterized command
/// through Command, and disposes the connection before returning. The constructor creates the
/// recordings and update folders under the data folder. CdrRow carries one call row into WriteCdr,
/// which sets amaflags to 3 and accountcode to empty. RecordedCallsXml reads back only rows whose
/// userfield is not empty, and writes each column as an escaped element named after it.
/// </summary>
sealed class CdrRow {
    public DateTime CallDate;
    public string Clid, Src, Dst, DContext, Channel, DstChannel, LastApp, LastData, Disposition, UniqueId, UserField;
    public int Duration, BillSec;
}

sealed class Store {
    const string Connection = "server=127.0.0.1;user=asistan;password=asistan_db";

    public Store(string dataFolder) {
        RecordingsFolder = Path.Combine(dataFolder, "recordings");
        UpdateFolder = Path.Combine(dataFolder, "update");
        Directory.CreateDirectory(RecordingsFolder);
        Directory.CreateDirectory(UpdateFolder);
    }

    public string RecordingsFolder { get; }
    public string UpdateFolder { get; }

    static MySqlConnection Open() {
        var connection = new MySqlConnection(Connection);
        connection.Open();
        return connection;
    }

    static MySqlCommand Command(MySqlConnection connection, string sql, params (string Name, object Value)[] parameters) {
        var command = new MySqlCommand(sql, connection);
        foreach (var (name, value) in parameters) command.Parameters.AddWithValue(name, value);
        return command;
    }

    public bool SecretMatches(string extension, string secret) {
        using var connection = Open();
        object stored = Command(connection, "SELECT data FROM asterisk.sip WHERE id=@id AND keyword='secret'", ("@id", extension)).ExecuteScalar();
        return stored is string text && text == secret;
    }

    /// <summary>Every extension with its name, ordered by extension.</summary>
    public List<(string Extension, string Name)> Users() {
        var users = new List<(string, string)>();
        using var connection = Open();
        using var reader = Command(connection, "SELECT extension, name FROM asterisk.users ORDER BY extension").ExecuteReader();
        while (reader.Read()) users.Add((reader.GetString(0), reader.GetString(1)));
        return users;
    }

    public void WriteCdr(CdrRow row) {
        using var connection = Open();
        Command(connection,
            "INSERT INTO asteriskcdrdb.cdr (calldate, clid, src, dst, dcontext, channel, dstchannel, lastapp, lastdata, duration, billsec, disposition, amaflags, accountcode, uniqueid, userfield) " +
            "VALUES (@calldate, @clid, @src, @dst, @dcontext, @channel, @dstchannel, @lastapp, @lastdata, @duration, @billsec, @disposition, 3, '', @uniqueid, @userfield)",
            ("@calldate", row.CallDate), ("@clid", row.Clid), ("@src", row.Src), ("@dst", row.Dst), ("@dcontext", row.DContext),
            ("@channel", row.Channel), ("@dstchannel", row.DstChannel), ("@lastapp", row.LastApp), ("@lastdata", row.LastData),
            ("@duration", row.Duration), ("@billsec", row.BillSec), ("@disposition", row.Disposition), ("@uniqueid", row.UniqueId),
            ("@userfield", row.UserField)).ExecuteNonQuery();
    }

    /// <summary>The last ten recorded calls from src to dst, oldest first, as XML rows.</summary>
    public string RecordedCallsXml(string src, string dst) {
        var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<cdr>\n");
        var rows = new List<string>();
        using (var connection = Open())
        using (var reader = Command(connection,
            "SELECT calldate, src, dst, duration, billsec, disposition, uniqueid, userfield FROM asteriskcdrdb.cdr " +
            "WHERE src=@src AND dst=@dst AND userfield<>'' ORDER BY calldate DESC, uniqueid DESC LIMIT 10", ("@src", src), ("@dst", dst)).ExecuteReader()) {
            while (reader.Read()) {
                var row = new StringBuilder("  <call>");
                for (int i = 0; i < reader.FieldCount; i++) {
                    string value = reader.GetValue(i) is DateTime date ? date.ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(reader.GetValue(i));
                    row.Append('<').Append(reader.GetName(i)).Append('>').Append(System.Security.SecurityElement.Escape(value)).Append("</").Append(reader.GetName(i)).Append('>');
                }
                rows.Add(row.Append("</call>\n").ToString());
            }
        }
        rows.Reverse();
        rows.ForEach(r => xml.Append(r));
        return xml.Append("</cdr>\n").ToString();
    }

    /// <summary>A silent recording of the call's talking time: 8 kHz, 8-bit mono WAV.</summary>
    public void WriteRecording(string fileName, int seconds) {
        int samples = 8000 * seconds;
        using var writer = new BinaryWriter(File.Create(Path.Combine(RecordingsFolder, fileName)));
        writer.Write(Encoding.ASCII.GetBytes("RIFF"));
        writer.Write(36 + samples);
        writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
        writer.Write(16);
        writer.Write((short)1);
        writer.Write((short)1);
        writer.Write(8000);
        writer.Write(8000);
        writer.Write((short)1);
        writer.Write((short)8);
        writer.Write(Encoding.ASCII.GetBytes("data"));
        writer.Write(samples);
        writer.Write(Enumerable.Repeat((byte)128, samples).ToArray());
    }
}
