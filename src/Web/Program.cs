/*
 * Top-level startup for the web app. It registers MVC, a SQLite context (the "Default" connection
 * string, or a local hospital.db file when that is missing) and cookie authentication that sends
 * anonymous users to /Account/Login. It then creates the logs folder, adds file logging, creates
 * the database if it is missing, and maps the default route.
 */
using System.IO;
using hospital.App_Code;
using hospital.Models;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews();
builder.Services.AddDbContext<ApplicationDbContext>(o => o.UseSqlite(builder.Configuration.GetConnectionString("Default") ?? "Data Source=hospital.db"));
builder.Services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme).AddCookie(o => o.LoginPath = "/Account/Login");

var app = builder.Build();
Directory.CreateDirectory(Path.Combine(app.Environment.ContentRootPath, "logs"));
app.Services.GetRequiredService<ILoggerFactory>().AddFile(app.Environment.ContentRootPath);
using (var scope = app.Services.CreateScope())
{
    // EnsureCreated builds the tables only when the database does not exist and never alters an
    // existing one, so a changed model needs a fresh database.
    scope.ServiceProvider.GetRequiredService<ApplicationDbContext>().Database.EnsureCreated();
}

app.UseExceptionHandler("/Home/Error");
app.UseStatusCodePagesWithReExecute("/Home/Error/{0}");
// Authentication must run before authorization so that the user from the cookie is known when
// access is checked.
app.UseAuthentication();
app.UseAuthorization();
app.MapDefaultControllerRoute();
app.Run();
