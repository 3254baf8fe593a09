using ASCSDK;

/// <summary>
/// The game's side of the SDK: plays a rewarded video and, once it was watched, tells the screens
/// (only the one that asked listens).
/// </summary>
public class AscsdkSystem : MonoSingleton<AscsdkSystem>
{
    public void OnPlayAsdVideo()
    {
        ASCSDKInterface.Instance.OnVideoCallBack = OnVideoCallBack;
        ASCSDKInterface.Instance.ShowVideo();
    }

    private void OnVideoCallBack(CallBackStatus status)
    {
        if (status == CallBackStatus.Success)
        {
            Singleton<EventRouter>.Instance.BroadCastEvent("ASD_PLAYVIDEO_FINSH_FUHUO");
            Singleton<EventRouter>.Instance.BroadCastEvent("ASD_PLAYVIDEO_FINSH_GOLD");
        }
    }

    /// <summary>
    /// The SDK this build links takes no game data, so there is nothing to hand on.
    /// </summary>
    public void SubmitGameDataAfferent(int type)
    {
    }
}
