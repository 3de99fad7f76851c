using System.Collections.Generic;
using System.Xml.Serialization;

namespace JaldeMex.SoftwareUpdate
{
    /// <summary>
    /// The components file beside the install folder, listed on the about page.
    /// </summary>
    public static class WhiteListDlls
    {
        /// <summary>File name appended to the install folder's parent path.</summary>
        public const string ComponentXmlFile = @"\Components.xml";
    }

    /// <summary>
    /// Root of the components file.
    /// </summary>
    [XmlRoot("Components")]
    public sealed class ComponentCollection
    {
        [XmlElement("Component")]
        public List<ComponentList> ComponentCollectionList { get; set; } = new List<ComponentList>();
    }

    /// <summary>
    /// One component: name, version and description.
    /// </summary>
    public sealed class ComponentList
    {
        [XmlAttribute("Name")]
        public string Name { get; set; } = string.Empty;

        [XmlAttribute("Version")]
        public string Version { get; set; } = string.Empty;

        [XmlAttribute("Description")]
        public string Description { get; set; } = string.Empty;
    }
}
