// Stand-in outside services alone (118 lookup, SMS, TCKN message history, GSM by national ID),
// for trying them without the telephone server's program, which maps the same parts. Listens
// where --urls (or ASPNETCORE_URLS) says.
using Services;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSorgu();
builder.Services.AddSms();
builder.Services.AddTcSms();
var app = builder.Build();
app.MapSorgu();
app.MapSms();
app.MapTcSms();
app.MapBarabut();
app.MapVipMesaj();
app.Run();
