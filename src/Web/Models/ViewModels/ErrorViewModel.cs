/*
 * Holds a single RequestId string for an error view.
 */
namespace hospital.Models.ViewModels
{
    public class ErrorViewModel
    {
        public string RequestId { get; set; }
    }
}
