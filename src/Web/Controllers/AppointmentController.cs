/*
 * Serves the signed-in patient's appointments as JSON. It lists and filters them, reports free
 * hourly slots, books, moves and repeats a booking, and returns a printable text. Every action
 * keys ownership on User.Identity.Name. Each booking path checks the requested time against the
 * on-the-hour slots built in the constructor, then rejects a time the same doctor or the same user
 * already holds. Failures are collected in ModelState and flattened into a list of messages;
 * buildJsonResponse serializes that list with status 400, or serializes the successful result.
 * Newly created bookings are handed to AppointmentFileStore with their Id, doctor name and login,
 * and Print reads back through the same class.
 */
using hospital.App_Code;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Microsoft.Extensions.Logging;
using System;
using Microsoft.AspNetCore.Authorization;
using hospital.Models;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using hospital.ViewModels;
using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;

namespace hospital.Controllers
{
    /// <summary>
    /// Every action needs an authenticated user, because the login from User.Identity.Name is
    /// stored on each appointment and compared against it.
    /// </summary>
    [Authorize]
    public class AppointmentController : Controller
    {
        ApplicationDbContext db;
        /// <summary>
        /// Bookable start times shared by all actions; a time is accepted only if its TimeOfDay
        /// equals one of these exactly.
        /// </summary>
        List<TimeSpan> _appointmentHours;
        private readonly ILogger _logger;
        // При обращении к контроллеру создается контекст данных
        public AppointmentController(ApplicationDbContext context, ILogger<AccountController> logger)
        {
            db = context;
            _logger = logger;
            _appointmentHours = new List<TimeSpan>();
            // Fills hours 8 through 18 inclusive, eleven slots, so 18:00 is the last start and a
            // time such as 9:30 is never accepted.
            for (int i = 8; i < 19; i++)
            {
                _appointmentHours.Add(new TimeSpan(i, 0, 0));
            }
        }

        [HttpGet]
        public IActionResult Get()
        {
            // Only the caller's own appointments, highest Id first, so the most recently created
            // comes first.
            var appointment = db.Appointments.Where(p => p.UserLogin == User.Identity.Name).OrderByDescending(a => a.Id).ToList();
            return buildJsonResponse(appointment, false);
        }

        [HttpPost]
        public async Task<IActionResult> ChangeDateTime([FromBody]ChangeTimeModel changeTimeModel)
        {
            // A default DateTime means the date was not supplied. The slot check then requires a
            // whole hour in range, so 10:00 passes and 10:15 fails.
            bool timeIsValid = ModelState.IsValid
                && !changeTimeModel.DateTimeOfApp.Equals(new DateTime())
                && _appointmentHours.Contains(changeTimeModel.DateTimeOfApp.TimeOfDay);
            if (timeIsValid)
            {
                // Looked up by Id alone; ownership is checked separately, so an unknown Id and
                // another user's Id produce different errors.
                var appointment = await db.Appointments.FirstOrDefaultAsync(a => (a.Id == changeTimeModel.Id));
                if (appointment == null)
                {
                    ModelState.AddModelError("Id", "Not found this appointment");
                    _logger.LogCritical("Doesn't find an appointment  {Id}", changeTimeModel.Id.ToString());
                }
                else if (appointment.UserLogin != User.Identity.Name)
                {
                    ModelState.AddModelError("", "Forbidden");
                }
                else
                {
                    // A slot counts as busy if the same doctor or the same user already has
                    // anything at that exact moment. This includes the appointment being moved, so
                    // moving it to its current time is reported as busy.
                    var checkAppointment = await db.Appointments.FirstOrDefaultAsync(a => (a.DateTimeOfApp == changeTimeModel.DateTimeOfApp) && (a.DoctorId == appointment.DoctorId || a.UserLogin == User.Identity.Name));
                    if (checkAppointment == null)
                    {
                        appointment.DateTimeOfApp = changeTimeModel.DateTimeOfApp;
                        await db.SaveChangesAsync();
                        _logger.LogInformation("New time register for Id={Id}",appointment.Id);
                        // The body is the serialized OkResult rather than an empty response, and
                        // the status stays 200.
                        return buildJsonResponse(Ok(), false);
                        
                    }
					else
					{
                        ModelState.AddModelError("", "New time is busy");
                        _logger.LogCritical("Time {Time} is busy", changeTimeModel.DateTimeOfApp);
                    }

                    
                }
            }
            // Only the invalid-time path reaches here with no errors, because every other failure
            // branch has already added one. The generic message keeps the 400 list from ever being
            // empty.
            if (ModelState.Values.SelectMany(v => v.Errors).ToArray().Length < 1)
            {
                ModelState.AddModelError(nameof(changeTimeModel.DateTimeOfApp), "New Datetime is invalid");
            }
            // Flattens every field's errors into plain strings, which buildJsonResponse casts back
            // to IEnumerable<string>.
            var errorMessage = ModelState.Values.SelectMany(v => v.Errors.Select(b => b.ErrorMessage));
            return buildJsonResponse(errorMessage, true);
        }

