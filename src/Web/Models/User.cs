/*
 * A web account keyed by Login. It stores only the hash and salt that AccountController writes and
 * checks, never the password itself.
 */
using System.ComponentModel.DataAnnotations;

namespace hospital.Models
{
    public class User
    {
        [Key]
        public string Login { get; set; }
        public string Name { get; set; }
        public string Hash { get; set; }
        public string Salt { get; set; }
    }
}
