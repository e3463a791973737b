/*
 * Builds dropdown choices from an XML file named on the property. Each string element's name
 * attribute becomes the value, and its label is rendered as an icon plus text.
 */
using EPiServer.Shell.ObjectEditing;
using EPiServer.Shell.ObjectEditing.EditorDescriptors;
using System;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Collections.Generic;

namespace AddOn.Property.FontawesomeDropdown.Awesome
{
    public class AwesomeSelectionFactory : ISelectionFactory
    {
        public IEnumerable<ISelectItem> GetSelections(ExtendedMetadata metadata)
        {
            var attribute = metadata.Attributes.OfType<AwesomeDropdownPathAttribute>().FirstOrDefault();
            // A missing attribute or an empty Path throws rather than returning no choices.
            // Because this is an iterator, the throw happens on enumeration.
            if (attribute == null || string.IsNullOrEmpty(attribute.Path))
            {
                throw new Exception(string.Format(@"Missing AwesomeDropdownPathAttribute and/or its Path parameter on {0}", metadata.DisplayName));
            }

            // The path is resolved against the application's base directory. If Path is absolute,
            // it replaces the base.
            var absolutePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, attribute.Path);
            var document = XDocument.Load(absolutePath);
            List<XElement> icons = document.Descendants("string").ToList();

            foreach(var icon in icons)
            {
                var name = icon.Attribute("name")?.Value;
                // The label drops the first three characters, so shorter names are skipped. For
                // example, "fa-home" shows as "home".
                if (name != null && name.Length > 3)
                {
                    yield return new SelectItem
                    {
                        Value = name,
                        Text = string.Format(@"<i class=""fa {0}""></i>&nbsp;&nbsp;{1}", name, name.Substring(3))
                    };
                }
            }
        }
    }
}
