using UnityEngine;


/// <summary>
/// 游戏声音管理器
/// </summary>
public class GameMusicManager : MonoBehaviour
{
    /// <summary>
    /// 声音管理器单例
    /// </summary>
    public static GameMusicManager gm;
    /// <summary>
    /// 播放单词的声音源
    /// </summary>
    private AudioSource wordSource;

    private void Awake()
    {
        gm = this;
        wordSource = GetComponent<AudioSource>();
    }

    /// <summary>
    /// 播放单词声音
    /// </summary>
    /// <param name="path">Resources下的声音路径</param>
    /// <param name="isStopLast">是否先停止正在播放的单词</param>
    public void PlayWoldMusic(string path, bool isStopLast)
    {
        if (isStopLast)
        {
            wordSource.Stop();
        }
        wordSource.PlayOneShot(Resources.Load<AudioClip>(path));
    }
}
