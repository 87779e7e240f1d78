/*
 * Drives an underwater scene: a character glides in along a path, then swims to whichever animal
 * bubble or chest the player taps. Start plays a six-point iTween entrance that ends in
 * OnFallOnGround, which enables taps. Update raycasts each tap, steers xiaolongrong toward the hit
 * point and sets the animator state when it arrives. Calls to SetTouchFishSwimingState or
 * SetTouchBaibaoxiang then re-enable taps and start one of two sequences: a 15-second bubble float
 * run by RayClickPaopao, or the chest-opening rotation run in Update. The flag
 * isCanTouchOtherBubble gates every tap, and the per-animal swim flags and timers are the state
 * these methods share.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Attach this to the object that plays the entrance, because Start scales and moves gameObject
/// itself and Update later snaps transform to XLRPosition. Every animal and bubble field that Start
/// reads must be assigned, or Start throws.
/// </summary>
public class OceanScript : MonoBehaviour
{
    /// <summary>
    /// The numeric values go to the animator as the integer parameter state on every frame, from
    /// XLR_Idle at 0 up to XLR_Gongji2 at 5, so reordering or inserting members changes what the
    /// controller receives. In the code below, XLR_Gongji1 is entered on reaching a bubble and
    /// XLR_Gongji2 on reaching the chest.
    /// </summary>
    public enum XLR_animatorState
    {
        /// <summary>
        /// 待机
        /// </summary>
        XLR_Idle=0,
        /// <summary>
        /// 摸肚
        /// </summary>
        XLR_Moerduo,
        /// <summary>
        /// 游向小动物
        /// </summary>
        XLR_SwimToFish,
        /// <summary>
        /// 游向小宝箱
        /// </summary>
        XLR_SwimToBox,
        /// <summary>
        /// 撞宝箱
        /// </summary>
        XLR_Gongji1,
        /// <summary>
        /// 撞气泡
        /// </summary>
        XLR_Gongji2,
    }
    /// <summary>
    /// 墙
    /// </summary>
    public GameObject wall;
    /// <summary>
    /// 水晶球动画机
    /// </summary>
    public Animator Shuijingqiuanimator;
    /// <summary>
    /// 动物个数
    /// </summary>
    public int animalCount;
    /// <summary>
    /// 是否初始化
    /// </summary>
    public static bool isSelfInit;
    /// <summary>
    /// 单看OceanScript
    /// </summary>
    public static bool isFindOceanScript;
    /// <summary>
    /// 小动物的UI管理器
    /// </summary>
    public BelretorUIManager belretorUImanager;
    /// <summary>
    /// 通关个数
    /// </summary>
    private int TongGuanCount;
    /// <summary>
    /// 虎鲸是否通关
    /// </summary>
    private bool mTHujing;
    /// <summary>
    /// 是否鲢鱼通关
    /// </summary>
    private bool mTLianyu;
    /// <summary>
    /// 小丑鱼是否通关
    /// </summary>
    private bool mTXiaochouyu;
    /// <summary>
    /// 鲸鱼通关
    /// </summary>
    private bool mTJingyu;
    /// <summary>
    /// 章鱼通关
    /// </summary>
    private bool mTWuzei;
    /// <summary>
    /// 蓝刀鱼
    /// </summary>
    private bool mTLandiao;
    /// <summary>
    /// First-tap flags for the seahorse and starfish bubbles, matching the other mT fields. Start
    /// sets them all true, and the first tap on the matching bubble clears the flag and adds one to
    /// TongGuanCount.
    /// </summary>
    private bool mTHaima;
    private bool mTHaixing;
    /// <summary>
    /// 如果龙龙到达离气泡最小距离
    /// </summary>
    private bool isArrivingMinDis;
    /// <summary>
    /// image_tag是否已经隐藏
    /// </summary>
    public bool ImageTagIsHidden;

    /// <summary>
    /// 小海龟
    /// </summary>
    public GameObject mTurtle;
    /// <summary>
    /// 海星
    /// </summary>
    public GameObject mStarfishes;
    /// <summary>
    /// 蓝刀鱼
    /// </summary>
    public GameObject mBluetang;
    /// <summary>
    /// 小丑鱼
    /// </summary>
    public GameObject mClownfish;
    /// <summary>
    /// 小金鱼
    /// </summary>
    public GameObject mGoldfishes;
    /// <summary>
    /// 高角蝶鱼
    /// </summary>
    public GameObject mMoorishIdol;
    /// <summary>
    /// 海马
    /// </summary>
    public GameObject mSeaHorse;
    /// <summary>
    /// 章鱼
    /// </summary>
    public GameObject mSquid;
    /// <summary>
    /// 鲨鱼
    /// </summary>
    public GameObject mShark;
    /// <summary>
    /// 鲸鱼
    /// </summary>
    public GameObject mWhale;
    /// <summary>
    /// 小海龟气泡
    /// </summary>
    public GameObject mTurtle_paopao;
    /// <summary>
    /// 海星气泡
    /// </summary>
    public GameObject mStarfishes_paopao;
    /// <summary>
    /// 蓝刀鱼气泡
    /// </summary>
    public GameObject mBluetang_paopao;
    /// <summary>
    /// 小丑鱼气泡
    /// </summary>
    public GameObject mClownfish_paopao;
    /// <summary>
    /// 小金鱼气泡
    /// </summary>
    public GameObject mGoldfishes_paopao;
    /// <summary>
    /// 高角蝶鱼气泡
    /// </summary>
    public GameObject mMoorishIdol_paopao;
    /// <summary>
    /// 海马气泡
    /// </summary>
    public GameObject mSeaHorse_paopao;
    /// <summary>
    /// 章鱼气泡
    /// </summary>
    public GameObject mSquid_paopao;
    /// <summary>
    /// 鲨鱼气泡
    /// </summary>
    public GameObject mShark_paopao;
    /// <summary>
    /// 鲸鱼气泡
    /// </summary>
    public GameObject mWhale_paopao;

    /// <summary>
    /// 小龙虾
    /// </summary>
    public GameObject xiaolongrong;
    /// <summary>
    /// 宝箱底座
    /// </summary>
    public GameObject box;
    /// <summary>
    /// 水晶球
    /// </summary>
    public GameObject rystal_ball;
    /// <summary>
    /// 透明宝箱
    /// </summary>
    public GameObject boxCover;
    /// <summary>
    /// 闪光
    /// </summary>
    public GameObject boxLighting;

    /// <summary>
    /// 被点击的气泡
    /// </summary>
    private GameObject touchedBubble;
    /// <summary>
    /// 被游动的鱼
    /// </summary>
    private GameObject touchedFish;
    /// <summary>
    /// 是还是点击了某小动物气泡
    /// </summary>
    private bool isTouchBubble;
    /// <summary>
    /// 是否能触碰其他气泡
    /// </summary>
    private bool isCanTouchOtherBubble;
    /// <summary>
    /// 是否正在游动到目标
    /// </summary>
    private bool isSwimingToTarget;

    /// <summary>
    /// 是否撞了牌楼上的泡泡
    /// </summary>
    private bool isHitPaiLou;


    private bool isFishStartSwim;

    /// <summary>
    /// 小海龟游泳状态
    /// </summary>
	public bool mTurtle_swimState;
    /// <summary>
    /// 海星游泳状态
    /// </summary>
	public bool mStarfishes_swimState;
    /// <summary>
    /// 蓝刀鱼游泳状态
    /// </summary>
	public bool mBluetang_swimState;
    /// <summary>
    /// 小丑鱼游泳状态
    /// </summary>
	public bool mClownfish_swimState;
    /// <summary>
    /// 小金鱼游泳状态
    /// </summary>
	public bool mGoldfishes_swimState;
    /// <summary>
    /// 高角蝶鱼游泳状态
    /// </summary>
	public bool mMoorishIdol_swimState;
    /// <summary>
    /// 海马游泳状态
    /// </summary>
	public bool mSeaHorse_swimState;
    /// <summary>
    /// 章鱼游泳状态
    /// </summary>
	public bool mSquid_swimState;
    /// <summary>
    /// 鲨鱼游泳状态
    /// </summary>
	public bool mShark_swimState;
    /// <summary>
    /// 鲸鱼游泳状态
    /// </summary>
	public bool mWhale_swimState;
    /// <summary>
    /// 是否第一次触碰动物气泡
    /// </summary>
    private bool isFirstTouchBubble=true;

    /// <summary>
    /// 海星只播放一次游戏音乐
    /// </summary>
    public bool isTouchedStarfishAready;
    /// <summary>
    /// 蓝刀鱼只播放一次游戏音乐
    /// </summary>
    public bool isTouchedbluetangAready;
    /// <summary>
    /// 小丑鱼只播放一次游戏音乐
    /// </summary>
    public bool isTouchedCloownfishAready;
    /// <summary>
    /// 高角蝶鱼只点击一次游戏音乐
    /// </summary>
    public bool isTouchedMoorishIdolAready;
    /// <summary>
    /// 海马只点击一次游戏音乐
    /// </summary>
    public bool isTouchedSeahorceAready;
    /// <summary>
    /// 章鱼只点击一次游戏音乐
    /// </summary>
    public bool isTouchedSquidAready;
    /// <summary>
    /// 鲨鱼只点击一次游戏音乐
    /// </summary>
    public bool isTouchedSharkAready;
    /// <summary>
    /// 鲸鱼只点击一次游戏音乐
    /// </summary>
    public bool isTouchedWhaleAready;

    /// <summary>
    /// 海星气泡游泳状态
    /// </summary>
    private bool isStarfishes_paopaoSwim;
    /// <summary>
    /// 蓝刀鱼气泡游泳状态
    /// </summary>
    private bool isBluetang_paopaoSwim;
    /// <summary>
    /// 小丑鱼气泡游泳状态
    /// </summary>
    private bool isClownfish_paopaoSwim;
    /// <summary>
    /// 高角蝶鱼气泡游泳状态
    /// </summary>
    private bool isMoorishIdol_paopaoSwim;
    /// <summary>
    /// 海马气泡游泳状态
    /// </summary>
    private bool isSeaHorse_paopaoSwim;
    /// <summary>
    /// 章鱼气泡游泳状态
    /// </summary>
    private bool isSquid_paopaoSwim;
    /// <summary>
    /// 鲨鱼气泡游泳状态
    /// </summary>
    private bool isShark_paopaoSwim;
    /// <summary>
    /// 鲸鱼气泡游泳状态
    /// </summary>
    private bool isWhale_paopaoSwim;
    /// <summary>
    /// 是否已经触摸到了宝箱
    /// </summary>
    public bool isTouchbaibaoxiang;

    /// <summary>
    /// 龙的状态机
    /// </summary>
    private XLR_animatorState currentXLRstate;
    /// <summary>
    /// 龙的动画机
    /// </summary>
    private Animator XLRAnimator;
    /// <summary>
    /// 宝箱是否已经被打开了
    /// </summary>
    public bool isBoxOpened;

    /// <summary>
    /// One flag per floating animal. RayClickPaopao sets it when the animal's voice clip starts, so
    /// the clip is requested once per float, and clears it when the float resets, so the next float
    /// plays it again.
    /// </summary>
    private bool isBlueTangWordPlay;
    private bool isClownfishWordPlay;
    private bool isSeaHorseWordPlay;
    private bool isWhaleWordPlay;
    private bool isSharkWordPlay;
    private bool isMoorishWordPlay;
    private bool isStarfishWordPlay;
    private bool isSquidWordPlay;

    /// <summary>
    /// 小龙虾从bote撞宝箱然后自身旋转一圈
    /// </summary>
    public bool isBoxBeginOpen;
    /// <summary>
    /// 水晶球的欧拉角度
    /// </summary>
    public Vector3 BoxCoverEuler;
    /// <summary>
    /// 是否停止水晶球的旋转
    /// </summary>
    public bool isBoxCoverStopRotate;

    /// <summary>
    /// 宝箱水晶球的旋转度数
    /// </summary>
    public float RotateAdder;
    /// <summary>
    /// 被点击的气泡
    /// </summary>
    private GameObject currentTouchedBubble;

    /// <summary>
    /// 小龙虾撞宝箱后停下的位置标志
    /// </summary>
    public Transform XLRPosition;


    //--------------------- 海洋系列动物气泡---------------	
    /// <summary>
    /// 海龟气泡计时器
    /// </summary>
    private float mTurtle_timer;
    /// <summary>
    /// 海星气泡计时器
    /// </summary>
    private float mStarfishes_timer;
    /// <summary>
    /// 蓝刀鱼气泡计时器
    /// </summary>
    private float mBluetange_timer;
    /// <summary>
    /// 小丑鱼气泡计时器
    /// </summary>
    private float mClownfish_timer;
    /// <summary>
    /// 小金鱼气泡计时器
    /// </summary>
    private float mGoldfishes_timer;
    /// <summary>
    /// 高角蝶鱼气泡计时器
    /// </summary>
    private float mMoorishIdol_timer;
    /// <summary>
    /// 海马气泡计时器
    /// </summary>
    private float mSeaHorse_timer;
    /// <summary>
    /// 章鱼气泡计时器
    /// </summary>
    private float mSquid_timer;
    /// <summary>
    /// 鲨鱼气泡计时器
    /// </summary>
    private float mShark_timer;
    /// <summary>
    /// 鲸鱼气泡计时器
    /// </summary>
    private float mWhale_timer;

    
    /// <summary>
    /// 小动物的游动速度
    /// </summary>
    private float mFishSpeed;

    /// <summary>
    /// 动物气泡的移动速度
    /// </summary>
    private float mBunbleSpeed;

    /// <summary>
    /// 龙的游动速度
    /// </summary>
    private float XLR_SwimSpeed;

    
    /// <summary>
    /// 离气泡的距离
    /// </summary>
    private float Distance;
    
    /// <summary>
    /// 墙的路径
    /// </summary>
    private List<Vector3> path = new List<Vector3>();
    /// <summary>
    /// 水晶球的路径
    /// </summary>
    private List<Vector3> pathShuijingqiu = new List<Vector3>();
    /// <summary>
    /// Entrance waypoints, read by index 0 to 5 in Start. The array needs at least six assigned
    /// entries or Start throws; any extra entries are hidden but never added to the path.
    /// </summary>
    public Transform[] cubeTransforms = new Transform[6];
    //--------------------------------------动物气泡游动欲女距离------------------

    /// <summary>
    /// 小海龟离初始位置的距离
    /// </summary>
    private Vector3 mTurtle_LocalPosition;

    /// <summary>
    /// 海星离初始位置的距离
    /// </summary>
    private Vector3 mTurtle_paopao_LocalPosition;
    /// <summary>
    /// 海星离初始位置的距离
    /// </summary>
    private Vector3 mStarfishes_LocalPosition;
    /// <summary>
    /// 海星泡泡游动距离
    /// </summary>
    private Vector3 mStarfishes_paopao_LocalPositon;
    /// <summary>
    /// 小丑鱼游动距离
    /// </summary>
    private Vector3 mClownfish_LocalPosition;
    /// <summary>
    /// 小丑鱼泡泡的游动距离
    /// </summary>
    private Vector3 mClownfish_paopao_LocalPosition;

    /// <summary>
    /// 小金鱼游动距离
    /// </summary>
    private Vector3 mGoldfishes_LocalPosition;
    /// <summary>
    /// 小金鱼气泡游动距离
    /// </summary>
    private Vector3 mGoldfishes_paopao_LocalPosition;

    /// <summary>
    /// 鱿鱼游动距离
    /// </summary>
    private Vector3 mSquid_LocalPosition;
    /// <summary>
    /// 鱿鱼气泡游动距离
    /// </summary>
    private Vector3 mSquid_paopao_LocalPosition;

    /// <summary>
    /// 鲨鱼游动距离
    /// </summary>
    private Vector3 mShark_LocalPosition;
    /// <summary>
    /// 鲨鱼气泡游动距离
    /// </summary>
    private Vector3 mShark_paopao_LocalPosition;

    /// <summary>
    /// 海豚游动距离
    /// </summary>
    private Vector3 mWhale_LocalPosition;
    /// <summary>
    /// 海豚气泡游动距离
    /// </summary>
    private Vector3 mWhale_paopao_LocalPosition;
    /// <summary>
    /// 海马游动距离
    /// </summary>
    private Vector3 mSeaHorse_LocalPosition;
    /// <summary>
    /// 海马气泡游动距离
    /// </summary>
    private Vector3 mSeaHorse_paopao_LocalPosition;
    /// <summary>
    /// 蓝刀鱼游动距离
    /// </summary>
    private Vector3 mBluetang_LocalPosition;
    /// <summary>
    /// 蓝刀鱼气泡游动距离
    /// </summary>
    private Vector3 mBluetang_paopao_LocalPosition;
    /// <summary>
    /// 升角蝶鱼游动距离
    /// </summary>
    private Vector3 mMoorishIdol_LocalPosition;
    /// <summary>
    /// 升角蝶鱼气泡游动距离
    /// </summary>
    private Vector3 mMoorishIdol_paopao_LocalPosition;
    /// <summary>
    /// 触碰鱼的初始位置
    /// </summary>
    private Vector3 initTouchedFishPos;
    /// <summary>
    /// 触碰气泡的初始位置
    /// </summary>
    private Vector3 initTouchedPaopaoPos;
    /// <summary>
    /// 触碰的鱼的初始大小
    /// </summary>
    private Vector3 initTouchedFishScale;

    ////----------------------------------动物气泡初始缩放--------------------------------

    /// <summary>
    /// 目标地点
    /// </summary>
    private Vector3 targetPos;
    /// <summary>
    /// 海龟本地大小
    /// </summary>
    private Vector3 mTurtle_LocalScale;
    /// <summary>
    /// 海星本地大小
    /// </summary>
    private Vector3 mStarfishes_LocalScale;
    /// <summary>
    /// 小丑鱼本地大小
    /// </summary>
    private Vector3 mClownfish_LocalScale;
    /// <summary>
    /// 小金鱼本地大小
    /// </summary>
    private Vector3 mGoldfishes_LocalScale;
    /// <summary>
    /// 章鱼本地大小
    /// </summary>
    private Vector3 mSquid_LocalScale;
    /// <summary>
    /// 鲨鱼本地大小
    /// </summary>
    private Vector3 mShark_LocalScale;
    /// <summary>
    /// 海豚本地大小
    /// </summary>
    private Vector3 mWhale_LocalScale;
    /// <summary>
    /// 海马本地大小
    /// </summary>
    private Vector3 mSeaHorse_LocalScale;
    /// <summary>
    /// 蓝刀鱼本地大小
    /// </summary>
    private Vector3 mBluetang_LocalScale;
    /// <summary>
    /// 高角蝶鱼本地大小
    /// </summary>
    private Vector3 mMoorishIdol_LocalScale;


    private bool a_chose=false, b_chose=false, c_chose=false, d_chose=false, e_chose=false, f_chose=false, g_chose=false, h_chose=false;

    private float CountTimer;
    /// <summary>
    /// 待机转摸肚的计时器
    /// </summary>
    private float IdleToMoerduoTimer = 8f;
    /// <summary>
    /// 被撞气泡的鱼游动计时器
    /// </summary>
    private float fishSwimTimer = 15f;
    /// <summary>
    /// 是否播放声音
    /// </summary>
    private bool isPlayAudio = true;

    /// <summary>
    /// Runs once before the first Update. Besides starting the entrance, it snapshots the local
    /// position and scale of each animal and bubble so RayClickPaopao can put them back after each
    /// float.
    /// </summary>
    private void Start()
    {
        //--------获取墙体-------
        wall = GameObject.Find("Wall");
        // GameObject.Find returns null when no active object has the name, so the scene needs an
        // active object called Wall or this line throws.
        wall.SetActive(false);
        // CubeXLRposition must also exist and be active. Its transform is where this object is
        // snapped when the chest finishes opening in Update.
        XLRPosition = GameObject.Find("CubeXLRposition").transform;
        Debug.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");

      // The path stores the waypoints' local positions, captured here before the cubes are hidden
      // below, so moving a cube later during play does not change the path.
      path.Add(cubeTransforms[0].localPosition);
      path.Add(cubeTransforms[1].localPosition);
      path.Add(cubeTransforms[2].localPosition);
      path.Add(cubeTransforms[3].localPosition);
      path.Add(cubeTransforms[4].localPosition);
      path.Add(cubeTransforms[5].localPosition);

     // The waypoint cubes serve only as position markers and are hidden once their positions have
     // been read.
     for(int i=0;i<cubeTransforms.Length;i++)
     {
         cubeTransforms[i].gameObject.SetActive(false);
     }

      // The swim state plays during the six-second entrance; OnFallOnGround switches to idle when
      // the move completes.
      currentXLRstate = XLR_animatorState.XLR_SwimToFish;
      // Scale and move run together for 6 seconds with the same easing, so the object reaches 0.66
      // scale as it lands. The MoveTo oncomplete names OnFallOnGround on this gameObject, which
      // enables taps; until isCanTouchOtherBubble is set, taps are ignored.
      iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(0.66f,0.66f,0.66f),"time",6f,"easetype",iTween.EaseType.easeInOutQuad));
        iTween.MoveTo(gameObject,iTween.Hash("path",path.ToArray(),"time",6f,"orienttopath",false,"looktime",1f,
                                            "oncomplete","OnFallOnGround","oncompletetarget",gameObject,"easetype",iTween.EaseType.easeInOutQuad));

      
        // BoxCoverEuler is a Vector3 copy of the crystal ball's starting angles. While the chest
        // opens, Update lowers its x and writes it back every frame.
        BoxCoverEuler = rystal_ball.transform.localEulerAngles;


        // The light stays hidden until the chest-opening rotation reaches its end in Update.
        boxLighting.SetActive(false);
        // xiaolongrong must carry an Animator, because Update writes the state parameter to it
        // every frame and throws if the component is missing.
        XLRAnimator = xiaolongrong.transform.GetComponent<Animator>();
        // True means the bubble has not been counted yet. Each bubble's flag is cleared on its
        // first tap, so TongGuanCount rises by one for each distinct bubble, from 0 up to 8.
        mTHaima = mTHaixing = mTHujing = mTJingyu = mTLandiao = mTLianyu = mTWuzei = mTXiaochouyu = true;

        //------------------------------动物气泡游动距离-----------------------
       

        Distance = 0.03f;
        //游动速度
        mFishSpeed = 0.003f;
        // These speeds are distances per frame, not per second, because the Translate calls never
        // multiply by Time.deltaTime. At 60 frames per second a bubble rises 0.005 × 60 = 0.3
        // units a second and a fish moves 0.18, and both go faster on devices with higher frame
        // rates.
        mBunbleSpeed = 0.005f;
        // The character moves 0.004 per frame, far less than the 0.03 arrival radius above. Since
        // it is re-aimed at the target every frame, it cannot step past the target.
        XLR_SwimSpeed = 0.004f;
        //动物计时器
        #region
        mClownfish_timer = 15f;
        // Each float lasts 15 seconds of game time, because TimeCount subtracts Time.deltaTime. At
        // a steady 60 frames per second, a bubble rises about 900 × 0.005 = 4.5 units before it is
        // reset.
        mTurtle_timer = 15f;
        mGoldfishes_timer = 15f;
        mStarfishes_timer = 15f;
        mSquid_timer = 15f;
        mShark_timer = 15f;
        mWhale_timer = 15f;
        mBluetange_timer = 15f;
        mMoorishIdol_timer = 15f;
        mSeaHorse_timer = 15f;
        #endregion
        //------------获取动物气泡初始的距离
        mStarfishes_LocalPosition = new Vector3(mStarfishes.transform.localPosition.x, mStarfishes.transform.localPosition.y, mStarfishes.transform.localPosition.z);
        // Vector3 is a struct, so these are fixed snapshots of the starting local positions. They
        // are used to put each animal and its bubble back when its float ends.
        mStarfishes_paopao_LocalPositon = new Vector3(mStarfishes_paopao.transform.localPosition.x, mStarfishes_paopao.transform.localPosition.y, mStarfishes_paopao.transform.localPosition.z);
        mClownfish_LocalPosition = new Vector3(mClownfish.transform.localPosition.x, mClownfish.transform.localPosition.y, mClownfish.transform.localPosition.z);
        mClownfish_paopao_LocalPosition = new Vector3(mClownfish_paopao.transform.localPosition.x, mClownfish_paopao.transform.localPosition.y, mClownfish_paopao.transform.localPosition.z);
        mSquid_LocalPosition = new Vector3(mSquid.transform.localPosition.x, mSquid.transform.localPosition.y, mSquid.transform.localPosition.z);
        mSquid_paopao_LocalPosition = new Vector3(mSquid_paopao.transform.localPosition.x, mSquid_paopao.transform.localPosition.y, mSquid_paopao.transform.localPosition.z);
        mShark_LocalPosition = new Vector3(mShark.transform.localPosition.x, mShark.transform.localPosition.y, mShark.transform.localPosition.z);
        mShark_paopao_LocalPosition = new Vector3(mShark_paopao.transform.localPosition.x, mShark_paopao.transform.localPosition.y, mShark_paopao.transform.localPosition.z);
        mWhale_LocalPosition = new Vector3(mWhale.transform.localPosition.x, mWhale.transform.localPosition.y, mWhale.transform.localPosition.z);
        mWhale_paopao_LocalPosition = new Vector3(mWhale_paopao.transform.localPosition.x, mWhale_paopao.transform.localPosition.y, mWhale_paopao.transform.localPosition.z);
        mSeaHorse_LocalPosition = new Vector3(mSeaHorse.transform.localPosition.x, mSeaHorse.transform.localPosition.y, mSeaHorse.transform.localPosition.z);
        mSeaHorse_paopao_LocalPosition = new Vector3(mSeaHorse_paopao.transform.localPosition.x, mSeaHorse_paopao.transform.localPosition.y, mSeaHorse_paopao.transform.localPosition.z);
        mBluetang_LocalPosition = new Vector3(mBluetang.transform.localPosition.x, mBluetang.transform.localPosition.y, mBluetang.transform.localPosition.z);
        mBluetang_paopao_LocalPosition = new Vector3(mBluetang_paopao.transform.localPosition.x, mBluetang_paopao.transform.localPosition.y, mBluetang_paopao.transform.localPosition.z);
        mMoorishIdol_LocalPosition = new Vector3(mMoorishIdol.transform.localPosition.x, mMoorishIdol.transform.localPosition.y, mMoorishIdol.transform.localPosition.z);
        mMoorishIdol_paopao_LocalPosition = new Vector3(mMoorishIdol_paopao.transform.localPosition.x, mMoorishIdol_paopao.transform.localPosition.y, mMoorishIdol_paopao.transform.localPosition.z);


        //----------获取动物气泡初始缩放比例-------------
        mStarfishes_LocalScale = new Vector3(mStarfishes.transform.localScale.x, mStarfishes.transform.localScale.y, mStarfishes.transform.localScale.z);
        // The starting scales are kept because RayClickPaopao overwrites each floating animal's
        // scale with a fixed value on every frame; they are restored when the float ends.
        mClownfish_LocalScale = new Vector3(mClownfish.transform.localScale.x, mClownfish.transform.localScale.y, mClownfish.transform.localScale.z);
        mSquid_LocalScale = new Vector3(mSquid.transform.localScale.x, mSquid.transform.localScale.y, mSquid.transform.localScale.z);
        mShark_LocalScale = new Vector3(mShark.transform.localScale.x, mShark.transform.localScale.y, mShark.transform.localScale.z);
        mWhale_LocalScale = new Vector3(mWhale.transform.localScale.x, mWhale.transform.localScale.y, mWhale.transform.localScale.z);
        mSeaHorse_LocalScale = new Vector3(mSeaHorse.transform.localScale.x, mSeaHorse.transform.localScale.y, mSeaHorse.transform.localScale.z);
        mBluetang_LocalScale = new Vector3(mBluetang.transform.localScale.x, mBluetang.transform.localScale.y, mBluetang.transform.localScale.z);
        mMoorishIdol_LocalScale = new Vector3(mMoorishIdol.transform.localScale.x, mMoorishIdol.transform.localScale.y, mMoorishIdol.transform.localScale.z);

    }


    void StartHitBubble()
    {
    }

    /// <summary>
    /// Each frame runs in this order: push the state to the animator, advance the chest opening,
    /// run the idle timer, read a tap, move toward the target, then advance any floating bubbles.
    /// </summary>
    void Update()
    {
        // isSelfInit is static and is set on every frame once any instance has begun updating;
        // nothing here clears it.
        isSelfInit = true;

        // The state is pushed before this frame's logic changes it, so the animator sees each new
        // state one frame later.
        XLRAnimator.SetInteger("state",(int)currentXLRstate);
        // This block runs only after SetTouchBaibaoxiang has set isBoxBeginOpen, and stops for
        // good once isBoxOpened is set.
        if (!isBoxOpened && isBoxBeginOpen)
        {
            if (!isBoxCoverStopRotate)
            {
                // Both values change by 33 degrees per second of game time. RotateAdder counts the
                // total turned, so reaching 125 takes 125 / 33 ≈ 3.8 seconds at any frame rate;
                // any overshoot on the last frame is kept.
                RotateAdder += Time.deltaTime * 33f;
                BoxCoverEuler.x -= Time.deltaTime * 33f;
                rystal_ball.transform.localEulerAngles = BoxCoverEuler;
            }
            // This runs once, because setting isBoxOpened below makes the outer test fail on later
            // frames. Taps, blocked since the swim to the chest began, are allowed again here.
            if (RotateAdder >= 125f)
            {
                isCanTouchOtherBubble = true;
                iTween.ScaleTo(boxCover, iTween.Hash("scale", new Vector3(2.9f, 2.9f,2.9f), "time", 3f,"easetype",iTween.EaseType.easeInOutQuad));
                Shuijingqiuanimator.SetBool("top", true);
                // This object, not xiaolongrong, is snapped to the marker found in Start. It is
                // then turned toward the world point (0, 0, -1), because LookAt with a Vector3
                // takes a world position, not a direction.
                transform.localPosition = XLRPosition.localPosition;
                transform.LookAt(Vector3.back);
                isBoxCoverStopRotate = true;
                
                isCanTouchOtherBubble = true;

                boxLighting.SetActive(true);
                GameMusicManager.gm.PlayWoldMusic(ResourcePath.BelreTor + AnimalVoiceName.LightingVoice,
                                                  true);
                isBoxOpened = true;
            }
        }
        //---------龙的state状态机根据动物气泡的状态进行转换---------------
        if (currentXLRstate==XLR_animatorState.XLR_Idle)
        {
            // Staying idle for 8 seconds of game time switches to the belly-rub state, which is
            // about 480 frames at 60 frames per second. The timer is reset here so a later return
            // to idle waits the full 8 seconds again.
            IdleToMoerduoTimer-=Time.deltaTime;
            if (IdleToMoerduoTimer <= 0)
            {
                currentXLRstate = XLR_animatorState.XLR_Moerduo;
                IdleToMoerduoTimer = 8;
                Debug.Log("IdleToMoerduoTimer_______________________" + IdleToMoerduoTimer);
            }
        }
        else
        {
            // Any other state keeps the countdown full, so only unbroken idle time counts. For
            // example, swimming for 3 seconds and then returning to idle restarts the count at 8.
            IdleToMoerduoTimer = 8;
        }
      

        // Taps count only while isCanTouchOtherBubble is true. It is cleared while the character
        // swims, and set again by OnFallOnGround, the animation callbacks, the box opening, or the
        // arrival at the chest once it has begun to open.
        if (isCanTouchOtherBubble&&Input.GetMouseButtonDown(0))
        {
            // Camera.main must exist. Physics.Raycast reports only the nearest collider along the
            // ray, so a bubble behind another collider cannot be tapped.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);//获取射线
            RaycastHit hit;//碰撞结构体
            if (Physics.Raycast(ray, out hit))
            {
                // Collider names must match exactly, case included, and must equal the strings in
                // the switch in SetTouchFishSwimingState. These are separate if tests, but a hit
                // has only one name, so at most one branch runs.
                if (hit.collider.name == "Clown_paopao")
                {
                    initTouchedFishScale = mClownfish.transform.localScale;
                    initTouchedFishPos = mClownfish.transform.localPosition;
                    initTouchedPaopaoPos = mClownfish_paopao.transform.localPosition;
                    // touchedFish and touchedBubble are replaced on every bubble tap, even a tap
                    // that does not send the character. The later callback therefore acts on the
                    // most recently tapped bubble.
                    touchedFish = mClownfish;
                    touchedBubble = mClownfish_paopao;
                    // Tapping a bubble that is still floating does not send the character, but
                    // taps stay enabled, so another bubble can still be chosen.
                    if (isClownfish_paopaoSwim)
                    {
                        isTouchBubble = false;
                    }
                    else
                    {
                        isTouchBubble = true;
                    }
                    // The target is the point where the ray struck the bubble collider's surface,
                    // not the bubble's centre, and arrival is measured to that point.
                    targetPos = hit.point;
                    // For example, tapping this bubble three times adds 1 to TongGuanCount on the
                    // first tap and nothing on the next two.
                    if (mTXiaochouyu)
                    {
                        mTXiaochouyu = false;
                        TongGuanCount++;
                    }
                    
                    isPlayAudio = true;
                    if(isPlayAudio)
                    {
                        isPlayAudio = false;
                    }
                    g_chose = true;

                }
                // This branch and each one after it repeat the clown branch for their own animal:
                // record the animal and bubble as the touched pair, skip movement if the bubble is
                // floating, aim at the hit point and count the first tap.
                if (hit.collider.name == "Starfishes_paopao")
                {
                    initTouchedFishScale = mStarfishes.transform.localScale;
                    initTouchedFishPos = mStarfishes.transform.localPosition;
                    initTouchedPaopaoPos = mStarfishes_paopao.transform.localPosition;
                    touchedFish = mStarfishes;
                    touchedBubble = mStarfishes_paopao;
                    if (isStarfishes_paopaoSwim)
                    {
                        isTouchBubble = false;
                    }
                    else
                    {
                        isTouchBubble = true;
                    }
                    targetPos = hit.point;
                    if (mTHaixing)
                    {
                        mTHaixing = false;
                        TongGuanCount++;
                    }
                    isPlayAudio = true;
                    if (isPlayAudio)
                    {
                        isPlayAudio = false;
                    }
                }
                if (hit.collider.name == "Squid_paopao")
                {
                    initTouchedFishScale = mSquid.transform.localScale;
                    initTouchedFishPos = mSquid.transform.localPosition;
                    initTouchedPaopaoPos = mSquid_paopao.transform.localPosition;
                    touchedFish = mSquid;
                    touchedBubble = mSquid_paopao;
                    if (isSquid_paopaoSwim)
                    {
                        isTouchBubble = false;
                    }
                    else
                    {
                        isTouchBubble = true;
                    }
                    targetPos = hit.point;
                    // Each bubble clears its own first-tap flag: squid uses mTWuzei, shark
                    // mTHujing, whale mTJingyu, seahorse mTHaima, bluetang mTLandiao and moorish
                    // mTLianyu.
                    if (mTWuzei)
                    {
                        mTWuzei = false;
                        TongGuanCount++;
                    }
                    isPlayAudio = true;
                    if (isPlayAudio)
                    {
                        isPlayAudio = false;
                    }
                }
                if (hit.collider.name == "Shark_paopao")
                {
                    initTouchedFishScale = mShark.transform.localScale;
                    initTouchedFishPos = mShark.transform.localPosition;
                    initTouchedPaopaoPos = mShark_paopao.transform.localPosition;
                    touchedFish = mShark;
                    touchedBubble = mShark_paopao;
                    if (isShark_paopaoSwim)
                    {
                        isTouchBubble = false;
                    }
                    else
                    {
                        isTouchBubble = true;
                    }
                    targetPos = hit.point;
                    if (mTHujing)
                    {
                        mTHujing = false;
                        TongGuanCount++;
                    }
                    isPlayAudio = true;
                    if (isPlayAudio)
                    {
                        isPlayAudio = false;
                    }
                }
                if (hit.collider.name == "whale_paopao")
                {
                    initTouchedFishScale = mWhale.transform.localScale;
                    initTouchedFishPos = mWhale.transform.localPosition;
                    initTouchedPaopaoPos = mWhale_paopao.transform.localPosition;
                    touchedFish = mWhale;
                    touchedBubble = mWhale_paopao;
                    if (isWhale_paopaoSwim)
                    {
                        isTouchBubble = false;
                    }
                    else
                    {
                        isTouchBubble = true;
                    }
                    targetPos = hit.point;
                    if (mTJingyu)
                    {
                        mTJingyu = false;
                        TongGuanCount++;
                    }
                    isPlayAudio = true;
                    if (isPlayAudio)
                    {
                        isPlayAudio = false;
                    }
                }
                if (hit.collider.name == "seaHorse_paopao")
                {
                    initTouchedFishScale = mSeaHorse.transform.localScale;
                    initTouchedFishPos = mSeaHorse.transform.localPosition;
                    initTouchedPaopaoPos = mSeaHorse_paopao.transform.localPosition;
                    touchedFish = mSeaHorse;
                    touchedBubble = mSeaHorse_paopao;
                    if (isSeaHorse_paopaoSwim)
                    {
                        isTouchBubble = false;
                    }
                    else
                    {
                        isTouchBubble = true;
                    }
                    targetPos = hit.point;
                    if (mTHaima)
                    {
                        mTHaima = false;
                        TongGuanCount++;
                    }
                    isPlayAudio = true;
                    if (isPlayAudio)
                    {
                        isPlayAudio = false;
                    }
                }
                if (hit.collider.name == "Bluetang_paopao")
                {
                    initTouchedFishScale = mBluetang.transform.localScale;
                    initTouchedFishPos = mBluetang.transform.localPosition;
                    initTouchedPaopaoPos = mBluetang_paopao.transform.localPosition;
                    touchedFish = mBluetang;
                    touchedBubble = mBluetang_paopao;
                    if (isBluetang_paopaoSwim)
                    {
                        isTouchBubble = false;
                    }
                    else
                    {
                        isTouchBubble = true;
                    }
                    targetPos = hit.point;
                    if (mTLandiao)
                    {
                        mTLandiao = false;
                        TongGuanCount++;
                    }
                    isPlayAudio = true;
                    if (isPlayAudio)
                    {
                        isPlayAudio = false;
                    }
                }
                if (hit.collider.name == "moorish_paopao")
                {
                    initTouchedFishScale = mMoorishIdol.transform.localScale;
                    initTouchedFishPos = mMoorishIdol.transform.localPosition;
                    initTouchedPaopaoPos = mMoorishIdol_paopao.transform.localPosition;
                    touchedFish = mMoorishIdol;
                    touchedBubble = mMoorishIdol_paopao;
                    if (isMoorishIdol_paopaoSwim)
                    {
                        isTouchBubble = false;
                    }
                    else
                    {
                        isTouchBubble = true;
                    }
                    targetPos = hit.point;
                    if (mTLianyu)
                    {
                        mTLianyu = false;
                        TongGuanCount++;
                    }
                    isPlayAudio = true;
                    if (isPlayAudio)
                    {
                        isPlayAudio = false;
                    }
                }

                // A chest tap always sends the character, even after the box is opened. The
                // arrival branch then only returns it to idle and lets taps count again.
                if (hit.collider.name == "baibaoxiang")
                {
                    // The chest tap reuses the bubble movement below. isTouchbaibaoxiang selects
                    // the swim-to-box state and the chest branch on arrival.
                    isTouchBubble = true;
                    isTouchbaibaoxiang = true;
                    targetPos = hit.point;

                }

            }
        }
        // isTouchBubble stays true from the tap until arrival, so this block runs on every frame
        // of the swim.
        if (isTouchBubble)
        {
            // Taps are blocked for the whole swim. After reaching a bubble, or reaching the chest
            // the first time, they stay blocked until a callback or the box opening re-enables
            // them.
            isCanTouchOtherBubble = false;

            // LookAt points the character's forward axis at the target on every frame, so the
            // forward-only Translate below heads straight for it.
            xiaolongrong.transform.LookAt(targetPos);
            if (isTouchbaibaoxiang)
            {
                currentXLRstate =XLR_animatorState.XLR_SwimToBox;
            }
            else
            {
                currentXLRstate = XLR_animatorState.XLR_SwimToFish;
            }
            // Arrival uses world positions and a 0.03 radius. For example, starting 1.2 units away
            // at 0.004 per frame, the character needs (1.2 − 0.03) / 0.004 ≈ 293 frames, about 4.9
            // seconds at 60 frames per second.
            if (Vector3.Distance(xiaolongrong.transform.position, targetPos) <= Distance)
            {
                isTouchBubble = false;
                isArrivingMinDis = true;

                if (isTouchbaibaoxiang)
                {
                    // The first tap on the chest plays the ramming animation. Once opening has
                    // started, arriving at the chest returns the character to idle and lets taps
                    // count again, since no animation callback follows to do it.
                    if (!isBoxBeginOpen)
                    {
                        currentXLRstate = XLR_animatorState.XLR_Gongji2;
                    }
                    else
                    {
                        currentXLRstate = XLR_animatorState.XLR_Idle;
                        isCanTouchOtherBubble = true;
                    }
                    isArrivingMinDis = false;
                    isTouchbaibaoxiang = false;
                }
                else
                {
                    // Reaching a bubble plays the hit animation. Taps stay blocked until
                    // SetTouchFishSwimingState is called, which also starts the bubble's float.
                    currentXLRstate = XLR_animatorState.XLR_Gongji1;
                    isArrivingMinDis = false;
                }

            }

            if (!isArrivingMinDis)
            {
                // Moves 0.004 along xiaolongrong's local Z on each frame; the distance is not
                // scaled by Time.deltaTime.
                xiaolongrong.transform.Translate(0, 0, XLR_SwimSpeed);
            }
        }

        //------------------气泡游泳状态机---------------------
        RayClickPaopao();

    }
    /// <summary>
    /// Draws the entrance path in the Scene view. The path is filled in Start, so the line appears
    /// only while playing.
    /// </summary>
    private void OnDrawGizmos()
    {
        if (path.Count > 0)
        {
            iTween.DrawPath(path.ToArray());
        }
    }

    /// <summary>
    /// Returns the character to idle after the belly-rub state, which starts a fresh 8-second
    /// countdown in Update.
    /// </summary>
    public void OnMoerduoComplete()
    {
        currentXLRstate = XLR_animatorState.XLR_Idle;
    }
    /// <summary>
    /// This is the target of the entrance MoveTo's oncomplete. It turns this object toward the box
    /// and enables taps for the first time.
    /// </summary>
    public void OnFallOnGround()
    {
        currentXLRstate = XLR_animatorState.XLR_Idle;
        gameObject.transform.LookAt(box.transform);
        isCanTouchOtherBubble = true;
    }


    /// <summary>
    /// Ends a bubble visit: it re-enables taps and returns to idle. If the UI manager has
    /// initialised, it also starts the last touched bubble's float by setting its swim flag, which
    /// RayClickPaopao then runs for 15 seconds.
    /// </summary>
    public void SetTouchFishSwimingState()
    {
        isCanTouchOtherBubble = true;
        currentXLRstate = XLR_animatorState.XLR_Idle;
        Debug.Log("iscantouchotherbubble ="+isCanTouchOtherBubble);
        // If the UI manager has not initialised, taps and idle are still restored, but no swim
        // flag is set, so the bubble does not float and no sprite changes.
        if (BelretorUIManager.isSelfInit)
        {
            // The manager is looked up by name on every call and overwrites any Inspector value.
            // GameObject.Find returns null if UI_Belretor is inactive or missing.
            belretorUImanager = GameObject.Find("UI_Belretor").GetComponent<BelretorUIManager>();
            // touchedBubble must have been set by an earlier bubble tap, or reading its name
            // throws. For example, after a tap on Shark_paopao, this sets mShark_swimState and
            // calls SethujingSprite.
            switch (touchedBubble.name)
            {
                case "Clown_paopao":
                    mClownfish_swimState = true;
                    belretorUImanager.SetxiaoshouyuSprite();
                    break;
                case "Starfishes_paopao":
                    mStarfishes_swimState = true;
                    belretorUImanager.SethaixingSprite();
                    break;
                case "Squid_paopao":
                    mSquid_swimState = true;
                    belretorUImanager.SetzhangyuSprite();
                    break;
                case "Shark_paopao":
                    mShark_swimState = true;
                    belretorUImanager.SethujingSprite();
                    break;
                case "whale_paopao":

                    belretorUImanager.SethaitongSprite();
                    mWhale_swimState = true;
                    break;
                case "seaHorse_paopao":
                    belretorUImanager.SethaimaSprite();
                    mSeaHorse_swimState = true;
                    break;
                case "Bluetang_paopao":
                    belretorUImanager.SetlandiaoSprite();
                    mBluetang_swimState = true;
                    break;
                case "moorish_paopao":
                    belretorUImanager.SetlianyuSprite();
                    mMoorishIdol_swimState = true;
                    break;
            }
        }
    }


    /// <summary>
    /// Ends a chest visit: it returns to idle, updates the chest sprite and, the first time, starts
    /// the opening rotation in Update. It does not re-enable taps itself; Update does that once the
    /// rotation reaches 125 degrees.
    /// </summary>
    public void SetTouchBaibaoxiang()
    {
        belretorUImanager = GameObject.Find("UI_Belretor").GetComponent<BelretorUIManager>();
        currentXLRstate = XLR_animatorState.XLR_Idle;
        belretorUImanager.SetbaoxiangSprite();
        // The guard lets the opening start only once; later calls still reset the state and the
        // sprite.
        if (!isBoxOpened && !isBoxBeginOpen)
        {
            isBoxBeginOpen = true;
        }
    }


    #region XLR
        /// <summary>
        /// 撞击某个气泡的时候
        /// </summary>
        void OnXLRHitPaopao()
    {
        // isFishStartSwim is never set, and nothing calls this method, so the body never runs.
        if (isFishStartSwim)
        {

            fishSwimTimer = TimeCount(fishSwimTimer);
            if (fishSwimTimer >= 0)
            {
                touchedBubble.transform.Translate(0,mBunbleSpeed, 0);
                touchedFish.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
                touchedFish.transform.Translate(-mFishSpeed, 0, 0);
            }
            else
            {
                isPlayAudio = true;
                touchedBubble.transform.localPosition = initTouchedPaopaoPos;
                touchedFish.transform.localScale = mClownfish_LocalScale;
                touchedFish.transform.localPosition = initTouchedFishPos;
                fishSwimTimer = 15f;
            }
        }
    }
    #endregion
    /// <summary>
    /// 气泡游泳控制状态机
    /// </summary>
    void RayClickPaopao()
    {
        // Every animal below runs the same cycle on its own, so several can float at once. The
        // cycle plays the animal's voice once and counts its 15-second timer down. While the timer
        // is non-negative it moves the bubble and the shrunken animal; afterwards it restores the
        // snapshots from Start and clears the animal's flags.
        if (mClownfish_swimState)
        {
            if (!isClownfishWordPlay)
            {
                // The voice flag is checked first, so the clip is requested only on the first
                // frame of a float, not on every frame.
                GameMusicManager.gm.PlayWoldMusic(ResourcePath.BelreTor + AnimalVoiceName.ClownFish, true);
                isClownfishWordPlay = true;
            }
            mClownfish_timer = TimeCount(mClownfish_timer);
            // The timer drops below zero after 15 seconds of game time. On that frame the else
            // branch restores everything and sets the timer back to 15 for the next float.
            if (mClownfish_timer >= 0)
            {
                // While this is true, a tap on this bubble selects it but does not send the
                // character to it.
                isClownfish_paopaoSwim = true;
                // Translate with no Space argument moves along the object's own axes, so the
                // bubble rises along its local up direction, which need not be world up.
                mClownfish_paopao.transform.Translate(0, mBunbleSpeed, 0);
                // The scale is set to a fixed value on every frame rather than multiplied, so it
                // does not keep shrinking over repeated frames.
                mClownfish.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
                mClownfish.transform.Translate(-mFishSpeed, 0, 0);
            }
            else
            {
                isClownfish_paopaoSwim =false;
                isPlayAudio = true;
                // Vector3.left is (-1, 0, 0), so this sets a world rotation of −1 degree about X;
                // it does not turn the fish to face left.
                mClownfish.transform.rotation = Quaternion.Euler(Vector3.left);
                mClownfish_paopao.transform.localPosition = mClownfish_paopao_LocalPosition;
                mClownfish.transform.localScale = mClownfish_LocalScale;
                mClownfish.transform.localPosition = mClownfish_LocalPosition;
                mClownfish_timer = 15f;
                mClownfish_swimState = false;
                // Clearing the voice flag lets the voice play again the next time this bubble
                // floats.
                isClownfishWordPlay = false;
            }
        }
        // Same cycle as the clown fish, with its own voice and a 0.2 scale, also drifting along
        // its local −X.
        if (mMoorishIdol_swimState)
        {
            if (!isMoorishWordPlay)
            {
                isMoorishWordPlay = true;

                GameMusicManager.gm.PlayWoldMusic(ResourcePath.BelreTor + AnimalVoiceName.MoorishIdol, true);
            }
            mMoorishIdol_timer = TimeCount(mMoorishIdol_timer);
            if (mMoorishIdol_timer >= 0)
            {
                isMoorishIdol_paopaoSwim = true;
                mMoorishIdol_paopao.transform.Translate(0, mBunbleSpeed, 0);
                mMoorishIdol.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
                mMoorishIdol.transform.Translate(-mFishSpeed, 0, 0);
            }
            else
            {
                isMoorishIdol_paopaoSwim = false;
                isPlayAudio = true;
                mMoorishIdol_paopao.transform.localPosition = mMoorishIdol_paopao_LocalPosition;
                mMoorishIdol.transform.localScale = mMoorishIdol_LocalScale;
                mMoorishIdol.transform.localPosition = mMoorishIdol_LocalPosition;
                mMoorishIdol.transform.rotation = Quaternion.Euler(Vector3.left);
                mMoorishIdol_timer = 15f;
                mMoorishIdol_swimState = false;
                isMoorishWordPlay = false;
            }
        }
        // Same cycle again, shrunk to 0.3 and drifting along its local −X, with the same −1 degree
        // X rotation applied on reset.
        if (mBluetang_swimState)
        {
            if (!isBlueTangWordPlay)
            {
                GameMusicManager.gm.PlayWoldMusic(ResourcePath.BelreTor + AnimalVoiceName.BlueTang, true);
                isBlueTangWordPlay = true;
            }
            mBluetange_timer = TimeCount(mBluetange_timer);
            if (mBluetange_timer >= 0)
            {
                isBluetang_paopaoSwim = true;
                mBluetang_paopao.transform.Translate(0, mBunbleSpeed, 0);
                mBluetang.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                mBluetang.transform.Translate(-mFishSpeed, 0, 0);
            }
            else
            {
                isPlayAudio = true;
                isBluetang_paopaoSwim = false;
                mBluetang_paopao.transform.localPosition = mBluetang_paopao_LocalPosition;
                mBluetang.transform.localPosition = mBluetang_LocalPosition;
                mBluetang.transform.localScale = mBluetang_LocalScale;
                mBluetang.transform.rotation = Quaternion.Euler(Vector3.left);
                mBluetange_timer = 15f;
                mBluetang_swimState = false;
                isBlueTangWordPlay = false;
            }
        }
        // The whale shrinks to 0.1 and moves along its local +Z rather than −X, and its rotation
        // is not reset when the float ends.
        if (mWhale_swimState)
        {
            if (!isWhaleWordPlay)
            {
                GameMusicManager.gm.PlayWoldMusic(ResourcePath.BelreTor + AnimalVoiceName.Dolphin, true);
                isWhaleWordPlay = true;
            }
            mWhale_timer = TimeCount(mWhale_timer);
            if (mWhale_timer >= 0)
            {
                isWhale_paopaoSwim = true;
                mWhale_paopao.transform.Translate(0, mBunbleSpeed, 0);
                mWhale.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
                mWhale.transform.Translate(0, 0, mFishSpeed);
            }
            else
            {
                isPlayAudio = true;
                isWhale_paopaoSwim = false;
                mWhale_paopao.transform.localPosition = mWhale_paopao_LocalPosition;
                mWhale.transform.localScale = mWhale_LocalScale;
                mWhale.transform.localPosition = mWhale_LocalPosition;
                mWhale_timer = 15f;
                mWhale_swimState = false;
                isWhaleWordPlay = false;
            }
        }
        if (mSeaHorse_swimState)
        {
            if (!isSeaHorseWordPlay)
            {
                GameMusicManager.gm.PlayWoldMusic(ResourcePath.BelreTor + AnimalVoiceName.Hippocampus, true);
                isSeaHorseWordPlay = true;
            }
            mSeaHorse_timer = TimeCount(mSeaHorse_timer);
            if (mSeaHorse_timer >= 0)
            {
                isSeaHorse_paopaoSwim = true;
                mSeaHorse_paopao.transform.Translate(0, mBunbleSpeed, 0);
                // The seahorse only shrinks and rises with its bubble's motion; it has no
                // translate of its own.
                mSeaHorse.transform.localScale = new Vector3(0.07f, 0.07f, 0.07f);
            }
            else
            {
                isSeaHorse_paopaoSwim = false;
                isPlayAudio = true;
                mSeaHorse_paopao.transform.localPosition = mSeaHorse_paopao_LocalPosition;
                mSeaHorse.transform.localScale = mSeaHorse_LocalScale;
                mSeaHorse.transform.localPosition = mSeaHorse_LocalPosition;
                mSeaHorse_timer = 15f;
                mSeaHorse_swimState = false;
                isSeaHorseWordPlay = false;
            }
        }
        // The shark shrinks to 0.07 and moves along its local +Z.
        if (mShark_swimState)
        {
            if (!isSharkWordPlay)
            {
                GameMusicManager.gm.PlayWoldMusic(ResourcePath.BelreTor + AnimalVoiceName.KillerWhale, true);
                isSharkWordPlay = true;
            }
            mShark_timer = TimeCount(mShark_timer);
            if (mShark_timer >= 0)
            {
                isShark_paopaoSwim = true;
                mShark_paopao.transform.Translate(0, mBunbleSpeed, 0);
                mShark.transform.localScale = new Vector3(0.07f, 0.07f, 0.07f);
                mShark.transform.Translate(0, 0, mFishSpeed);
            }
            else
            {
                isShark_paopaoSwim = false;
                // Vector3.forward is (0, 0, 1), so the local rotation becomes 1 degree about Z.
                // Rotate then turns the shark a further −90 degrees about its own Y axis.
                mShark.transform.localRotation = Quaternion.Euler(Vector3.forward);
                mShark.transform.Rotate(0, -90, 0);
                isPlayAudio = true;
                mShark_paopao.transform.localPosition = mShark_paopao_LocalPosition;
                mShark.transform.localScale = mShark_LocalScale;
                mShark.transform.localPosition = mShark_LocalPosition;
                mShark_timer = 15f;
                mShark_swimState = false;

                isSharkWordPlay = false;
            }
        }
        // The squid is set to scale 5, a larger value than any other animal gets, and rises 0.002
        // per frame along its local Y instead of using mFishSpeed.
        if (mSquid_swimState)
        {
            if (!isSquidWordPlay)
            {
                GameMusicManager.gm.PlayWoldMusic(ResourcePath.BelreTor + AnimalVoiceName.Squid, true);
                isSquidWordPlay = true;
            }
            mSquid_timer = TimeCount(mSquid_timer);
            if (mSquid_timer >= 0)
            {
                isSquid_paopaoSwim = true;
                mSquid_paopao.transform.Translate(0, mBunbleSpeed, 0);
                mSquid.transform.localScale = new Vector3(5, 5, 5);
                mSquid.transform.Translate(0, 0.002f, 0);
            }
            else
            {
                isSquid_paopaoSwim = false;
                isPlayAudio = true;
                mSquid_paopao.transform.localPosition = mSquid_paopao_LocalPosition;
                mSquid.transform.localScale = mSquid_LocalScale;
                mSquid.transform.localPosition = mSquid_LocalPosition;
                mSquid_timer = 15f;
                mSquid_swimState = false;
                isSquidWordPlay = false;
            }
        }
        // The starfish only shrinks, to 0.06; like the seahorse, it has no Translate of its own.
        if (mStarfishes_swimState)
        {
            if (!isStarfishWordPlay)
            {
                GameMusicManager.gm.PlayWoldMusic(ResourcePath.BelreTor + AnimalVoiceName.Starfish, true);
                isStarfishWordPlay = true;
            }
            mStarfishes_timer = TimeCount(mStarfishes_timer);
            if (mStarfishes_timer >= 0)
            {
                isStarfishes_paopaoSwim = true;
                mStarfishes_paopao.transform.Translate(0, mBunbleSpeed, 0);
                mStarfishes.transform.localScale = new Vector3(0.06f, 0.06f, 0.06f);
            }
            else
            {
                isPlayAudio = true;
                isStarfishes_paopaoSwim = false;
                mStarfishes_paopao.transform.localPosition = mStarfishes_paopao_LocalPositon;
                mStarfishes.transform.localScale = mStarfishes_LocalScale;
                mStarfishes.transform.localPosition = mStarfishes_LocalPosition;
                mStarfishes_timer = 15f;
                mStarfishes_swimState = false;
                isStarfishWordPlay = false;
            }
        }
    }

    #region Method

    /// <summary>
    ///  2个TIME时间相减
    /// </summary>
    /// <param name="gameTimer"></param>
    /// <returns></returns>
    float TimeCount(float gameTimer)
    {
        // Returns the value reduced by this frame's Time.deltaTime without changing any field, so
        // callers must assign the result back. For example, 15 with 0.02-second frames becomes
        // 14.98, and drops below zero after about 750 such frames.
        gameTimer = gameTimer - Time.deltaTime;
        return gameTimer;
    }
    #endregion
}
