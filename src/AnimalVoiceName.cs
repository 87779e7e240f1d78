/// <summary>
/// 动物声音的名字
/// </summary>
public class AnimalVoiceName
{
    /// <summary>
    /// 小丑鱼
    /// </summary>
    public const string ClownFish = "ClownFish";
    /// <summary>
    /// 高角蝶鱼
    /// </summary>
    public const string MoorishIdol = "MoorishIdol";
    /// <summary>
    /// 蓝刀鱼
    /// </summary>
    public const string BlueTang = "BlueTang";
    /// <summary>
    /// 海豚
    /// </summary>
    public const string Dolphin = "Dolphin";
    /// <summary>
    /// 海马
    /// </summary>
    public const string Hippocampus = "Hippocampus";
    /// <summary>
    /// 虎鲸
    /// </summary>
    public const string KillerWhale = "KillerWhale";
    /// <summary>
    /// 章鱼
    /// </summary>
    public const string Squid = "Squid";
    /// <summary>
    /// 海星
    /// </summary>
    public const string Starfish = "Starfish";
    /// <summary>
    /// 宝箱闪光
    /// </summary>
    public const string LightingVoice = "LightingVoice";
}
