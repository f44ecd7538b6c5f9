/*
 * Pairs a DoctorId with a DateTimeOfApp value; neither can be null.
 */
using System;

namespace hospital.ViewModels
{
    public class FreeTimeCheckModel
    {
        public int DoctorId { get; set; }
        public DateTime DateTimeOfApp { get; set; }
    }
}
