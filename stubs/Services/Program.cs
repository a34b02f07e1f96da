// Stand-in for the telephone server DraleRel talks to at its ServerIp: the SIP port (Pbx.cs, on
// UDP 127.0.0.1:5060) and the HTTPS pages on 127.0.0.1:443, which answer from the live calls and
// the server's tables. Two requests of its own let a tester play the outside caller:
//   /test/ring?ext=101&from=05321234567&name=Ali+Veli   rings the extension from that number
//   /test/hangup?from=05321234567                       the outside line with that number hangs up
// The certificate comes from DRALEREL_TLS_DIR (server.crt, server.key; made by scripts/setup.sh),
// recordings and update files live in DRALEREL_DATA_DIR.
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Services;

string tlsFolder = Environment.GetEnvironmentVariable("DRALEREL_TLS_DIR") ?? "/etc/dralerel-services";
string dataFolder = Environment.GetEnvironmentVariable("DRALEREL_DATA_DIR") ?? "/var/lib/dralerel-services";
var store = new Store(dataFolder);
var pbx = new Pbx(store);
pbx.Start(new IPEndPoint(IPAddress.Loopback, 5060));

var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var certificate = X509Certificate2.CreateFromPemFile(Path.Combine(tlsFolder, "server.crt"), Path.Combine(tlsFolder, "server.key"));
builder.WebHost.ConfigureKestrel(kestrel => {
    kestrel.Listen(IPAddress.Loopback, 443, listen => listen.UseHttps(certificate));
    kestrel.Listen(IPAddress.Loopback, 80);
});
builder.Services.AddSorgu();
builder.Services.AddSms();
builder.Services.AddTcSms();
var app = builder.Build();

IResult Text(string text) => Results.Text(text, "text/plain; charset=utf-8", Encoding.UTF8);

IResult FileFrom(string folder, string name, string contentType) {
    string path = Path.Combine(folder, Path.GetFileName(name ?? ""));
    return name != null && File.Exists(path) ? Results.File(path, contentType) : Results.NotFound();
}

app.MapGet("/presence.php", () => Text(pbx.Presence()));

app.MapGet("/agents.php", () => {
    var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<agents>\n");
    foreach (var (extension, name) in store.Users())
        xml.Append($"  <agent><extension>{System.Security.SecurityElement.Escape(extension)}</extension><name>{System.Security.SecurityElement.Escape(name)}</name></agent>\n");
    return Results.Text(xml.Append("</agents>\n").ToString(), "text/xml; charset=utf-8", Encoding.UTF8);
});

app.MapGet("/hangup.php", (string ext) => Text(pbx.HangupExtension(ext) + " call(s) hung up"));

app.MapGet("/redirect.php", (string channel, string ext) => Text(pbx.Redirect(channel, ext) ? "Redirected" : "No such call"));

app.MapGet("/dndon.php", (string ext) => {
    pbx.SetDoNotDisturb(ext, true);
    return Text("DND on");
});

app.MapGet("/dndoff.php", (string ext) => {
    pbx.SetDoNotDisturb(ext, false);
    return Text("DND off");
});

app.MapGet("/cdr.php", (string src, string dst) => Results.Text(store.RecordedCallsXml(src ?? "", dst ?? ""), "text/xml; charset=utf-8", Encoding.UTF8));

app.MapGet("/download.php", (string file) => FileFrom(store.RecordingsFolder, file, "audio/wav"));

app.MapGet("/asistan/update/{file}", (string file) => FileFrom(store.UpdateFolder, file, "application/octet-stream"));

app.MapGet("/test/ring", (string ext, string from, string name) => {
    string channel = pbx.RingFromOutside(ext, from ?? "", name);
    return channel == null ? Results.Conflict("extension " + ext + " is not registered") : Text(channel);
});

app.MapGet("/test/hangup", (string from) => Text(pbx.HangupOutside(from) + " call(s) hung up"));

app.MapSorgu();
app.MapSms();
app.MapTcSms();
app.MapBarabut();
app.MapVipMesaj();
app.Run();
