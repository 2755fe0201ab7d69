/*
 * Builds the host from the root module, initializes the modules on the built services, then serves
 * static files, pages and controllers.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.MixingValveAuth.Host;

var builder = WebApplication.CreateBuilder(args);
var application = builder.Services.AddApplication<MixingValveAuthHostModule>();
var app = builder.Build();
application.Initialize(app.Services);
app.UseStaticFiles();
app.MapRazorPages();
app.MapControllers();
app.Run();