        [HttpPost]
        public async Task<IActionResult> Repeat([FromBody]ChangeTimeModel changeTimeModel)
        {
            // Same time rules as ChangeDateTime: a supplied date whose time is exactly one of the
            // hourly slots.
            if (ModelState.IsValid
                && !changeTimeModel.DateTimeOfApp.Equals(new DateTime())
                && _appointmentHours.Contains(changeTimeModel.DateTimeOfApp.TimeOfDay))
            {
                var appointment = await db.Appointments.FirstOrDefaultAsync(a => (a.Id == changeTimeModel.Id));

                // A missing appointment and one owned by another user both fall into the same else
                // branch and both report "Not found".
                if (appointment != null && appointment.UserLogin == User.Identity.Name)
                {
                    // Same busy rule as ChangeDateTime. The source appointment stays where it is,
                    // so repeating it at its own time is still rejected.
                    var tmpAppointment = await db.Appointments
                        .FirstOrDefaultAsync(a => a.DateTimeOfApp == changeTimeModel.DateTimeOfApp
                        && (a.DoctorId == appointment.DoctorId || a.UserLogin == User.Identity.Name));
                    if (tmpAppointment == null)
                    {
                        // Copies doctor, message and contact fields from the source; the Id is
                        // left for the database to assign on save.
                        var newAppointment = new Appointment
                        {
                            DateTimeOfApp = changeTimeModel.DateTimeOfApp,
                            UserLogin = User.Identity.Name,
                            DoctorId = appointment.DoctorId,
                            DoctorName = appointment.DoctorName,
                            Message = appointment.Message,
                            Phone = appointment.Phone,
                            Email = appointment.Email
                        };
                        await db.AddAsync(newAppointment);
                        await db.SaveChangesAsync();

                        // Runs only after SaveChangesAsync so the file store receives the new Id.
                        // A failed store is only logged at debug level, and the request still
                        // succeeds.
                        AppointmentFileStore FileStore = new AppointmentFileStore(newAppointment.Id, appointment.DoctorName, User.Identity.Name);
                        if (!FileStore.IsValid)
                        {
                            _logger.LogDebug("Error in file creation {Id}", newAppointment.Id.ToString());
                        }
                        _logger.LogDebug("Appointment {message}, {doctorid}, {Id}, {login} is repeated", newAppointment.Message, newAppointment.DoctorId, newAppointment.Id, newAppointment.UserLogin);
                        return buildJsonResponse(Ok(), false);
                    }
                    else
                    {
                        ModelState.AddModelError("", "New time is busy");
                        _logger.LogCritical("Time {Time} is busy", changeTimeModel.DateTimeOfApp);
                    }


                }
                else
                {
                    ModelState.AddModelError("Id", "Not found this appointment");
                    _logger.LogCritical("Appointment {Id} not found", changeTimeModel.Id);
                }

            }
            // As in ChangeDateTime, this is reached with no errors only when the time checks
            // failed.
            if (ModelState.Values.SelectMany(v => v.Errors).ToArray().Length < 1)
            {
                ModelState.AddModelError(nameof(changeTimeModel.DateTimeOfApp), "New Datetime is invalid");
                _logger.LogCritical("dateTime {date} is Invalid", changeTimeModel.DateTimeOfApp);
            }
            var errorMessage = ModelState.Values.SelectMany(v => v.Errors.Select(b => b.ErrorMessage));
            return buildJsonResponse(errorMessage, true);
        }

