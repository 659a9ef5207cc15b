/*
 * Builds the Scene4 dish screen and drives it by sending button messages straight to the returned
 * Game object, plus a few screen presses, then checks locks, dialogue slides, ads, eating and
 * licking, captures written to disk and the level each exit loads. PlayerPrefs values set before
 * Start decide which category buttons are open. GameManager.Instance fields and the ad list carry
 * over between tests, so they are reset or read as differences. Positions are read after
 * half-second runs so the slides have ended.
 */
using System.IO;
using System.Linq;
using BigGustave;
using UnityEngine;
using Xunit;

public class Scene4Tests : SceneTest
{
    /// <summary>
    /// Indexed by button number minus one: button 1 opens the side order dialogue, 2 the chopsticks
    /// one, 3 the sauce one.
    /// </summary>
    static readonly string[] Dialogues = { "sideorderDialogue", "chopsticksDialogue", "sauceDialogue" };

    [Fact]
    public void StartRecordsTheSceneHidesTheSavedLocksAndShowsAnAd()
    {
        // Zeroed first because GameManager.Instance outlives a test; Start sets them to 6 and 8.
        GameManager.Instance.sceneNo = GameManager.Instance.Arrcount = 0;
        PlayerPrefs.SetInt("btn2", 10);
        // A stored 10 opens button 2, while a stored 5 leaves button 3 locked, as does no value
        // for button 1.
        PlayerPrefs.SetInt("btn3", 5);
        int ads = Ads;
        Start("Scene4");
        Assert.Equal(6, GameManager.Instance.sceneNo);
        Assert.Equal(8, GameManager.Instance.Arrcount);
        Assert.True(Of<MeshRenderer>("LOCK1").enabled);
        Assert.False(Of<MeshRenderer>("LOCK2").enabled);
        Assert.True(Of<MeshRenderer>("LOCK3").enabled);
        // Exactly one interstitial is shown on start, counted past what earlier tests left in the
        // list.
        Assert.Equal(new[] { "interstitial" }, adsManager.Instance.shown.Skip(ads));
    }

    [Fact]
    public void ALockedCategoryShowsAnAdAndOpensNothing()
    {
        GameObject game = Start("Scene4");
        int ads = Ads;
        // Button 2 has no stored value here, so it is locked: an ad shows and neither the dialogue
        // nor the bar moves.
        game.SendMessage("btnSelectionnnnn", 2);
        Engine.Run(0.5f);
        Assert.Equal(ads + 1, Ads);
        Assert.Equal(-6.64f, At("chopsticksDialogue").y, 3);
        Assert.Equal(0.23f, At("ButtonsBar").y, 3);
        // A pick while no dialogue is open fills nothing, so the sprite name stays null.
        game.SendMessage("onItemsPresss", 3);
        Assert.Null(SpriteOf("Sticks"));
    }

    [Theory]
    [InlineData(1, "Sideorder", "sideorder (4)")]
    [InlineData(2, "Sticks", "chopsticks (4)")]
    [InlineData(3, "Sauce", "sauce4_03")]
    public void AnOpenCategoryShowsItsDialogueAndAPickFillsItsSlot(int button, string slot, string sprite)
    {
        PlayerPrefs.SetInt("btn" + button, 10);
        GameObject game = Start("Scene4");
        game.SendMessage("btnSelectionnnnn", button);
        Engine.Run(0.5f);
        // An open category slides its dialogue up to 0.23 and the button bar out to 20.68.
        Assert.Equal(0.23f, At(Dialogues[button - 1]).y, 3);
        Assert.Equal(20.68f, At("ButtonsBar").y, 3);
        game.SendMessage("onItemsPresss", 4);
        Assert.True(Of<MeshRenderer>(slot).enabled);
        Assert.Equal(sprite, SpriteOf(slot));
        Assert.True(Of<AudioSource>("SparkSound").isPlaying);
        Assert.True(Of<EllipsoidParticleEmitter>("Fireworks").emit);
        // After 1.1 s the fireworks stop, and the bar and all dialogues are back where they
        // started.
        Engine.Run(1.1f);
        Assert.False(Of<EllipsoidParticleEmitter>("Fireworks").emit);
        Assert.Equal(0.23f, At("ButtonsBar").y, 3);
        Assert.All(Dialogues, d => Assert.Equal(-6.64f, At(d).y, 3));
    }

