/*
 * Pairs an appointment Id with a DateTimeOfApp value.
 */
using System;

namespace hospital.ViewModels
{
    public class ChangeTimeModel
    {
        public int Id { get; set; }
        public DateTime DateTimeOfApp { get; set; }
    }
}
