/*
 * Cookie-based registration, login and logout over the Users table. Register refuses a login that
 * is already taken, stores the hash and salt from a PasswordProvider, and signs the user in. Login
 * finds the user, rebuilds the hash from the typed password and the stored salt, and compares it
 * with the stored hash. Both paths end in signIn. On any failure the form is shown again with an
 * error that belongs to no single field.
 */
using System.ComponentModel.DataAnnotations;
using System.Security.Claims;
using System.Threading.Tasks;
using hospital.App_Code;
using hospital.Models;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace hospital.Controllers
{
    public class AccountController : Controller
    {
        private ApplicationDbContext db;
        public AccountController(ApplicationDbContext context)
        {
            db = context;
        }
        [HttpGet]
        public IActionResult Register()
        {
            return View();
        }
        [HttpPost]
        public async Task<IActionResult> Register([Required]string login, [Required]string name, [Required]string password)
        {
            // [Required] makes ModelState invalid when any argument is missing or empty, and then
            // no database work is done.
            if (ModelState.IsValid)
            {
                // Login is User's key, so the database also refuses a second row with the same
                // login if one gets past this check.
                if (await db.Users.AnyAsync(u => u.Login == login))
                {
                    ModelState.AddModelError("", "This login is already taken");
                }
                else
                {
                    // The provider is built from the password alone and supplies both the hash and
                    // the salt, and the salt is stored because Login needs it to rebuild the same
                    // hash.
                    var provider = new PasswordProvider(password);
                    db.Users.Add(new User { Login = login, Name = name, Hash = provider.Hash, Salt = provider.GetSalt() });
                    await db.SaveChangesAsync();
                    return await signIn(login);
                }
            }
            return View();
        }
        [HttpGet]
        public IActionResult Login()
        {
            return View();
        }
        [HttpPost]
        public async Task<IActionResult> Login([Required]string login, [Required]string password)
        {
            if (ModelState.IsValid)
            {
                var user = await db.Users.FirstOrDefaultAsync(u => u.Login == login);
                if (user == null)
                {
                    ModelState.AddModelError("", "Unknown login");
                }
                else if (!new PasswordProvider(password, user.Salt).CheckHash(user.Hash))
                {
                    ModelState.AddModelError("", "Wrong password");
                }
                else
                {
                    return await signIn(login);
                }
            }
            return View();
        }
        public async Task<IActionResult> Logout()
        {
            // With no scheme named, sign-out uses the default scheme, which Program.cs sets to the
            // cookie scheme.
            await HttpContext.SignOutAsync();
            return Redirect("/");
        }
        private async Task<IActionResult> signIn(string login)
        {
            // The cookie carries only the login, as the Name claim, under the cookie scheme.
            var identity = new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, login) }, CookieAuthenticationDefaults.AuthenticationScheme);
            await HttpContext.SignInAsync(new ClaimsPrincipal(identity));
            return Redirect("/Profile");
        }
    }
}
