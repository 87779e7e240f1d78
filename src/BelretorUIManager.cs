using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// 小动物的UI管理器
/// </summary>
public class BelretorUIManager : MonoBehaviour
{
    /// <summary>
    /// 是否初始化
    /// </summary>
    public static bool isSelfInit;
    /// <summary>
    /// 小丑鱼的图标
    /// </summary>
    public Image xiaoshouyuImage;
    /// <summary>
    /// 小丑鱼点亮的图片
    /// </summary>
    public Sprite xiaoshouyuSprite;
    /// <summary>
    /// 海星的图标
    /// </summary>
    public Image haixingImage;
    /// <summary>
    /// 海星点亮的图片
    /// </summary>
    public Sprite haixingSprite;
    /// <summary>
    /// 章鱼的图标
    /// </summary>
    public Image zhangyuImage;
    /// <summary>
    /// 章鱼点亮的图片
    /// </summary>
    public Sprite zhangyuSprite;
    /// <summary>
    /// 虎鲸的图标
    /// </summary>
    public Image hujingImage;
    /// <summary>
    /// 虎鲸点亮的图片
    /// </summary>
    public Sprite hujingSprite;
    /// <summary>
    /// 海豚的图标
    /// </summary>
    public Image haitongImage;
    /// <summary>
    /// 海豚点亮的图片
    /// </summary>
    public Sprite haitongSprite;
    /// <summary>
    /// 海马的图标
    /// </summary>
    public Image haimaImage;
    /// <summary>
    /// 海马点亮的图片
    /// </summary>
    public Sprite haimaSprite;
    /// <summary>
    /// 蓝刀鱼的图标
    /// </summary>
    public Image landiaoImage;
    /// <summary>
    /// 蓝刀鱼点亮的图片
    /// </summary>
    public Sprite landiaoSprite;
    /// <summary>
    /// 高角蝶鱼的图标
    /// </summary>
    public Image lianyuImage;
    /// <summary>
    /// 高角蝶鱼点亮的图片
    /// </summary>
    public Sprite lianyuSprite;
    /// <summary>
    /// 宝箱的图标
    /// </summary>
    public Image baoxiangImage;
    /// <summary>
    /// 宝箱点亮的图片
    /// </summary>
    public Sprite baoxiangSprite;

    private void Start()
    {
        isSelfInit = true;
    }

    /// <summary>
    /// 点亮小丑鱼的图标
    /// </summary>
    public void SetxiaoshouyuSprite()
    {
        xiaoshouyuImage.sprite = xiaoshouyuSprite;
    }

    /// <summary>
    /// 点亮海星的图标
    /// </summary>
    public void SethaixingSprite()
    {
        haixingImage.sprite = haixingSprite;
    }

    /// <summary>
    /// 点亮章鱼的图标
    /// </summary>
    public void SetzhangyuSprite()
    {
        zhangyuImage.sprite = zhangyuSprite;
    }

    /// <summary>
    /// 点亮虎鲸的图标
    /// </summary>
    public void SethujingSprite()
    {
        hujingImage.sprite = hujingSprite;
    }

    /// <summary>
    /// 点亮海豚的图标
    /// </summary>
    public void SethaitongSprite()
    {
        haitongImage.sprite = haitongSprite;
    }

    /// <summary>
    /// 点亮海马的图标
    /// </summary>
    public void SethaimaSprite()
    {
        haimaImage.sprite = haimaSprite;
    }

    /// <summary>
    /// 点亮蓝刀鱼的图标
    /// </summary>
    public void SetlandiaoSprite()
    {
        landiaoImage.sprite = landiaoSprite;
    }

    /// <summary>
    /// 点亮高角蝶鱼的图标
    /// </summary>
    public void SetlianyuSprite()
    {
        lianyuImage.sprite = lianyuSprite;
    }

    /// <summary>
    /// 点亮宝箱的图标
    /// </summary>
    public void SetbaoxiangSprite()
    {
        baoxiangImage.sprite = baoxiangSprite;
    }
}
