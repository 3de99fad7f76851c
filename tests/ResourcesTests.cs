using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using App.Strings;
using JaldeMex.SoftwareUpdate;
using Presentation;
using Xunit;

public class ResourcesTests
{
    [Fact]
    public void ResourceStrings_GivesEnglishTextOfUsedMessage()
    {
        // UpdateViewModel shows it as the status of a paused download
        Assert.Equal("Download paused", ResourceStrings.LocalizedMessage197());
    }

    [Fact]
    public void AboutPageFiles_ShipBesideTheProgramUnderTheNamesItReads()
    {
        // AboutPageViewModel reads the EULA of each supported culture and the components file from the program's
        // folder, with Windows' separator
        var folder = AppDomain.CurrentDomain.BaseDirectory;
        Assert.True(File.Exists(Path.Combine(folder, (StringTable.GetString762() + "EN-US" + StringTable.GetString763()).TrimStart('\\'))));
        using (var reader = new StreamReader(Path.Combine(folder, WhiteListDlls.ComponentXmlFile.TrimStart('\\'))))
        {
            var components = (ComponentCollection)new XmlSerializer(typeof(ComponentCollection)).Deserialize(reader);
            Assert.Equal("4.4.0", components.ComponentCollectionList.Single(component => component.Name == "Serilog").Version);
        }
    }
}
