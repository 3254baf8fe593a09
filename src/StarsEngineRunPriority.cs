/// <summary>
/// Public static integer priority values, declared out of numeric order. StarsEngineUpdate sorts
/// ascending, so lower values would run first there. Some values are shared: COMBO_CONTROLLER and
/// CAST_SKILL are both 50, and BUFF_COUNTDOWN and GAME_STAGE are both 4000. BEFOR_RENDER has no
/// initializer, so it is 0. None of the fields are const or readonly, so any code can change them.
/// </summary>
public class StarsEngineRunPriority
{
    public static int KEY_STATE = 20;

    public static int COMBO_CONTROLLER = 50;
    public static int EXTRA_ANIMATION = 200;
    public static int DATA = 300;
    public static int CAST_SKILL  = 50;
    public static int PLAY_CONTROL = 100;

    public static int MODEL_ANIMATION = 1001;
    public static int MODEL_CHEAK_FRAME  = 1500;
    public static int MODEL_CHEAK_FRAME_LAST  = 1501;

    public static int AI = 1550;

    public static int GAME_OBJECT_MOVE = 1600;
    public static int GAME_OBJECT_MOVE_LAST = 1601;

    public static int VISUAL_EFFECT  = 3500;

    public static int BUFF_COUNTDOWN = 4000;
    public static int BUFF_EFFECT  = 4100;

    public static int MOVE_MAP = 2000;  
    public static int GAME_STAGE = 4000;

    public static int CHECK_MAP = 3010;
    public static int LINKER_RUN = 3025;
    public static int JUDGE_MODEL = 3050;
    public static int HIT_ITEM_TEST = 3099;
    public static int HIT_TEST = 3100;
    public static int RENDER = 1;
    public static int BEFOR_RENDER;
}
