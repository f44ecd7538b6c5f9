using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Web.Tests
{
    public class WebTests : IClassFixture<Site>
    {
        readonly Site site;
        public WebTests(Site site)
        {
            this.site = site;
        }

        static Task<HttpResponseMessage> Form(HttpClient c, string url, params string[] pairs)
        {
            var fields = new Dictionary<string, string>();
            for (int i = 0; i < pairs.Length; i += 2)
                fields[pairs[i]] = pairs[i + 1];
            return c.PostAsync(url, new FormUrlEncodedContent(fields));
        }

        static async Task<(HttpStatusCode, string)> Json(HttpClient c, string action, string body)
        {
            var r = await c.PostAsync("/Appointment/" + action, new StringContent(body, Encoding.UTF8, "application/json"));
            return (r.StatusCode, await r.Content.ReadAsStringAsync());
        }

        static string App(string time, int doctor, string name) =>
            $"{{\"DateTimeOfApp\":\"{time}\",\"DoctorId\":{doctor},\"DoctorName\":\"{name}\",\"Message\":\"Headache\",\"Phone\":\"555-01\",\"Email\":\"a@b.c\"}}";

        static async Task<JArray> Get(HttpClient c) => JArray.Parse(await c.GetStringAsync("/Appointment/Get"));

        async Task<HttpClient> SignedUp(string login)
        {
            var c = site.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
            var r = await Form(c, "/Account/Register", "login", login, "name", "Name " + login, "password", "pw");
            Assert.Equal("/Profile", r.Headers.Location.OriginalString);
            return c;
        }

        async Task<(HttpClient, int)> Booked(string login, string time, int doctor, string name)
        {
            var c = await SignedUp(login);
            Assert.Equal(HttpStatusCode.OK, (await Json(c, "Create", App(time, doctor, name))).Item1);
            return (c, (int)(await Get(c))[0]["Id"]);
        }

        [Fact]
        public async Task HomeAndErrorPages()
        {
            var c = site.CreateClient();
            foreach (var page in new[] { "/", "/Home/About", "/Home/Contact" })
                Assert.Equal(HttpStatusCode.OK, (await c.GetAsync(page)).StatusCode);
            var missing = await c.GetAsync("/No/Such");
            Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);
            Assert.Contains("Page not found", await missing.Content.ReadAsStringAsync());
            Assert.Contains("Request ID", await c.GetStringAsync("/Home/Error"));
        }

        [Fact]
        public async Task SignUpInOut()
        {
            var c = site.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
            Assert.Contains("/Account/Login", (await c.GetAsync("/Profile")).Headers.Location.ToString());
            c = await SignedUp("ann");
            Assert.Contains("Signed in as ann", await c.GetStringAsync("/Profile"));
            var taken = await Form(c, "/Account/Register", "login", "ann", "name", "A", "password", "x");
            Assert.Contains("This login is already taken", await taken.Content.ReadAsStringAsync());
            await c.GetAsync("/Account/Logout");
            Assert.Equal(HttpStatusCode.Redirect, (await c.GetAsync("/Profile")).StatusCode);
            var wrong = await Form(c, "/Account/Login", "login", "ann", "password", "bad");
            Assert.Contains("Wrong password", await wrong.Content.ReadAsStringAsync());
            var unknown = await Form(c, "/Account/Login", "login", "nobody", "password", "pw");
            Assert.Contains("Unknown login", await unknown.Content.ReadAsStringAsync());
            Assert.Equal("/Profile", (await Form(c, "/Account/Login", "login", "ann", "password", "pw")).Headers.Location.OriginalString);
            Assert.Contains("Signed in as ann", await c.GetStringAsync("/Profile"));
        }

        [Fact]
        public async Task Staff()
        {
            Assert.Equal(HttpStatusCode.OK, site.StaffBuilt);
            var c = site.CreateClient();
            Assert.Equal(HttpStatusCode.OK, (await c.GetAsync("/Staff/buildDbStaff")).StatusCode);
            Assert.Contains("<li>Cardiologist</li>", await c.GetStringAsync("/Staff/Services"));
            Assert.Equal(3, JArray.Parse(await c.GetStringAsync("/Staff/GetSpecialities")).Count);
            var r = await c.PostAsync("/Staff/GetDoctors", new StringContent("1", Encoding.UTF8, "application/json"));
            var therapists = JArray.Parse(await r.Content.ReadAsStringAsync());
            Assert.Equal(2, therapists.Count);
            Assert.All(therapists, d => Assert.Equal(1, (int)d["SpecialityId"]));
            r = await c.PostAsync("/Staff/GetDoctors", null);
            Assert.Equal(4, JArray.Parse(await r.Content.ReadAsStringAsync()).Count);
        }

        [Fact]
        public async Task CreateRefusalsAndLogs()
        {
            var (c, id) = await Booked("cat", "2031-01-01T10:00:00", 1, "Anna Petrova");
            Assert.True(File.Exists(Path.Combine(site.Dir, "files", "cat", "app" + id)));
            Assert.Equal((HttpStatusCode.BadRequest, "[\"Given wrong time\"]"), await Json(c, "Create", App("2031-01-01T09:30:00", 1, "Anna Petrova")));
            Assert.Equal((HttpStatusCode.BadRequest, "[\"Doctor not found\"]"), await Json(c, "Create", App("2031-01-01T11:00:00", 99, "Nobody")));
            var other = await SignedUp("dan");
            Assert.Equal((HttpStatusCode.BadRequest, "[\"Appointment already exists\"]"), await Json(other, "Create", App("2031-01-01T10:00:00", 1, "Anna Petrova")));
            string Logs(string kind) => string.Concat(Directory.GetFiles(Path.Combine(site.Dir, "logs"), kind + "_*.log").Select(File.ReadAllText));
            Assert.Contains("Appointment Headache, 1, " + id + ", cat was created", Logs("info"));
            Assert.Contains("Doctor not found 99, Nobody", Logs("error"));
        }

        [Fact]
        public async Task GetListsOwnNewestFirst()
        {
            var (c, first) = await Booked("eve", "2031-02-01T10:00:00", 2, "Ivan Sokolov");
            await Json(c, "Create", App("2031-01-20T08:00:00", 2, "Ivan Sokolov"));
            await Booked("fay", "2031-02-01T11:00:00", 2, "Ivan Sokolov");
            var apps = await Get(c);
            Assert.Equal(new[] { first + 1, first }, apps.Select(a => (int)a["Id"]));
            Assert.All(apps, a => Assert.Equal("eve", (string)a["UserLogin"]));
        }

        [Fact]
        public async Task GetFreeTimeLeavesOutBookedHour()
        {
            var (c, _) = await Booked("gus", "2031-03-01T10:00:00", 3, "Maria Orlova");
            var (status, body) = await Json(c, "GetFreeTime", "{\"DoctorId\":3,\"DateTimeOfApp\":\"2031-03-01T00:00:00\"}");
            var free = JArray.Parse(body).Select(t => (string)t).ToList();
            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Equal(10, free.Count);
            Assert.DoesNotContain("10:00:00", free);
        }

        [Fact]
        public async Task ChangeDateTimeMovesAndRefuses()
        {
            var (c, id) = await Booked("hal", "2031-04-01T10:00:00", 4, "Pavel Smirnov");
            string Move(string time) => $"{{\"Id\":{id},\"DateTimeOfApp\":\"{time}\"}}";
            Assert.Equal(HttpStatusCode.OK, (await Json(c, "ChangeDateTime", Move("2031-04-01T12:00:00"))).Item1);
            Assert.Equal(new DateTime(2031, 4, 1, 12, 0, 0), (DateTime)(await Get(c))[0]["DateTimeOfApp"]);
            Assert.Equal((HttpStatusCode.BadRequest, "[\"New time is busy\"]"), await Json(c, "ChangeDateTime", Move("2031-04-01T12:00:00")));
            Assert.Equal((HttpStatusCode.BadRequest, "[\"New Datetime is invalid\"]"), await Json(c, "ChangeDateTime", Move("2031-04-01T12:30:00")));
        }

        [Fact]
        public async Task RepeatCopies()
        {
            var (c, id) = await Booked("ida", "2031-05-01T10:00:00", 4, "Pavel Smirnov");
            Assert.Equal(HttpStatusCode.OK, (await Json(c, "Repeat", $"{{\"Id\":{id},\"DateTimeOfApp\":\"2031-05-08T10:00:00\"}}")).Item1);
            var copy = (await Get(c))[0];
            Assert.Equal(new DateTime(2031, 5, 8, 10, 0, 0), (DateTime)copy["DateTimeOfApp"]);
            Assert.Equal(("Pavel Smirnov", "Headache"), ((string)copy["DoctorName"], (string)copy["Message"]));
            Assert.True(File.Exists(Path.Combine(site.Dir, "files", "ida", "app" + copy["Id"])));
        }

        [Fact]
        public async Task GetByFilter()
        {
            var (c, _) = await Booked("jon", "2031-06-01T10:00:00", 1, "Anna Petrova");
            await Json(c, "Create", App("2031-06-02T10:00:00", 3, "Maria Orlova"));
            var (_, byDate) = await Json(c, "GetByFilter", "{\"FieldName\":\"Date\",\"Value\":\"2031-06-02\"}");
            Assert.Equal("Maria Orlova", (string)JArray.Parse(byDate).Single()["DoctorName"]);
            var (_, byDoctor) = await Json(c, "GetByFilter", "{\"FieldName\":\"DoctorName\",\"Value\":\"Petrova\"}");
            Assert.Equal(new DateTime(2031, 6, 1, 10, 0, 0), (DateTime)JArray.Parse(byDoctor).Single()["DateTimeOfApp"]);
            Assert.Equal((HttpStatusCode.BadRequest, "[\"Not found this field\"]"), await Json(c, "GetByFilter", "{\"FieldName\":\"Phone\",\"Value\":\"1\"}"));
        }

        [Fact]
        public async Task PrintFillsOwnAppointmentOnly()
        {
            var (c, id) = await Booked("kim", "2031-07-01T15:00:00", 2, "Ivan Sokolov");
            var text = await c.GetStringAsync("/Appointment/Print?Id=" + id);
            var date = new DateTime(2031, 7, 1, 15, 0, 0);
            foreach (var part in new[] { "Appointment #" + id, date.ToShortDateString(), date.ToShortTimeString(), "Ivan Sokolov", "Name kim", "555-01", "Headache" })
                Assert.Contains(part, text);
            var other = await SignedUp("lea");
            Assert.Equal("/Home/Error", (await other.GetAsync("/Appointment/Print?Id=" + id)).Headers.Location.OriginalString);
            Assert.Equal("/Home/Error", (await c.GetAsync("/Appointment/Print?Id=9999")).Headers.Location.OriginalString);
        }
    }
}
