/*
 * Shows the profile page; the Authorize attribute on the class lets only authenticated users reach
 * it.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using hospital.App_Code;
using System;
using hospital.Models;

namespace hospital.Controllers
{
    [Authorize]
    public class ProfileController : Controller
    {
        [HttpGet]
        public IActionResult Index()
        {
            return View();
        }
    }
}
