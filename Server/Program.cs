using Microsoft.EntityFrameworkCore;
using Server;
using Server.Hubs;
using Shared.Data.DbContexts;

var builder = WebApplication.CreateBuilder(args);
// Serves Server.Client's files from the build output in every environment, not only Development.
builder.WebHost.UseStaticWebAssets();

// Database:Provider picks SQLite (the default) or SQL Server; each has its own migrations assembly.
var provider = builder.Configuration["Database:Provider"] ?? "Sqlite";
var connectionString = builder.Configuration.GetConnectionString("App") ?? "Data Source=app.db";
builder.Services.AddScoped<EntityChangedInterceptor>();
builder.Services.AddDbContext<AppDbContext>((sp, options) =>
{
    if (provider == "SqlServer")
        options.UseSqlServer(connectionString, o => o.MigrationsAssembly("Migrations.SqlServer"));
    else
        options.UseSqlite(connectionString, o => o.MigrationsAssembly("Migrations.Sqlite"));
    options.AddInterceptors(sp.GetRequiredService<EntityChangedInterceptor>());
});
builder.Services.AddSignalR(o => o.MaximumReceiveMessageSize = null);
builder.Services.AddServerServices();

var app = builder.Build();

using (var scope = app.Services.CreateScope())
    scope.ServiceProvider.GetRequiredService<AppDbContext>().Database.Migrate();

app.UseBlazorFrameworkFiles("/scan-terminal");
app.UseStaticFiles();
app.MapHub<ServiceHub>(ServiceHub.Path);
// The scan terminal compares its own build version with this one and reloads when it is older.
app.MapGet("/api/version", () => typeof(Program).Assembly.GetName().Version!.ToString());
app.MapFallbackToFile("scan-terminal/{*path:nonfile}", "scan-terminal/index.html");

app.Run();

public partial class Program;
