/*
 * Does the CMS's part: finds the sample property's editor descriptor and prints its icon choices.
 */
using AddOn.Property.FontawesomeDropdown.Awesome;
using EPiServer.Shell.ObjectEditing;
using EPiServer.Shell.ObjectEditing.EditorDescriptors;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

// The property is looked up by name, so renaming SamplePage.Icon without changing this string
// leaves a null property and the lines below fail.
var property = typeof(SamplePage).GetProperty("Icon");
var attributes = Attribute.GetCustomAttributes(property);
var hint = attributes.OfType<UIHintAttribute>().Single().UIHint;
// This scans the add-on's assembly for the one type registered for this property's type and hint,
// then calls its parameterless constructor; Single throws if no type matches or more than one
// does.
var descriptor = (EditorDescriptor)Activator.CreateInstance(typeof(AwesomeUiHints).Assembly.GetTypes().Single(t => t.GetCustomAttributes(false)
    .OfType<EditorDescriptorRegistrationAttribute>().Any(a => a.TargetType == property.PropertyType && a.UIHint == hint)));
// The indexer throws if the descriptor put no "style" entry in EditorConfiguration.
Console.WriteLine(descriptor.ClientEditingClass + ", style: " + descriptor.EditorConfiguration["style"]);
var factory = (ISelectionFactory)Activator.CreateInstance(descriptor.SelectionFactoryType);
// All of the property's attributes are passed on, the path attribute among them, with the
// property's name as DisplayName.
foreach (var item in factory.GetSelections(new ExtendedMetadata { Attributes = attributes, DisplayName = property.Name }))
{
    Console.WriteLine(item.Value + " = " + item.Text);
}

public class SamplePage
{
    [UIHint(AwesomeUiHints.AwesomeDropdown)]
    [AwesomeDropdownPath(Path = "icons.xml")]
    public string Icon { get; set; }
}