    [Fact]
    public void TheEndOfTheRewardedAdUnlocksTheLastLockedButtonForGood()
    {
        GameObject game = Start("Scene4");
        game.SendMessage("btnSelectionnnnn", 3);
        game.SendMessage("unlockItem");
        Assert.False(Of<MeshRenderer>("LOCK3").enabled);
        Assert.True(Of<MeshRenderer>("LOCK1").enabled);
        // A rebuilt scene still shows button 3 open, so the unlock is stored, and the sauce
        // dialogue now opens.
        Start("Scene4").SendMessage("btnSelectionnnnn", 3);
        Assert.False(Of<MeshRenderer>("LOCK3").enabled);
        Engine.Run(0.5f);
        Assert.Equal(0.23f, At("sauceDialogue").y, 3);
    }

    [Fact]
    public void CloseEnablesTheArrowsAndSlidesTheDialoguesAway()
    {
        PlayerPrefs.SetInt("btn2", 10);
        GameObject game = Start("Scene4");
        game.SendMessage("btnSelectionnnnn", 2);
        Engine.Run(0.5f);
        game.SendMessage("crossBtn");
        Engine.Run(0.5f);
        // crossBtn turns on both arrows and sends the bar and the chopsticks dialogue back.
        Assert.True(Of<tk2dButton>("next").enabled);
        Assert.True(Of<tk2dButton>("prev").enabled);
        Assert.Equal(0.23f, At("ButtonsBar").y, 3);
        Assert.Equal(-6.64f, At("chopsticksDialogue").y, 3);
    }

    [Fact]
    public void FinishingBringsInTheFinalButtons()
    {
        GameObject game = Start("Scene4");
        int ads = Ads;
        game.SendMessage("nextBtn");
        Engine.Run(1);
        Assert.True(Of<ParticleSystem>("Burst (6)").isPlaying);
        // After finishing, the button bar is no longer found and the RECT collider is on for the
        // dish tap.
        Assert.Null(GameObject.Find("ButtonsBar"));
        Assert.True(Of<BoxCollider>("RECT").enabled);
        Assert.Equal(0.23f, At("FinalSceneBtns").y, 3);
        Assert.True(Of<AudioSource>("Completion Sound").isPlaying);
        Assert.Equal(ads + 1, Ads);
    }

    [Fact]
    public void ATapOnTheDishEatsOnlyAfterFinishing()
    {
        GameObject game = Start("Scene4");
        // Turned on by hand so the dish can take a tap before finishing; that tap must still do
        // nothing.
        Of<BoxCollider>("RECT").enabled = true;
        game.SendMessage("eatBtn");
        Assert.False(Of<MeshRenderer>("eat").enabled);
        Engine.Press(430, 270);
        Engine.Release();
        Assert.Null(GameObject.Find("mask(Clone)"));
        Assert.False(Of<AudioSource>("eatSound").isPlaying);
        game.SendMessage("nextBtn");
        Engine.Press(430, 270);
        Engine.Release();
        Engine.Press(370, 210);
        // After finishing, a tap on the dish and then a press at (370, 210) place the mask clone
        // at (7, 1, -5); across the whole test the log holds exactly one eatSound line.
        Assert.Equal("(7, 1, -5)", At("mask(Clone)").ToString());
        Assert.True(Of<ParticleSystem>("lickParticle").isPlaying);
        Assert.Single(log.ToString().Split('\n'), l => l.Contains("eatSound plays"));
    }

