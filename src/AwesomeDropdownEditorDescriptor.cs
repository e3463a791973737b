/*
 * Registers an editor for string properties that carry the AwesomeDropdown UI hint. The client
 * widget gets its choices from AwesomeSelectionFactory.
 */
namespace AddOn.Property.FontawesomeDropdown.Awesome
{
    [EPiServer.Shell.ObjectEditing.EditorDescriptors.EditorDescriptorRegistration(TargetType = typeof(string), UIHint = AwesomeUiHints.AwesomeDropdown)]
    public class AwesomeDropdownEditorDescriptor : EPiServer.Shell.ObjectEditing.EditorDescriptors.EditorDescriptor
    {
        public AwesomeDropdownEditorDescriptor()
        {
            ClientEditingClass = "addon-property-fontawesomedropdown/AwesomeSelectionEditor";
            // A fixed width is passed to the client widget as editor configuration.
            EditorConfiguration.Add("style", "width: 72px");
            SelectionFactoryType = typeof(AwesomeSelectionFactory);
        }
    }
}