        [HttpPost]
        public IActionResult GetFreeTime([FromBody]FreeTimeCheckModel freeTimeCheckModel)
        {

            if (ModelState.IsValid)
            {
                var dateTimeOfApp = freeTimeCheckModel.DateTimeOfApp;
                // A default date is turned into a field error instead of being queried.
                if (!dateTimeOfApp.Equals(new DateTime()))
                {
                    // Выбрали занятое время и приводим его к типу timeSpan
                    var busyTime = db.Appointments
                        .Where(a => a.DateTimeOfApp.Date == freeTimeCheckModel.DateTimeOfApp.Date && (a.DoctorId == freeTimeCheckModel.DoctorId || a.UserLogin == User.Identity.Name))
                        .Select(d => d.DateTimeOfApp.TimeOfDay).ToList();

                    //Выбранное время из кучи вычитаем занятое время
                    List<TimeSpan> freeTimeAppointment = new List<TimeSpan>();
                    // Example: if the doctor has 09:00 that day and the user has 14:00 with
                    // another doctor, both are dropped and nine slots are returned in ascending
                    // order. A busy time with minutes never equals a slot, so it removes nothing.
                    foreach (TimeSpan item in _appointmentHours)
                    {
                        if (!busyTime.Contains(item))
                        {
                            freeTimeAppointment.Add(item);
                        }
                    }

                    return buildJsonResponse(freeTimeAppointment, false);
                }
                ModelState.AddModelError("DateTimeOfApp", "Please specify the date");
            }


            var modelErrors = ModelState.Values.SelectMany(v => v.Errors.Select(b => b.ErrorMessage));
            return buildJsonResponse(modelErrors, true);
        }

        // создание заявки
        [HttpPost]
        public async Task<IActionResult> Create([FromBody]Appointment appointment)
        {
            if (ModelState.IsValid)
            {
                // Unlike the other booking actions there is no default-date check. A missing date
                // still fails here, since its time is 00:00 and that is not a slot.
                bool timeIsValid = _appointmentHours.Contains(appointment.DateTimeOfApp.TimeOfDay);
                if (!timeIsValid)
                {
                    ModelState.AddModelError("", "Given wrong time");
                }
                if (timeIsValid)
                {
                    // The doctor must exist; its stored Name, not the one sent in the body, ends
                    // up on the appointment.
                    var doctor = await db.Doctors.FirstOrDefaultAsync(d => d.Id == appointment.DoctorId);
                    if (doctor != null)
                    {
                        // Same busy rule as the other booking actions. It compares against the
                        // caller's login directly, since UserLogin from the body has not yet been
                        // overwritten.
                        var tmpAppointment = await db.Appointments.FirstOrDefaultAsync(a => (a.DateTimeOfApp == appointment.DateTimeOfApp) && (a.DoctorId == appointment.DoctorId || a.UserLogin == User.Identity.Name));
                        if (tmpAppointment == null)
                        {
                            // Добавляем заявку в базу данных
                            appointment.UserLogin = User.Identity.Name;
                            // Together with the line above, this replaces whatever UserLogin and
                            // DoctorName the client sent with the caller's login and the doctor
                            // record's name.
                            appointment.DoctorName = doctor.Name;
                            db.Appointments.Add(appointment);
                            await db.SaveChangesAsync();

                            //Создается файл 
                            AppointmentFileStore FileStore = new AppointmentFileStore(appointment.Id, appointment.DoctorName, User.Identity.Name);
							// A failed file store is logged but neither undoes the saved
							// appointment nor changes the response.
							if (!FileStore.IsValid)
							{
                                _logger.LogCritical("Error in file creation {Id}", appointment.Id.ToString());
                            }
                            //Логируем в файл информацию о создании заявки
                            _logger.LogInformation("Appointment {message}, {doctorid}, {Id}, {login} was created", appointment.Message, appointment.DoctorId, appointment.Id, appointment.UserLogin);
                        }
                        else
                        {
                            ModelState.AddModelError("", "Appointment already exists");
                        }

                    }
                    else
                    {
                        ModelState.AddModelError(nameof(appointment.DoctorId), "Doctor not found");
                        _logger.LogCritical("Doctor not found {Id}, {DoctorName}", appointment.DoctorId, appointment.DoctorName);
                    }


                }

            }
            // Success is decided by ModelState as a whole, so any error added on the way,
            // including binding errors, yields the 400 list.
            if (ModelState.IsValid)
            {
                return buildJsonResponse(Ok(), false); 
            }
            var modelErrors = ModelState.Values.SelectMany(v => v.Errors.Select(b => b.ErrorMessage));            
            return buildJsonResponse(modelErrors, true);
        }

