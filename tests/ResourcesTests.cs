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
}
