/*
 * Serves the static home, about and contact pages, plus an error page that distinguishes not-found
 * from other failures.
 */
using System.Diagnostics;
using System;
using Microsoft.AspNetCore.Mvc;
using hospital.Models;
using Microsoft.AspNetCore.Http;
using hospital.Models.ViewModels;
using hospital.App_Code;

namespace hospital.Controllers
{
    public class HomeController : Controller
    {
        public IActionResult Index()
        {
           return View();
        }

        public IActionResult About()
        {
            return View();
        }

        public IActionResult Contact()
        {
            return View();
        }
        /// <summary>
        /// Disables caching, so an error page is never served again for a later request.
        /// </summary>
        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
        public IActionResult Error(string Id)
        {
            // Only the id "404" picks the shared not-found view; any other value, including null,
            // shows the general error view with the current Activity id, or the request trace
            // identifier when there is no Activity.
            if(Id == "404"){
                return View("~/Views/Shared/404.cshtml");
            }else{
                return View(new ErrorViewModel { RequestId = Activity.Current?.Id ?? HttpContext.TraceIdentifier });
            }
            
        }
    }
}