        [HttpPost]
        public IActionResult GetByFilter([FromBody]FilterModel filter)
        {
            try
            {
                // Any exception below is turned into a one-message error list with status 400.
                // This covers the unknown-field case, a null Value and a date string that does not
                // parse.
                switch (filter.FieldName)
                {
                    case "Date":
                        // Convert.ToDateTime parses with the current culture, so the accepted date
                        // format depends on server settings; only the date part is compared.
                        var date = Convert.ToDateTime(filter.Value.ToString());
                        var appsByDate = db.Appointments.
                        Where(a => a.DateTimeOfApp.Date == date.Date && a.UserLogin == User.Identity.Name).
                        OrderByDescending(a => a.Id).ToList();
                        return buildJsonResponse(appsByDate, false);

                    case "DoctorName":
                        var doctorName = filter.Value.ToString();
                        // Substring match on the stored doctor name, limited to the caller's
                        // appointments and newest first.
                        var appsDoctorName = db.Appointments.
                            Where(a => a.DoctorName.Contains(doctorName) && a.UserLogin == User.Identity.Name).
                            OrderByDescending(a => a.Id).ToList();
                        return buildJsonResponse(appsDoctorName, false);

                    // Any FieldName other than the two exact, case-sensitive names lands here.
                    default:
                        throw new Exception("Not found this field");
                }
            }
            catch (Exception e)
            {
                _logger.LogError("Some error in search {err}", e.Message);
                string[] error = { e.Message };
                return buildJsonResponse(error, true);
            }
        }

        [HttpGet]
        public async Task<IActionResult> Print(int Id)
        {
            // Проверить наличие заявки - если есть то формируем отображение
            var appointment = await db.Appointments.FirstOrDefaultAsync(a => a.Id == Id && a.UserLogin == User.Identity.Name);
            // The user record supplies the display name passed to PrintFile.
            var user = await db.Users.FirstOrDefaultAsync(a => a.Login == User.Identity.Name);
            // The appointment is null when the Id does not belong to the caller; it is passed on
            // as is. A null result sends the user to the error page.
            string result = AppointmentFileStore.PrintFile(Id, User.Identity.Name, user.Name, appointment);
            if (result != null)
            {
                _logger.LogInformation("Printing appointment {message}, {doctorid}, {Id}, {login} ", appointment.Message, appointment.DoctorId, appointment.Id, appointment.UserLogin);
                // The text is returned as UTF-8 bytes with content type text/plain.
                return File(Encoding.UTF8.GetBytes(result), "text/plain");
            }
            else
            {
                return LocalRedirect("/Home/Error");
            }
        }

        /// <summary>
        /// Serializes any object to JSON with Newtonsoft and writes it as the body with a JSON
        /// content type. Callers pass true only together with a sequence of strings.
        /// </summary>
        private IActionResult buildJsonResponse(object obj, bool isError = false)
        {
            // The cast requires obj to be IEnumerable<string> whenever isError is true; an empty
            // list leaves the status at 200.
            if (isError && ((IEnumerable<string>)obj).Count() > 0)
            {
                Response.StatusCode = 400;
            }
            Response.ContentType = "application/json";
            return Content(JsonConvert.SerializeObject(obj));
        }
    }
}
