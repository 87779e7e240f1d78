/// <summary>
/// 资源路径
/// </summary>
public class ResourcePath
{
    /// <summary>
    /// 海洋动物声音的路径
    /// </summary>
    public const string BelreTor = "Sounds/BelreTor/";
}
