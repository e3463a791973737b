/*
 * Holds the path of the icon XML file, relative to the application base directory.
 */
using System;

namespace AddOn.Property.FontawesomeDropdown.Awesome
{
    public class AwesomeDropdownPathAttribute : Attribute
    {
        public string Path { get; set; }
    }
}
