/*
 * Reads specialities and doctors from the database for the services page and for JSON endpoints,
 * and seeds both tables from JSON files under App_Data. GetDoctors filters by a speciality id
 * posted as the raw request body and falls back to all doctors. Responses are serialized with
 * Newtonsoft.Json rather than the framework formatter.
 */
using Microsoft.AspNetCore.Mvc;
using hospital.Models;
using Newtonsoft.Json;
using System.IO;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace hospital.Controllers
{
    public class StaffController : Controller 
    {
        private ApplicationDbContext db;
        public StaffController(ApplicationDbContext context)
        {
            db = context;
        }
        [HttpGet]
        public async Task<IActionResult> Services(){
           ViewBag.services = await db.Specialities.ToListAsync();
           return View();
        }
        [HttpGet]
        public async Task<IActionResult> GetSpecialities(string val)
        {
            var specs = await db.Specialities.ToListAsync();
            return buildJsonResponse(specs);
        }
        [HttpPost]
        public IActionResult GetDoctors([FromBody] int? SpecialityId){
            List<Doctor> doctors;
            // A missing, null or unparseable body leaves SpecialityId null or ModelState invalid,
            // and both cases return the full doctor list rather than an error.
            if(!ModelState.IsValid || SpecialityId == null){
                doctors = db.Doctors.ToList();
            }else{
                doctors = db.Doctors.Where(d => d.SpecialityId == SpecialityId).ToList();
            }
            return buildJsonResponse(doctors);
        }
        public async Task<IActionResult> buildDbStaff(){
            // Each list is loaded only into an empty table, so a repeated call adds nothing.
            if (!await db.Specialities.AnyAsync())
            using(StreamReader sr = new StreamReader("App_Data/specialities.json"))
            {
                // Both file paths are relative to the process working directory, and specialities
                // are saved in their own SaveChangesAsync before the doctors file is read.
                List<Speciality> specialities = JsonConvert.DeserializeObject<List<Speciality>>(sr.ReadToEnd());
                db.Specialities.AddRange(specialities);
                await db.SaveChangesAsync();
            }
            if (!await db.Doctors.AnyAsync())
            using(StreamReader sr = new StreamReader("App_Data/doctors.json"))
            {
                List<Doctor> doctors = JsonConvert.DeserializeObject<List<Doctor>>(sr.ReadToEnd());
                db.Doctors.AddRange(doctors);
                await db.SaveChangesAsync();
            }
            return Ok();
        }
        private IActionResult buildJsonResponse(object obj)
        {
            // The response type must be set before returning Content, because a ContentResult
            // without its own type takes the response's type, so the client gets application/json
            // instead of text/plain.
            Response.ContentType = "application/json";
            return Content(JsonConvert.SerializeObject(obj));
        }
    }
}
