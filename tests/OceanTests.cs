using System.Linq;
using UnityEngine;
using Xunit;
using State = OceanScript.XLR_animatorState;

// The stand-in's object registry and the game's static fields are process-wide, as in Unity's one
// open scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class OceanTests
{
    private readonly OceanScene scene = new OceanScene();

    private State CharacterState => (State)scene.animator.GetInteger("state");
    private Transform Character => scene.ocean.transform;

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
        scene.Tap("Clown_paopao");
        scene.Wait(4);

        Near(scene.ocean.cubeTransforms[5].position, Character.position);
        Near(Vector3.one * 0.66f, Character.localScale);
        Assert.Equal(State.XLR_Idle, CharacterState);
        Near((scene.ocean.box.transform.position - Character.position).normalized, Character.forward);
    }
}
