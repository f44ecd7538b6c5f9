/*
 * A doctor, linked to a Speciality only by the plain SpecialityId number.
 */
namespace hospital.Models
{
    public class Doctor
    {
        public int Id { get; set; }
        public int SpecialityId { get; set; }
        public string Name { get; set; }
    }
}
