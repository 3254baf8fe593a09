/*
 * Connects the game to the ASCSDK platform layer. Start routes the SDK's login, logout and payment
 * callbacks into private handlers, and public methods start a purchase, exit through the SDK, or
 * open a share dialog. A successful payment reaches the rest of the game only as a
 * "PAY_ONCALLBACK" broadcast on EventRouter. Both exit paths call SDKExit and then
 * SubmitGameDataAfferent with 5.
 */
using ASCSDK;
using GameConfigData;
using GameSkyLibrary;
using UnityEngine;

public class PaySystem : MonoSingleton<PaySystem>
{
    private void Start()
    {
        // These are plain assignments, so they replace whatever handlers were on the SDK
        // properties before.
        ASCSDKInterface.Instance.OnLoginSuc = delegate(ASCLoginResult result) { OnLoginSuc(result); };
        ASCSDKInterface.Instance.OnLogout = delegate { OnLogout(); };
        // The product id reported by the SDK is dropped, so only the status reaches OnLPaySuc.
        ASCSDKInterface.Instance.OnPayCallBack = delegate(CallBackStatus status, int productId) { OnLPaySuc(status); };
    }

    private void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Escape exits only while the main UI is showing. On any other screen this code
            // ignores the key.
            if (SkyGameUI.Instance.isMainUI)
            {
                ASCSDKInterface.Instance.SDKExit();
                AscsdkSystem.GetInstance().SubmitGameDataAfferent(5);
            }
        }
    }

    private void OnLoginSuc(ASCLoginResult result)
    {
        if (result.isSuc)
        {
            if (result.isSwitchAccount)
            {
            }
            else
            {
            }
        }
    }

    private void OnLogout()
    {
    }

    private void OnLPaySuc(CallBackStatus status)
    {
        // Only Success sends the event, with the value 1. Any other status sends nothing.
        if (status == CallBackStatus.Success)
        {
            /*支付成功，做相关处理*/
            Singleton<EventRouter>.Instance.BroadCastEvent("PAY_ONCALLBACK", 1);
        }
        else
        {
        }
    }

    public void OnPayClick(int id)
    {
        var p = new ASCPayParams();

        //测试使用如下参数，在开发者后台设置对应的商品
        p.productId = "1"; //根据开发者中心的配置进行设置
        // All three lookups cast id to uint and read the same CFG_Sky_Pay entry.
        p.productName = ConfigData.CFG_Sky_Pay[(uint) id].name;
        p.productDesc = ConfigData.CFG_Sky_Pay[(uint) id].info;
        p.price = ConfigData.CFG_Sky_Pay[(uint) id].monery; //单位元
        p.buyNum = 1;
        p.coinNum = 300;

        //角色参数请填写真实值
        p.serverId = "10";
        p.serverName = "地狱之恋";
        p.roleId = "asc_24532452";
        p.roleName = "麻利麻利吼";
        p.roleLevel = 15;
        p.payNotifyUrl = "http://localhost:8080/payCallback";
        p.vip = "v15";
        p.extension = string.Empty;

        // The result comes back later through OnPayCallBack, set in Start.
        ASCSDKInterface.Instance.Pay(p);
    }

    public void Exit()
    {
        ASCSDKInterface.Instance.SDKExit();
        // This is the same two-step sequence the Escape key runs in Update.
        AscsdkSystem.GetInstance().SubmitGameDataAfferent(5);
    }

    public void Share()
    {
        var shareParams = new ShareParams();
        shareParams.title = "分享标题";
        shareParams.titleUrl = "http://www.share-site.example/";
        shareParams.sourceName = "ASCSDK出处名称";
        shareParams.sourceUrl = "http://www.share-site.example/";
        shareParams.content = "分享内容";
        shareParams.url = "http://www.share-site.example/";
        shareParams.imgUrl = "http://www.share-site.example/";
        shareParams.dialogMode = true;
        shareParams.notifyIcon = 1;
        shareParams.notifyIconText = "文字";
        shareParams.comment = "评论，人人网分享必须参数，不能为空";
        ASCSDKInterface.Instance.Share(shareParams);
    }
}
