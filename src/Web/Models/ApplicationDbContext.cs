/*
 * EF Core context for the four tables. Its options come from the container, where Program.cs
 * registers it with SQLite, and EnsureCreated builds the schema from these sets.
 */
using Microsoft.EntityFrameworkCore;

namespace hospital.Models
{
    public class ApplicationDbContext : DbContext
    {
        public DbSet<User> Users { get; set; }
        public DbSet<Appointment> Appointments { get; set; }
        public DbSet<Doctor> Doctors { get; set; }
        public DbSet<Speciality> Specialities { get; set; }
        public ApplicationDbContext(DbContextOptions<ApplicationDbContext> options) : base(options)
        {
        }
    }
}
