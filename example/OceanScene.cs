// The example host: plays the Unity editor's part for the game's one scene. It builds the scene in
// code, sends Awake, Start and Update to the active objects, plays the character's animation clips
// (each ends with its animation event) and taps. The tests use the same scene and frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class OceanScene
{
    public const float FrameTime = 1f / 60f;
    /// <summary>How long each of the character's clips plays before its animation event.</summary>
    public const float ClipLength = 1f;
    /// <summary>The entries of BelretorUIManager, each an Image and its lit Sprite: the bubbles' in
    /// their order, then the chest's.</summary>
    public static readonly string[] Entries = { "xiaoshouyu", "haixing", "zhangyu", "hujing", "haitong", "haima", "landiao", "lianyu", "baoxiang" };
    /// <summary>The clips that end with an animation event, and the event.</summary>
    private static readonly Dictionary<int, string> clipEvents = new Dictionary<int, string>
    {
        [(int)OceanScript.XLR_animatorState.XLR_Moerduo] = "OnMoerduoComplete",
        [(int)OceanScript.XLR_animatorState.XLR_Gongji1] = "SetTouchFishSwimingState",
        [(int)OceanScript.XLR_animatorState.XLR_Gongji2] = "SetTouchBaibaoxiang",
    };

    public readonly OceanScript ocean;
    public readonly Animator animator;
    public readonly AudioSource audio;
    /// <summary>The bubbles, each with the animal inside it. Their columns are 0.3 apart, more than
    /// a bubble's radius, so a rising bubble never takes a tap meant for another.</summary>
    public readonly List<(GameObject bubble, GameObject animal)> bubbles = new List<(GameObject, GameObject)>();
    public float time;
    private int clipState = -1;
    private float clipTime;

    public OceanScene()
    {
        GameObject.all.Clear();
        Gizmos.lines.Clear();
        BelretorUIManager.isSelfInit = false;

        var character = Make("xiaolongrong", -3, 2, 6, 0.1f);
        ocean = character.AddComponent<OceanScript>();
        animator = character.AddComponent<Animator>();
        ocean.xiaolongrong = character;
        float[,] path = { { -3, 2, 6 }, { -2.2f, 1.2f, 5.8f }, { -1.5f, 0.4f, 5.5f }, { -0.8f, -0.2f, 5.3f }, { -0.3f, -0.4f, 5.1f }, { 0, -0.5f, 5 } };
        for (int i = 0; i < 6; i++)
        {
            ocean.cubeTransforms[i] = Make("Cube" + i, path[i, 0], path[i, 1], path[i, 2]).transform;
        }
        Make("Wall", -3, -2.5f, 7);
        Make("CubeXLRposition", 0.6f, -0.6f, 5);
        ocean.box = Make("box", 1.4f, -1, 5.5f);
        Make("baibaoxiang", 1.4f, -0.8f, 5.5f).AddComponent<SphereCollider>().radius = 0.3f;
        ocean.rystal_ball = Make("rystal_ball", 1.4f, -0.6f, 5.5f);
        ocean.Shuijingqiuanimator = ocean.rystal_ball.AddComponent<Animator>();
        ocean.boxCover = Make("boxCover", 1.4f, -0.8f, 5.5f);
        ocean.boxLighting = Make("boxLighting", 1.4f, -0.3f, 5.5f);

        (ocean.mClownfish_paopao, ocean.mClownfish) = Bubble("Clown_paopao", "Clownfish", -1.2f, 0.6f);
        (ocean.mStarfishes_paopao, ocean.mStarfishes) = Bubble("Starfishes_paopao", "Starfishes", -0.6f, 0.6f);
        (ocean.mSquid_paopao, ocean.mSquid) = Bubble("Squid_paopao", "Squid", 0, 0.6f);
        (ocean.mShark_paopao, ocean.mShark) = Bubble("Shark_paopao", "Shark", 0.6f, 0.6f);
        (ocean.mWhale_paopao, ocean.mWhale) = Bubble("whale_paopao", "Whale", -0.9f, -1.3f);
        (ocean.mSeaHorse_paopao, ocean.mSeaHorse) = Bubble("seaHorse_paopao", "SeaHorse", -0.3f, -1.3f);
        (ocean.mBluetang_paopao, ocean.mBluetang) = Bubble("Bluetang_paopao", "Bluetang", 0.3f, -1.3f);
        (ocean.mMoorishIdol_paopao, ocean.mMoorishIdol) = Bubble("moorish_paopao", "MoorishIdol", 0.9f, -1.3f);

        var ui = Make("UI_Belretor", 0, 0, 0).AddComponent<BelretorUIManager>();
        foreach (var entry in Entries)
        {
            var image = Make(entry + "Image", 0, 0, 0).AddComponent<Image>();
            image.sprite = new Sprite { name = entry + "_dark" };
            typeof(BelretorUIManager).GetField(entry + "Image").SetValue(ui, image);
            typeof(BelretorUIManager).GetField(entry + "Sprite").SetValue(ui, new Sprite { name = entry + "_lit" });
        }
        var music = Make("GameMusic", 0, 0, 0);
        music.AddComponent<GameMusicManager>();
        audio = music.AddComponent<AudioSource>();
    }

    /// <summary>Finds an object by name, hidden or not.</summary>
    public static GameObject Get(string name) => GameObject.all.First(g => g.name == name);

    /// <summary>The state that OceanScript last gave the character's animator.</summary>
    public OceanScript.XLR_animatorState CharacterState => (OceanScript.XLR_animatorState)animator.GetInteger("state");

    public IEnumerable<string> LitEntries => Entries.Where(e => Get(e + "Image").GetComponent<Image>().sprite.name == e + "_lit");

    public void Start()
    {
        Send("Awake");
        Send("Start");
    }

    public void Wait(float seconds)
    {
        for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--)
        {
            Frame();
        }
    }

    /// <summary>A click for one frame at the object's screen position.</summary>
    public void Tap(string name)
    {
        var position = Get(name).transform.position;
        Input.mousePosition = new Vector3(position.x, position.y, 0);
        Input.mouseButtonDown = true;
        Log("tap " + name);
        Frame();
        Input.mouseButtonDown = false;
    }

    private void Frame()
    {
        Time.deltaTime = FrameTime;
        time += FrameTime;
        Send("Update");
        PlayClip();
    }

    /// <summary>Sends the clip's event once the character's state has held it for a clip length.</summary>
    private void PlayClip()
    {
        var state = animator.GetInteger("state");
        if (state != clipState)
        {
            clipState = state;
            clipTime = 0;
            return;
        }
        clipTime += FrameTime;
        if (clipTime >= ClipLength && clipEvents.TryGetValue(state, out var clipEvent))
        {
            clipTime = 0;
            Log("animation event " + clipEvent);
            ocean.gameObject.SendMessage(clipEvent);
        }
    }

    private void Log(string line) => Console.WriteLine(FormattableString.Invariant(
        $"[{time,6:F2}s] {line}; character at {ocean.transform.position}, {CharacterState}"));

    private static void Send(string message)
    {
        foreach (var gameObject in GameObject.all.ToArray().Where(g => g.activeSelf))
        {
            gameObject.SendMessage(message);
        }
    }

    private static GameObject Make(string name, float x, float y, float z, float scale = 1)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.position = new Vector3(x, y, z);
        gameObject.transform.localScale = Vector3.one * scale;
        return gameObject;
    }

    private (GameObject, GameObject) Bubble(string name, string animal, float x, float y)
    {
        var pair = (Make(name, x, y, 5.5f), Make(animal, x, y, 5.5f, 0.5f));
        pair.Item1.AddComponent<SphereCollider>().radius = 0.18f;
        bubbles.Add(pair);
        return pair;
    }
}
