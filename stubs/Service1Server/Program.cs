// Stand-in for the Service1 SOAP web service that SyvaLin and ImportDiscovery call: serves
// /Service1.asmx on 127.0.0.1 at the port given as the first argument, over the data in data.txt
// (or the file given as the second argument).
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using SoapCore;

var port = args.Length > 0 ? args[0] : "8731";
var dataFile = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "data.txt");

var builder = WebApplication.CreateBuilder();
builder.WebHost.UseUrls("http://127.0.0.1:" + port);
builder.Services.AddSoapCore();
builder.Services.AddSingleton(new Service1Data(dataFile));
builder.Services.AddSingleton<IService1, Service1>();

var app = builder.Build();
// One request at a time, so the data and the locks in memory are never changed concurrently.
var gate = new SemaphoreSlim(1);
app.Use(async (context, next) =>
{
    await gate.WaitAsync();
    try { await next(); } finally { gate.Release(); }
});
((IApplicationBuilder)app).UseSoapEndpoint<IService1>("/Service1.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Run();
