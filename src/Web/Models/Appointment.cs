/*
 * One booked visit. DoctorName is stored beside DoctorId and the user is stored by login text,
 * with no navigation properties, so EF does not keep these copies in step.
 */
using System;

namespace hospital.Models
{
    public class Appointment
    {
        public int Id { get; set; }
        public DateTime DateTimeOfApp { get; set; }
        public string UserLogin { get; set; }
        public int DoctorId { get; set; }
        public string DoctorName { get; set; }
        public string Message { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
    }
}
