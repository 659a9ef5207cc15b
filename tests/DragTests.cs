/*
 * Drives the Drag scene with presses, moves, releases and timed runs, then reads sprite names,
 * positions, sorting orders and enabled flags to check picking up, the rails, kneading and the
 * filling. Each test builds the scene with Start, which runs one frame, so the scene's own Start
 * has run before the first press. Timings are checked by running set stretches of seconds and
 * looking in between.
 */
using UnityEngine;
using Xunit;

/// <summary>Presses, moves and releases in screen pixels, at the places the example's Drag scene gives.</summary>
public class DragTests : SceneTest
{
    [Fact]
    public void AnItemFollowsThePointerAndGoesBackOnRelease()
    {
        Start("Drag");
        Drag drag = Of<Drag>("Item2");
        int down = 0, moved = 0, up = 0;
        drag.ActionDownEvent += () => down++;
        drag.ActionMoveEvent += () => moved++;
        drag.ActionUpEvent += () => up++;
        // Item2 is picked up here; the assertions expect its renderer raised to sorting order 350
        // and its held sprite at once, before any move.
        Engine.Press(100, 330);
        Assert.Equal(350, Of<MeshRenderer>("Item2").sortingOrder);
        Assert.Equal("sugar_03", SpriteOf("Item2"));
        Engine.Move(130, 360);
        // A 30-pixel move on each axis shows as one world unit away from the (-4, 3, 0) it returns
        // to on release.
        Assert.Equal("(-3, 4, 0)", At("Item2").ToString());
        Engine.Release();
        Assert.Equal("(-4, 3, 0)", At("Item2").ToString());
        Assert.Equal("sugar_06", SpriteOf("Item2"));
        // Each of the three events fires once for one press, one move and one release.
        Assert.Equal((1, 1, 1), (down, moved, up));
        Engine.Press(340, 330);
        // DumplingPieace is shown only while the pointer is down at this point.
        Assert.True(Of<MeshRenderer>("DumplingPieace").enabled);
        Engine.Release();
        Assert.False(Of<MeshRenderer>("DumplingPieace").enabled);
    }

    [Theory]
    [InlineData("Item3", 160, "bakingpowder_06", "bakingpowder_10")]
    [InlineData("Item6", 220, "salt_06", "salt_03")]
    [InlineData("Scene2Item1", 280, "knives_03", "knives_06")]
    public void PickUpAndReleaseSwapTheSprite(string item, float x, string held, string released)
    {
        Start("Drag");
        // The three items sit 60 pixels apart on the same row as Item2 at x 100.
        Engine.Press(x, 330);
        Assert.Equal(held, SpriteOf(item));
        Engine.Release();
        Assert.Equal(released, SpriteOf(item));
    }

    [Fact]
    public void TheKnifeStandsStraightAndItsTweenWaitsWhileItIsHeld()
    {
        Start("Drag");
        // The tween starts before the press, so a quarter of its 1 second has gone by when the
        // knife is picked up.
        iTween.RotateTo(GameObject.Find("Scene2Item1"), iTween.Hash("z", 80, "time", 1));
        Engine.Run(0.25f);
        Engine.Press(280, 330);
        Engine.Run(1);
        // Had the tween run on during the held second, it would have ended and set its exact end
        // of 80; z reads 0 instead.
        Assert.Equal(0, GameObject.Find("Scene2Item1").transform.localEulerAngles.z);
        Engine.Release();
        Engine.Run(1);
        Assert.Equal(80, GameObject.Find("Scene2Item1").transform.localEulerAngles.z);
    }

    [Fact]
    public void KneadingGoesOnOnlyWhileTheToolTouchesTheDough()
    {
        Start("Drag");
        Engine.Press(100, 150);
        // The tool is first held away from the dough; six seconds there leave the sprite name
        // null, which tk2dSprite keeps until SetSprite, so time apart from the dough counts for
        // nothing.
        Engine.Move(100, 60);
        Engine.Run(6);
        Assert.Null(SpriteOf("Dough1"));
        Engine.Move(220, 150);
        // Back on the dough, the stages come at 1.9, 3.4 and 5.4 seconds of contact.
        Engine.Run(1.9f);
        Assert.Equal("dough2_sc2_02", SpriteOf("Dough1"));
        Engine.Run(1.5f);
        Assert.Equal("dough3_sc2_02", SpriteOf("Dough1"));
        Assert.False(Of<MeshRenderer>("Flour").enabled);
        // The next button stays off at the third stage and comes on only with the fourth.
        Assert.False(Of<tk2dButton>("Sc3next").enabled);
        Engine.Run(2);
        Assert.Equal("dough4_sc2_02", SpriteOf("Dough1"));
        Assert.Equal(0, Of<tk2dSprite>("Tool").color.a);
        Assert.True(Of<tk2dButton>("Sc3next").enabled);
        Assert.True(Of<MeshRenderer>("Sc3next").enabled);
        Assert.True(Of<AudioSource>("SPARKLE (2)").isPlaying);
        Assert.True(Of<ParticleSystem>("Burst (6)").isPlaying);
        Engine.Release();
        Assert.Equal("(-4, -3, 0)", At("Tool").ToString());
    }

