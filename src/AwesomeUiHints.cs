/*
 * Holds the UI hint name that ties a property to the dropdown editor descriptor.
 */
namespace AddOn.Property.FontawesomeDropdown.Awesome
{
    public static class AwesomeUiHints
    {
        public const string AwesomeDropdown = "AwesomeDropdown";
    }
}
