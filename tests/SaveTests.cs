using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SaveTests
{
    [Fact]
    public void SaveWritesLevelAndGoldAndLoadReadsThemBack()
    {
        SaverXML.file_steam = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        SaverXML.Beallitasok_();
        Assert.False(SaverXML.control());

        CAMScript.Level_Index = 3;
        Goold.MyGoold = 7;
        SaverXML.Save_XLM();
        SaverXML.Beallitasok_();
        Assert.True(SaverXML.control());

        CAMScript.Level_Index = 0;
        Goold.MyGoold = 0;
        SaverXML.Load_Builder_XML();
        Assert.Equal(3, CAMScript.Level_Index);
        Assert.Equal(7, Goold.MyGoold);
        File.Delete(SaverXML.file_steam);
    }
}