    [Fact]
    public void LickingLowersTheJuiceUntilItIsGone()
    {
        GameObject game = Start("Scene4");
        game.SendMessage("lickBtn", 1);
        Assert.False(Of<MeshRenderer>("eat").enabled);
        Assert.True(Of<tk2dButton>("dummyRect").enabled);
        // One call lowers JuiceWater's y scale to 0.9, hides the second child of bowlItem3 and
        // removes orange.
        game.SendMessage("licking");
        Assert.Equal(0.9f, GameObject.Find("JuiceWater").transform.localScale.y, 3);
        Assert.False(GameObject.Find("bowlItem3").transform.GetChild(1).gameObject.activeSelf);
        Assert.Null(GameObject.Find("orange"));
        Assert.True(Of<tk2dButton>("dummyRect").enabled);
        // Eleven calls in all turn dummyRect off.
        for (int i = 0; i < 10; i++)
            game.SendMessage("licking");
        Assert.False(Of<tk2dButton>("dummyRect").enabled);
    }

    [Fact]
    public void ScreenshotsAreNumberedAndASecondPressWaitsForTheFileInThePersistentFolder()
    {
        GameObject game = Start("Scene4");
        // The first press shows the activity indicator; the second comes at once, while it is
        // still shown.
        game.SendMessage("screenshot");
        Assert.True(Handheld.activityIndicatorShown);
        game.SendMessage("screenshot");
        Engine.Frame();
        Engine.Frame();
        Assert.False(Handheld.activityIndicatorShown);
        game.SendMessage("screenshot");
        Engine.Frame();
        // Three presses leave files 1 and 2 and no file 3 after these frames; BigGustave reads the
        // width of 800 from the PNG.
        Assert.Equal(800, Png.Open(File.ReadAllBytes(Application.persistentDataPath + "/ScreenShot1.png")).Width);
        Assert.True(File.Exists(Application.persistentDataPath + "/ScreenShot2.png"));
        Assert.False(File.Exists(Application.persistentDataPath + "/ScreenShot3.png"));
    }

    [Fact]
    public void ACaptureHidesTheButtonsUntilItsFileIsLoadedThenSavesItAndOpensTheFolderLater()
    {
        // The frame-dump folder is made before the capture so it has somewhere to write
        // 000000.png.
        Directory.CreateDirectory(Application.dataPath + "/frame dumps");
        GameObject game = Start("Scene4");
        game.SendMessage("capimage");
        Engine.Frame();
        // One frame in, the buttons are hidden and the indicator is up.
        Assert.Null(GameObject.Find("fbbtn"));
        Assert.True(Handheld.activityIndicatorShown);
        Engine.Run(0.1f);
        Assert.True(File.Exists(Application.dataPath + "/frame dumps/000000.png"));
        Assert.Equal(800, Png.Open(File.ReadAllBytes(Application.dataPath + "/screen2.png")).Width);
        // By 0.1 s the frame dump and screen2.png exist, no DonutShop file is in the persistent
        // folder, the buttons are back and no folder has been opened yet.
        Assert.Empty(Directory.GetFiles(Application.persistentDataPath, "DonutShop*"));
        Assert.All(new[] { "fbbtn", "replaybtn", "screenshotBtn", "finalSceneEatBtn" }, b => Assert.NotNull(GameObject.Find(b)));
        Assert.False(Handheld.activityIndicatorShown);
        Assert.DoesNotContain("[url]", log.ToString());
        Engine.Run(2);
        // The persistent folder is opened only within the next 2 s.
        Assert.Contains("[url] " + Application.persistentDataPath + " opened", log.ToString());
    }

    [Fact]
    public void EachWayOutLoadsItsLevel()
    {
        int ads = Ads;
        Start("Scene4").SendMessage("backBtn");
        Assert.Equal(4, Application.loadedLevel);
        // Back loads level 4, zeroes Arrcount and leaves no Game object.
        Assert.Equal(0, GameManager.Instance.Arrcount);
        Assert.Null(GameObject.Find("Game"));
        GameObject game = Start("Scene4");
        // Zeroed after Start, which sets 8, so the 8 read next comes from replay.
        GameManager.Instance.Arrcount = 0;
        game.SendMessage("replayBtnPressed");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(8, GameManager.Instance.Arrcount);
        Start("Scene4").SendMessage("homeBtn");
        Assert.Equal(1, Application.loadedLevel);
        // Five ads over the three scene starts and the three exits.
        Assert.Equal(ads + 5, Ads);
    }
}
