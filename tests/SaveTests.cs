/*
 * Checks the save file. With a fresh path, control reports false after Beallitasok_. Saving the
 * level and gold makes it report true, and loading restores both. Scene 0 reads a save written
 * beforehand, and Continue builds that level. Parallel runs are turned off for the whole assembly
 * because the tests share static game state.
 */
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SaveTests
{
    [Fact]
    public void SaveWritesLevelAndGoldAndLoadReadsThemBack()
    {
        SaverXML.file_path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        SaverXML.Beallitasok_();
        Assert.False(SaverXML.control());

        CAMScript.Level_Index = 3;
        Goold.MyGoold = 7;
        SaverXML.Save_XML();
        SaverXML.Beallitasok_();
        Assert.True(SaverXML.control());

        CAMScript.Level_Index = 0;
        Goold.MyGoold = 0;
        SaverXML.Load_Builder_XML();
        Assert.Equal(3, CAMScript.Level_Index);
        Assert.Equal(7, Goold.MyGoold);
        File.Delete(SaverXML.file_path);
    }
}

public class ContinueTests
{
    [Fact]
    public void MenuLoadsTheSaveAndContinueOpensTheSavedLevel()
    {
        Play.Start(0);
        Assert.True(File.Exists(SaverXML.file_path));

        CAMScript.Level_Index = 2;
        Goold.MyGoold = 5;
        SaverXML.Save_XML();
        CAMScript.Level_Index = 0;
        Goold.MyGoold = 0;
        // Reloading scene 0 is what reads the save back into the level and gold fields.
        UnityEngine.Engine.Load(0);
        Play.Frames(1);
        Assert.Equal(2, CAMScript.Level_Index);
        Assert.Equal(5, Goold.MyGoold);
        Play.Click("Continue");
        Play.Frames(1);
        Assert.NotNull(Play.Find("Block_1_5"));
        CAMScript.Level_Index = 0;
        SaverXML.Load_Builder_XML();
        Assert.Equal(2, CAMScript.Level_Index);
    }
}
