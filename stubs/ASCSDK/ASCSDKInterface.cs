// Stand-in for the ASCSDK ad, pay, share and sign-in SDK. Not the real SDK: it answers the way a
// store or ad network would, on a later frame and never inside the call. Pay answers unpaid unless
// a test sets PayAnswer; a rewarded video always reports that it was watched; SDKExit quits.
using System;
using System.Collections.Generic;
using ASCSDK;
using UnityEngine;

namespace ASCSDK
{
    public enum CallBackStatus
    {
        Success,
        Failed
    }

    public class ASCLoginResult
    {
        public bool isSuc;
        public bool isSwitchAccount;
    }

    public class ASCPayParams
    {
        public string productId;
        public string productName;
        public string productDesc;
        public int price;
        public int buyNum;
        public int coinNum;
        public string serverId;
        public string serverName;
        public string roleId;
        public string roleName;
        public int roleLevel;
        public string payNotifyUrl;
        public string vip;
        public string extension;
    }

    public class ShareParams
    {
        public string title;
        public string titleUrl;
        public string sourceName;
        public string sourceUrl;
        public string content;
        public string url;
        public string imgUrl;
        public bool dialogMode;
        public int notifyIcon;
        public string notifyIconText;
        public string comment;
    }
}

/// <summary>
/// The SDK's entry point; the game's scripts reach it without naming the ASCSDK namespace.
/// </summary>
public class ASCSDKInterface
{
    private static ASCSDKInterface s_instance;
    private Answers m_answers;

    public static ASCSDKInterface Instance
    {
        get { return s_instance ?? (s_instance = new ASCSDKInterface()); }
    }

    public Action<ASCLoginResult> OnLoginSuc;
    public Action OnLogout;
    public Action<CallBackStatus, int> OnPayCallBack;
    public Action<CallBackStatus> OnVideoCallBack;

    /// <summary>
    /// What the store answers a payment: unpaid, unless a test's own call says otherwise.
    /// </summary>
    public CallBackStatus PayAnswer = CallBackStatus.Failed;

    private void Later(Action answer)
    {
        if (m_answers == null)
        {
            m_answers = new GameObject("ASCSDK").AddComponent<Answers>();
        }
        m_answers.queue.Add(new KeyValuePair<int, Action>(Time.frameCount, answer));
    }

    public void Pay(ASCPayParams payParams)
    {
        CallBackStatus status = PayAnswer;
        int productId = int.Parse(payParams.productId);
        Later(() => OnPayCallBack?.Invoke(status, productId));
    }

    public bool GetVideoFlag()
    {
        return true;
    }

    public void ShowVideo()
    {
        Later(() => OnVideoCallBack?.Invoke(CallBackStatus.Success));
    }

    public bool GetIntersFlag()
    {
        return true;
    }

    public void ShowInters(string position)
    {
        Debug.Log("ASCSDK: interstitial ad " + position);
    }

    public void Share(ShareParams shareParams)
    {
        Debug.Log("ASCSDK: share \"" + shareParams.title + "\" " + shareParams.url);
    }

    public void SDKExit()
    {
        Later(Application.Quit);
    }

    /// <summary>
    /// Delivers each answer on a frame after the one it was asked in.
    /// </summary>
    private class Answers : MonoBehaviour
    {
        public readonly List<KeyValuePair<int, Action>> queue = new List<KeyValuePair<int, Action>>();

        private void Update()
        {
            foreach (KeyValuePair<int, Action> asked in queue.ToArray())
            {
                if (asked.Key < Time.frameCount)
                {
                    queue.Remove(asked);
                    asked.Value();
                }
            }
        }
    }
}
