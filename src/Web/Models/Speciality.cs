/*
 * A medical speciality; Id is its key by EF's naming convention.
 */
namespace hospital.Models
{
    public class Speciality
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
