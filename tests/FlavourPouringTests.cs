/*
 * Checks the FlavourPouring scene: with a flavour chosen, timed runs follow the machine cover, the
 * flipping ice cream, the stove sound and the ending, and the buttons are checked for the level
 * they load and the ads they show. Ad counts are read as differences because adsManager.Instance
 * and its list are static and shared by all tests.
 */
using UnityEngine;
using Xunit;

public class FlavourPouringTests : SceneTest
{
    [Fact]
    public void TheMachineTurnsTheLiquidToIceThenOpens()
    {
        // Flavour 2 shows in both sprite names checked, liquid2 and ice2.
        GameManager.Instance.selectedFlavour = 2;
        Start("FlavourPouring");
        Assert.Equal("liquid2", SpriteOf("icecream"));
        Engine.Run(1);
        Assert.Equal(7.65f, At("machineCover").x, 3);
        Engine.Run(1.1f);
        Assert.Equal(0.02f, At("machineCover").x, 3);
        Assert.True(Of<AudioSource>("stovesound").isPlaying);
        // The sign of scale x changes between 2.1 and 2.5 s, so the ice cream flips while the
        // machine runs.
        Assert.Equal(-1.6f, GameObject.Find("icecream").transform.localScale.x, 3);
        Engine.Run(0.4f);
        Assert.Equal(1.6f, GameObject.Find("icecream").transform.localScale.x, 3);
        Engine.Run(10);
        Assert.Equal("ice2", SpriteOf("icecream"));
        Engine.Run(14.5f);
        // By 27 s in all, the cover is back at 7.65, the x it had at 1 s, and the stove sound has
        // stopped.
        Assert.Equal(7.65f, At("machineCover").x, 3);
        Assert.False(Of<AudioSource>("stovesound").isPlaying);
        Assert.True(Of<AudioSource>("Completion Sound").isPlaying);
        Assert.Equal(2.31f, At("next").x, 3);
        float flip = GameObject.Find("icecream").transform.localScale.x;
        Engine.Run(0.4f);
        // Once the machine is done, the scale no longer changes over 0.4 s.
        Assert.Equal(flip, GameObject.Find("icecream").transform.localScale.x);
    }

    [Fact]
    public void NextShowsAnAdUnlessRemoveAdsWasBoughtAndBackGoesToLevelThree()
    {
        int ads = Ads;
        Start("FlavourPouring").SendMessage("nextBtn");
        Assert.Equal(5, Application.loadedLevel);
        Assert.Equal(ads + 1, Ads);
        // The purchase: nothing but this test sets it.
        PlayerPrefs.SetInt("UNLOCK_REMOVEADS", 1);
        Start("FlavourPouring").SendMessage("nextBtn");
        Assert.Equal(5, Application.loadedLevel);
        // With the purchase key set, the count stays the same, though the level still loads.
        Assert.Equal(ads + 1, Ads);
        Start("FlavourPouring").SendMessage("backBtn");
        Assert.Equal(3, Application.loadedLevel);
    }
}
