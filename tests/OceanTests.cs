/*
 * Drives the game's ocean scene through OceanScene's frame loop and checks what the player would
 * see: the character's position, scale, facing and animator state, the bubbles and animals, the
 * lit UI entries and the sounds played. Each test starts the scene, waits or taps, and then
 * asserts. Time moves in 1/60 s frames, and the clips that end in animation events each last one
 * second. The helpers StartAndLand, RamBubble and WaitFor step frames until the entry is over or
 * the character reaches a given state.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using State = OceanScript.XLR_animatorState;

// The stand-in's object registry and the game's static fields are process-wide, as in Unity's one
// open scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class OceanTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own scene. The OceanScene
    /// constructor first clears the shared object registry, the gizmo lines and the UI flag.
    /// </summary>
    private readonly OceanScene scene = new OceanScene();

    private Transform Character => scene.ocean.transform;

    /// <summary>
    /// Compares by distance against a 0.01 default tolerance, so a position of (0, -0.5, 5.005)
    /// still counts as the last marker at (0, -0.5, 5).
    /// </summary>
    private static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f) =>
        Assert.True(Vector3.Distance(expected, actual) <= tolerance, $"expected {expected}, got {actual}");

    [Fact]
    public void EntryGlidesAlongTheMarkersGrowingThenIdlesFacingTheChestBase()
    {
        scene.Start();
        Assert.All(scene.ocean.cubeTransforms.Append(OceanScene.Get("Wall").transform).Append(scene.ocean.boxLighting.transform),
                   t => Assert.False(t.gameObject.activeSelf));
        scene.Wait(3);
        Assert.InRange(Character.localScale.x, 0.1f, 0.65f);
        // The tap comes at 3 s, while the scale is still growing from 0.1. The character must
        // still end at the last marker with a scale of 0.66.
        scene.Tap("Clown_paopao");
        scene.Wait(4);

        Near(scene.ocean.cubeTransforms[5].position, Character.position);
        Near(Vector3.one * 0.66f, Character.localScale);
        Assert.Equal(State.XLR_Idle, scene.CharacterState);
        Near((scene.ocean.box.transform.position - Character.position).normalized, Character.forward);
    }

    [Fact]
    public void IdleCharacterRubsItsBellyAfterEightSecondsThenIdlesAgain()
    {
        scene.Start();
        // The test checks the window from 13.9 s to 14.2 s for the switch to Moerduo. That clip's
        // one second, plus its OnMoerduoComplete event, must bring the character back to Idle
        // within 1.1 s.
        scene.Wait(13.9f);
        Assert.Equal(State.XLR_Idle, scene.CharacterState);
        scene.Wait(0.3f);
        Assert.Equal(State.XLR_Moerduo, scene.CharacterState);
        scene.Wait(1.1f);
        Assert.Equal(State.XLR_Idle, scene.CharacterState);
    }

    [Fact]
    public void EachBubbleTapSendsTheCharacterToRamItThenLightsItsEntryAndFloatsIt()
    {
        StartAndLand();
        // Bubbles are tapped in OceanScene's order, which matches the order of Entries. So after
        // the i-th ram, the lit entries are exactly the first i+1 entries; after three rams they
        // are xiaoshouyu, haixing and zhangyu.
        for (int i = 0; i < scene.bubbles.Count; i++)
        {
            var bubble = scene.bubbles[i].bubble.transform;
            var start = bubble.position;
            scene.Tap(bubble.name);
            WaitFor(State.XLR_Gongji1);
            Assert.InRange(Vector3.Distance(start, Character.position), 0, 0.25f);
            WaitFor(State.XLR_Idle);
            Assert.Equal(OceanScene.Entries.Take(i + 1), scene.LitEntries);
            scene.Wait(0.5f);
            Assert.True(bubble.position.y > start.y, bubble.name + " does not float");
        }
    }

    [Fact]
    public void RammedAnimalFloatsAwayNamedOnceThenComesBackAsItWas()
    {
        StartAndLand();
        var (bubble, fish) = scene.bubbles[0];
        var (bubbleStart, fishStart, fishScale) = (bubble.transform.position, fish.transform.position, fish.transform.localScale);
        RamBubble("Clown_paopao");
        scene.Wait(1);
        Assert.True(bubble.transform.position.y > bubbleStart.y + 0.2f);
        Near(Vector3.one * 0.2f, fish.transform.localScale);
        Assert.True(fish.transform.position.x < fishStart.x);
        // The bubble, fish position and fish scale must all be back to their captured values
        // within 15.2 s of the ram. Only one ClownFish sound may play in that whole time.
        scene.Wait(14.2f);

        Near(bubbleStart, bubble.transform.position);
        Near(fishStart, fish.transform.position);
        Near(fishScale, fish.transform.localScale);
        Assert.Equal(new[] { "ClownFish" }, scene.audio.played.Select(c => c.name));
    }

    [Fact]
    public void TapsOnAFloatingBubbleOrOnNothingLeaveTheCharacterWhereItIs()
    {
        StartAndLand();
        RamBubble("Clown_paopao");
        var standing = Character.position;
        // Both taps are expected to leave the character in place: one lands on the bubble that is
        // already floating, and the other on the wall, which has no collider.
        scene.Tap("Clown_paopao");
        scene.Wait(1);
        scene.Tap("Wall");
        scene.Wait(1);

        Near(standing, Character.position, 0.001f);
        Assert.Equal(State.XLR_Idle, scene.CharacterState);
    }

    [Fact]
    public void RamWithoutTheUiManagerFloatsNothingButTapsComeBack()
    {
        // The UI manager is deactivated before Start, so Send never gives it Awake or Start.
        // BelretorUIManager.isSelfInit then stays false, as the constructor left it.
        OceanScene.Get("UI_Belretor").SetActive(false);
        StartAndLand();
        var bubble = scene.bubbles[0].bubble.transform;
        var start = bubble.position;
        RamBubble("Clown_paopao");
        scene.Wait(1);

        Assert.Equal(start, bubble.position);
        Assert.Empty(scene.audio.played);
        scene.Tap("Squid_paopao");
        // A limit of 0.1 s gives the next swim about six frames to begin.
        WaitFor(State.XLR_SwimToFish, 0.1f);
    }

    [Fact]
    public void ChestRamOpensTheBoxOnceThenLaterChestTapsReturnToIdleAndTapsCountAgain()
    {
        StartAndLand();
        scene.Tap("baibaoxiang");
        WaitFor(State.XLR_SwimToBox, 0.1f);
        WaitFor(State.XLR_Gongji2);
        WaitFor(State.XLR_Idle);
        Assert.Equal(new[] { "baoxiang" }, scene.LitEntries);
        // At 3.6 s after the ram the light must still be off. By 3.9 s the ball must have turned
        // about 126 degrees, the light must be on, top must be set and the chest's voice must have
        // played once.
        scene.Wait(3.6f);
        Assert.False(scene.ocean.boxLighting.activeSelf);
        scene.Wait(0.3f);
        Assert.InRange(Quaternion.Angle(Quaternion.identity, scene.ocean.rystal_ball.transform.rotation), 124, 128);
        Assert.True(scene.ocean.boxLighting.activeSelf);
        Assert.True(scene.ocean.Shuijingqiuanimator.GetBool("top"));
        Assert.Equal(new[] { "LightingVoice" }, scene.audio.played.Select(c => c.name));
        Near(OceanScene.Get("CubeXLRposition").transform.position, Character.position);
        scene.Wait(3.1f);
        Near(Vector3.one * 2.9f, scene.ocean.boxCover.transform.localScale);

        // A second chest tap must swim to the box and return to Idle. The whale tap after it must
        // start a swim without any new sound.
        scene.Tap("baibaoxiang");
        WaitFor(State.XLR_SwimToBox, 0.1f);
        WaitFor(State.XLR_Idle);
        scene.Tap("whale_paopao");
        WaitFor(State.XLR_SwimToFish, 0.1f);
        Assert.Single(scene.audio.played);
    }

    [Fact]
    public void EditorPathIsDrawnOnlyOncePlayHasStarted()
    {
        scene.ocean.gameObject.SendMessage("OnDrawGizmos");
        Assert.Empty(Gizmos.lines);
        scene.Start();
        scene.ocean.gameObject.SendMessage("OnDrawGizmos");

        var markers = scene.ocean.cubeTransforms.Select(t => t.position).ToArray();
        // After Start, one line is drawn for each consecutive pair of the six markers, which gives
        // five lines from Cube0 through Cube5.
        Assert.Equal(markers.Zip(markers.Skip(1)), Gizmos.lines.Select(l => (l.from, l.to)));
    }

    private void StartAndLand()
    {
        scene.Start();
        // 6.1 s is the wait these tests allow for the entry to finish before their first tap.
        scene.Wait(6.1f);
    }

    private void RamBubble(string name)
    {
        scene.Tap(name);
        WaitFor(State.XLR_Gongji1);
        WaitFor(State.XLR_Idle);
    }

    private void WaitFor(State state, float limit = 20)
    {
        // Returns at once, with no frame run, if the state already matches. Otherwise it steps one
        // frame at a time and fails once the time waited reaches the limit.
        for (float waited = 0; scene.CharacterState != state; waited += OceanScene.FrameTime)
        {
            Assert.True(waited < limit, $"still {scene.CharacterState} after {limit} s, not {state}");
            scene.Wait(OceanScene.FrameTime);
        }
    }
}