    [Fact]
    public void BlendingRunsOnARailAndFinishesTheBowl()
    {
        Start("Drag");
        Engine.Press(565, 279);
        Engine.Move(700, 400);
        Assert.Equal("(12.5, 1.3, 0)", At("Item333").ToString());
        Engine.Move(300, 100);
        // Pointer heights of 400 and 100 both leave y at 1.3, so the rail holds Item333 at one
        // height while x follows the pointer.
        Assert.Equal("(10.9, 1.3, 0)", At("Item333").ToString());
        Assert.Equal(-1, GameObject.Find("bowlItem5").transform.localScale.x);
        Engine.Run(2);
        Assert.True(Of<MeshRenderer>("bowlItem0").enabled);
        Assert.True(Of<AudioSource>("blend_new").isPlaying);
        Engine.Run(1);
        Assert.False(Of<MeshRenderer>("bowlItem4").enabled);
        Engine.Run(1.5f);
        Engine.Release();
        Engine.Run(2.1f);
        Assert.Equal(0, Of<tk2dSprite>("Item333").color.a);
        Assert.Equal(-1.39f, At("bowl").y, 3);
        Assert.Equal(2.31f, At("next").x, 3);
        Assert.Equal("text5", SpriteOf("text"));
        Assert.True(Of<AudioSource>("Completion Sound").isPlaying);
        // callDialogue is sent, but nothing in this built scene receives it, so the log line is
        // what shows it was sent.
        Assert.Contains("SendMessage callDialogue has no receiver", log.ToString());
    }

    [Fact]
    public void ChocolateChipsRunOnTheirRailAndFinish()
    {
        Start("Drag");
        Engine.Press(619, 271.5f);
        Assert.Equal(40, Of<MeshRenderer>("item7").sortingOrder);
        Engine.Move(800, 0);
        // The order is 40 on the press and becomes 1250 only after a move.
        Assert.Equal(1250, Of<MeshRenderer>("item7").sortingOrder);
        Assert.Equal("(14.6, 1.052, 0)", At("item7").ToString());
        Engine.Move(0, 480);
        // The pointer at the right and left screen edges stops x at 14.6 and at exactly 12, the
        // two ends of the rail.
        Assert.Equal(12f, At("item7").x);
        Assert.False(Of<tk2dButton>("next").enabled);
        Engine.Run(5.3f);
        Assert.False(Of<MeshRenderer>("bowlitem0").enabled);
        Assert.False(Of<MeshRenderer>("item7").enabled);
        Assert.True(Of<tk2dButton>("next").enabled);
        Assert.True(Of<MeshRenderer>("next").enabled);
        Assert.Contains("SendMessage emitSpark has no receiver", log.ToString());
    }

    [Theory]
    [InlineData(1, "mixedvegi1_03", "mixedvegi2_03")]
    [InlineData(2, "mixedchick1_03", "mixedchick2_03")]
    public void TheDumplingFillingFollowsTheChosenDumpling(int dumpling, string mixing, string mixed)
    {
        // Set before the scene is built, so the choice is in place from its first frame; 1 and 2
        // pick the two sprite sets given in the data.
        GameManager.Instance.SelectedDumpling = dumpling;
        Start("Drag");
        Engine.Press(604, 203);
        // A 6-pixel stir starts the mixing; the first sprite is checked at 2.9 s, the mixed one at
        // 5.4 s.
        Engine.Move(610, 203);
        Engine.Run(2.9f);
        Assert.Equal(mixing, SpriteOf("bowlitem9"));
        Assert.False(Of<MeshRenderer>("bowlitem8").enabled);
        Engine.Run(2.5f);
        Assert.Equal(mixed, SpriteOf("bowlitem9"));
        Assert.False(Of<MeshRenderer>("ItemSc212").enabled);
        Assert.True(Of<tk2dButton>("next").enabled);
    }
}
