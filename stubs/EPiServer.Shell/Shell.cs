/*
 * Stand-in for the CMS shell: plain members that the add-on uses, with no CMS behaviour.
 */
using System;
using System.Collections.Generic;

namespace EPiServer.Shell.ObjectEditing
{
    public interface ISelectItem
    {
        object Value { get; }
        string Text { get; }
    }

    public class SelectItem : ISelectItem
    {
        public object Value { get; set; }
        public string Text { get; set; }
    }

    public interface ISelectionFactory
    {
        IEnumerable<ISelectItem> GetSelections(ExtendedMetadata metadata);
    }

    public class ExtendedMetadata
    {
        public IEnumerable<Attribute> Attributes { get; set; }
        public string DisplayName { get; set; }
    }
}

namespace EPiServer.Shell.ObjectEditing.EditorDescriptors
{
    public class EditorDescriptorRegistrationAttribute : Attribute
    {
        public Type TargetType { get; set; }
        public string UIHint { get; set; }
    }

    /// <summary>
    /// This stub only stores settings; the CMS class also applies them to property metadata in
    /// ModifyMetadata, absent here.
    /// </summary>
    public class EditorDescriptor
    {
        public string ClientEditingClass { get; set; }
        public IDictionary<string, object> EditorConfiguration { get; } = new Dictionary<string, object>();
        public Type SelectionFactoryType { get; set; }
    }
}
