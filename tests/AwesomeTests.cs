/*
 * Runs both jobs as the CMS joins them: descriptor by its registration, factory by its type.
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
        /// <summary>
        /// This is the same lookup as the example's, with the hint constant and string fixed, so
        /// the test fails if the add-on registers no matching descriptor or two.
        /// </summary>
        private static EditorDescriptor Descriptor() => (EditorDescriptor)Activator.CreateInstance(typeof(AwesomeUiHints).Assembly.GetTypes().Single(t => t.GetCustomAttributes(false)
            .OfType<EditorDescriptorRegistrationAttribute>().Any(a => a.TargetType == typeof(string) && a.UIHint == AwesomeUiHints.AwesomeDropdown)));

        /// <summary>
        /// Each call creates a new factory, and the DisplayName "Icon" is the text
        /// FactoryThrowsWithoutAttributeOrPath looks for in the error message.
        /// </summary>
        private static ISelectItem[] Selections(params Attribute[] attributes) => ((ISelectionFactory)Activator.CreateInstance(Descriptor().SelectionFactoryType))
            .GetSelections(new ExtendedMetadata { Attributes = attributes, DisplayName = "Icon" }).ToArray();

        [Fact]
        public void HintedStringGetsDescriptorWhoseClientModuleIsMapped()
        {
            var descriptor = Descriptor();
            Assert.Equal("width: 72px", descriptor.EditorConfiguration["style"]);
            // ClientEditingClass is read as module/file: for "mod/picker", module.config must name
            // "mod", and mod's path folder under ClientResources must hold picker.js.
            var parts = descriptor.ClientEditingClass.Split('/');
            // Single fails unless the module.config in the working directory has exactly one add
            // element with that name.
            var scripts = XDocument.Load("module.config").Descendants("add").Single(a => (string)a.Attribute("name") == parts[0]).Attribute("path").Value;
            Assert.True(File.Exists(Path.Combine("ClientResources", scripts, parts[1] + ".js")));
        }

        [Fact]
        public void FactoryListsIconsWithNamesLongerThanThree()
        {
            var file = Path.GetRandomFileName();
            // "fa" has only two characters, so it is the one entry expected to drop out, while the
            // other two keep their order from the file.
            File.WriteAllText(file, @"<x><string name=""fa-home""/><string name=""fa""/><string name=""fa-star""/></x>");
            var selections = Selections(new AwesomeDropdownPathAttribute { Path = file });
            Assert.Equal(new object[] { "fa-home", "fa-star" }, selections.Select(s => s.Value));
            // Text puts the icon element, then two non-breaking spaces, then the name with its
            // "fa-" prefix removed.
            Assert.Equal(@"<i class=""fa fa-home""></i>&nbsp;&nbsp;home", selections[0].Text);
        }

        [Fact]
        public void FactoryThrowsWithoutAttributeOrPath()
        {
            // Assert.Throws needs exactly Exception, not a subclass, and the message must name the
            // property.
            Assert.Contains("Icon", Assert.Throws<Exception>(() => Selections()).Message);
            Assert.Throws<Exception>(() => Selections(new AwesomeDropdownPathAttribute()));
        }
    }
}
