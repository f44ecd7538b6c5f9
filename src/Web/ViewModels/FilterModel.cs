/*
 * A field name and a value, both plain strings with no checks.
 */
namespace hospital.ViewModels
{
    public class FilterModel
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }
}
