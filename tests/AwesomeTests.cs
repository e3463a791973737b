/*
 * Runs both jobs as the CMS joins them: the descriptor is found through its registration
 * attribute, and the selection factory is created from the descriptor's SelectionFactoryType.
 */
using EPiServer.Shell.ObjectEditing;
using EPiServer.Shell.ObjectEditing.EditorDescriptors;
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace AddOn.Property.FontawesomeDropdown.Awesome.Tests
{
    public class AwesomeTests
    {
        private static EditorDescriptor Descriptor()
        {
            var type = typeof(AwesomeUiHints).Assembly.GetTypes().Single(t => t.GetCustomAttributes(typeof(EditorDescriptorRegistrationAttribute), false)
                .Cast<EditorDescriptorRegistrationAttribute>().Any(a => a.TargetType == typeof(string) && a.UIHint == AwesomeUiHints.AwesomeDropdown));
            return (EditorDescriptor)Activator.CreateInstance(type);
        }

        private static ISelectItem[] Selections(params Attribute[] attributes)
        {
            var factory = (ISelectionFactory)Activator.CreateInstance(Descriptor().SelectionFactoryType);
            return factory.GetSelections(new ExtendedMetadata { Attributes = attributes, DisplayName = "Icon" }).ToArray();
        }

        [Fact]
        public void HintedStringGetsDescriptorWhoseClientModuleIsMapped()
        {
            var descriptor = Descriptor();
            Assert.Equal("width: 72px", descriptor.EditorConfiguration["style"]);
            var parts = descriptor.ClientEditingClass.Split('/');
            var scripts = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "module.config")).Descendants("add")
                .Single(a => (string)a.Attribute("name") == parts[0]).Attribute("path").Value;
            Assert.True(File.Exists(Path.Combine(AppContext.BaseDirectory, "ClientResources", scripts, parts[1] + ".js")));
        }

        [Fact]
        public void FactoryListsIconsWithNamesLongerThanThree()
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, @"<icons><string name=""fa-home"" /><string name=""fa"" /><string name=""fa-star"" /></icons>");
            var selections = Selections(new AwesomeDropdownPathAttribute { Path = file });
            Assert.Equal(new object[] { "fa-home", "fa-star" }, selections.Select(s => s.Value));
            Assert.Equal(@"<i class=""fa fa-home""></i>&nbsp;&nbsp;home", selections[0].Text);
        }

        [Fact]
        public void FactoryThrowsWithoutAttributeOrPath()
        {
            Assert.Contains("Icon", Assert.Throws<Exception>(() => Selections()).Message);
            Assert.Throws<Exception>(() => Selections(new AwesomeDropdownPathAttribute()));
        }
    }
}
