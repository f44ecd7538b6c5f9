using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Web.Tests
{
    // The real program in a temporary working folder (App_Data copied in; logs/, files/ and the database land there).
    public class Site : WebApplicationFactory<Program>
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "hospital-web-" + Guid.NewGuid().ToString("N"));
        readonly string oldDir = Directory.GetCurrentDirectory();
        public readonly HttpStatusCode StaffBuilt;

        public Site()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "App_Data"));
            foreach (var file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "App_Data")))
                File.Copy(file, Path.Combine(Dir, "App_Data", Path.GetFileName(file)));
            var client = CreateClient();
            Directory.SetCurrentDirectory(Dir);
            StaffBuilt = client.GetAsync("/Staff/buildDbStaff").Result.StatusCode;
        }

        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            builder.UseContentRoot(Dir).UseSetting("ConnectionStrings:Default", "Data Source=" + Path.Combine(Dir, "hospital.db"));
        }

        public override async ValueTask DisposeAsync()
        {
            await base.DisposeAsync();
            Directory.SetCurrentDirectory(oldDir);
            Directory.Delete(Dir, true);
        }
    }
}
