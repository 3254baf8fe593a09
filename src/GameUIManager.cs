/*
 * Runs the game's menu panels and their purchase and reward flows. Close hides all five panels,
 * and each button then turns on the one it needs, so one panel is active at a time. Payments work
 * through events: a button stores m_buyID, starts the payment and registers OnBuyCallBack for
 * "PAY_ONCALLBACK". The callback grants the item for m_buyID and then unregisters itself. Watching
 * the video rewards gold the same way, through "ASD_PLAYVIDEO_FINSH_GOLD". SkyGameUI.isMainUI is
 * set false when leaving the main panel and true when returning to it.
 */
using UnityEngine;
using UnityEngine.UI;
using GameConfigData;
using GameSkyLibrary;
using UGUILibrary;

public class GameUIManager : MonoBehaviour
{
    public UINewText shopGoldText;
    public GameObject[] formWidgets;

    public GameObject UIShop;

    public Image shopPlayerIcon;
    public Text shopPlayerName;
    public GameObject shopPlayer;
    public GameObject shopASDGame;

    public GameObject UIJIangLi;
    private Image m_JiangLiImage;
    private Text m_jiangLiName;

    public GameObject UIPingLun;
    public GameObject UIMain;
    public GameObject UIJinBiJiangLi;
    private UINewText m_JinBiJiangLiGold;

    public UICenterOnChild uiCenterOnChild;

    /// <summary>
    /// Tells OnBuyCallBack which item the pending payment is for. A later buy click overwrites it,
    /// so the callback grants the most recently chosen item.
    /// </summary>
    int m_buyID;

    /// <summary>
    /// Set in Awake, so the last instance to wake is the one stored here.
    /// </summary>
    public static GameUIManager instance = null;
    public void Awake()
    {
        instance = this;
        Close();
        UIMain.SetActive(true);
        uiCenterOnChild.onCenter += OnUICenterOnChild;
        // These lookups overwrite any values assigned in the inspector. If a path does not match
        // the hierarchy, Find returns null and the GetComponent call throws.
        shopGoldText = transform.Find("UIShop/Gold/Text").GetComponent<UINewText>();
        shopPlayer = transform.Find("UIShop/Items/Player").gameObject;
        shopPlayerIcon = transform.Find("UIShop/Items/Player/PlayerIcon").GetComponent<Image>();
        shopPlayerName = transform.Find("UIShop/Items/Player/Name").GetComponent<Text>();
        m_JiangLiImage = transform.Find("UIJiangLi/PlayerIcon").GetComponent<Image>();
        m_jiangLiName = transform.Find("UIJiangLi/Name").GetComponent<Text>();
        m_JinBiJiangLiGold = transform.Find("UIJinBiJiangLi/Gold/Value").GetComponent<UINewText>();
        // When GetNoneHeroID returns -1, formWidgets[1] is shown instead of [0].
        // Btn_Main_ChouJiangOnClick repeats this check after adding a hero.
        if(Singleton<SkyGameDataManager>.Instance.GetNoneHeroID() == -1)
        {
            formWidgets[0].SetActive(false);
            formWidgets[1].SetActive(true);
        }
        else
        {
            formWidgets[0].SetActive(true);
            formWidgets[1].SetActive(false);
        }
    }
    private void Update()
    {
        shopGoldText.text = Singleton<SkyGameDataManager>.Instance.GetMoney().ToString();
        // Moves the text 7 units left for each digit beyond the first: money 12345 has 5 digits,
        // giving x = 335 - 4*7 = 307.
        shopGoldText.transform.localPosition = new Vector3(335 - (Singleton<SkyGameDataManager>.Instance.GetMoney().ToString().Length - 1) * 7, shopGoldText.transform.localPosition.y,0);
    }
    //关闭功能界面
    public  void Close()
    {
        UIShop.SetActive(false);
        UIJIangLi.SetActive(false);
        UIPingLun.SetActive(false);
        UIMain.SetActive(false);
        UIJinBiJiangLi.SetActive(false);
    }
    public void Btn_PingLun_YesOnClick()
    {
        Close();
        UIMain.SetActive(true);
    }
    public void Btn_PingLun_NoOnClick()
    {
        Close();
        UIMain.SetActive(true);
    }

    public void Btn_JiangLi_YesOnClick()
    {
        AudioSurceScript.Get(10005).Play();
        Close();
        SkyGameUI.Instance.isMainUI = true;
        UIMain.SetActive(true);
    }
    #region 玩家商店
    //返回主界面
    public void Btn_Shop_ReturnOnClick()
    {
        Close();
        SkyGameUI.Instance.isMainUI = true;
        UIMain.SetActive(true);
        AudioSurceScript.Get(10004).Play();
    }
    //观看视频获得金币
    public void Btn_Shop_BuySADOnClick()
    {
        AudioSurceScript.Get(10005).Play();
        AscsdkSystem.GetInstance().OnPlayAsdVideo();
        // Registered after starting the video. The callback removes itself after granting the
        // gold.
        EventRouter.Instance.AddEventHandler("ASD_PLAYVIDEO_FINSH_GOLD", OnASDPlayVideoFinsh_GoldCallBack);
    }
    //购买金币
    public void Btn_Shop_BuyGoldOnClick()
    {
        AudioSurceScript.Get(10005).Play();
        m_buyID = 10001;
        PaySystem.GetInstance().OnPayClick(10001);
        // Removing before adding leaves exactly one registration, even after repeated clicks.
        EventRouter.Instance.RemoveEventHandler<int>("PAY_ONCALLBACK", OnBuyCallBack);
        EventRouter.Instance.AddEventHandler<int>("PAY_ONCALLBACK", OnBuyCallBack);
    }
    //购买英雄
    public void Btn_Shop_BuyHeroOnClick()
    {
        AudioSurceScript.Get(10006).Play();
        m_buyID = 10002;
        PaySystem.GetInstance().OnPayClick(10002);
        EventRouter.Instance.RemoveEventHandler<int>("PAY_ONCALLBACK", OnBuyCallBack);
        EventRouter.Instance.AddEventHandler<int>("PAY_ONCALLBACK", OnBuyCallBack);
    }
    #endregion

    #region 主界面
    public void Btn_Main_AddOnClick()
    {
        AudioSurceScript.Get(10004).Play();
        Close();
        SkyGameUI.Instance.isMainUI = false;
        // The shop shows the hero returned by GetBuyHeroID, or hides that entry when it is -1.
        OnUpdateBuyPlayer(Singleton<SkyGameDataManager>.Instance.GetBuyHeroID());
        UIShop.SetActive(true);
    }
    public void Btn_Main_ChouJiangOnClick() 
    { 
        AudioSurceScript.Get(10006).Play();
        // SetGold takes a change rather than a total: the cost of 20000 is checked here and
        // deducted below as SetGold(-20000).
        if (Singleton<SkyGameDataManager>.Instance.GetMoney() >= 20000)
        {
            SkyGameUI.Instance.isMainUI = false;
            int noneID = Singleton<SkyGameDataManager>.Instance.GetNoneHeroID();
            // When noneID is not positive, no hero is granted and no gold is taken, but isMainUI
            // has already been set false.
            if (noneID > 0)
            {
                Close();
                m_JiangLiImage.SetSprite(ConfigData.CFG_Sky_Hero[(uint)noneID].res);
                m_JiangLiImage.SetNativeSize();
                m_JiangLiImage.SetMaterialDirty();
                m_jiangLiName.text = ConfigData.CFG_Sky_Hero[(uint)noneID].name;
                UIJIangLi.SetActive(true);
                Singleton<SkyGameDataManager>.Instance.SetGold(-20000);
                Singleton<SkyGameDataManager>.Instance.AddHeroID(noneID);
                SkyGameUI.Instance.UpdateHero();
                // Saved after both the deduction and the new hero, so they are stored together.
                Singleton<SkyGameDataManager>.Instance.SaveData();
                if(Singleton<SkyGameDataManager>.Instance.GetNoneHeroID() == -1)
                {
                    formWidgets[0].SetActive(false);
                    formWidgets[1].SetActive(true);
                }
            }
        }
        else
        {
            TipSystem.GetInstance().Open("金币不足");
        }
    }
    public void Btn_Main_LiBaoOnClick()
    {
        AudioSurceScript.Get(10005).Play();
        // The remaining cooldown is AwardTime minus the time since the award started. With an
        // AwardTime of 3600 and 4000 elapsed, cd is -400, so the award is ready.
        double cd = SkyGlobal.AwardTime - (Utility.GetTimeStamp(true) - Singleton<SkyGameDataManager>.Instance.GetAwardStartTime());
        if (cd <= 0)
        {
            SkyGameUI.Instance.isMainUI = false;
            // Restarts the cooldown from now.
            Singleton<SkyGameDataManager>.Instance.SetAwardTime();
            Close();
            // Unity's integer Random.Range leaves out the maximum, so the award is between 500 and
            // 999.
            int award = Random.Range(500, 1000);
            m_JinBiJiangLiGold.text = award.ToString();
            Singleton<SkyGameDataManager>.Instance.SetGold(award);
            UIJinBiJiangLi.SetActive(true);
            AudioSurceScript.Get(10007).Play();
        }
        else
        {
            TipSystem.GetInstance().Open("等待冷却");
        }
    }
    #endregion
    #region 结束界面
    public void Btn_End_AddOnClick()
    {
        // Returns to the main panel and clears the scene, then opens the shop through the same
        // path as the main-panel button.
        SkyGameUI.Instance.MainPanel();
        SkyMain.Instance.ClearSceneWidget();
        Btn_Main_AddOnClick();
    }
    #endregion
    public void OnUICenterOnChild(GameObject game)
    {
        // The centered object's name must be an integer hero ID that exists in CFG_Sky_Hero;
        // otherwise int.Parse or the lookup throws.
        int id = int.Parse(game.name);
        SkyGameUI.Instance.SetHeroName(ConfigData.CFG_Sky_Hero[(uint)id].name);
        // The name is always shown, but the current hero changes only if the player owns it.
        if (Singleton<SkyGameDataManager>.Instance.IsHasHero(id))
        {
            Singleton<SkyGameDataManager>.Instance.SetCurrentHeroID(id);
        }
    }
    public void OnUpdateBuyPlayer(int id)
    {
        if (id == -1)
        {
            shopPlayer.SetActive(false);
        }
        else
        {
            shopPlayer.SetActive(true);
            shopPlayerIcon.SetSprite(ConfigData.CFG_Sky_Hero[(uint)id].res);
            shopPlayerName.text = ConfigData.CFG_Sky_Hero[(uint)id].name;
        }
    }
    private void OnBuyCallBack(int payState)
    {
        // On state 0 the method returns before unregistering, so the handler still receives the
        // next payment callback.
        if(payState == 0)
        {
            return;
        }
        switch (m_buyID)
        {
            case 10001:
                AudioSurceScript.Get(10008).Play();
                // The same configured amount is both added to the gold and shown on the panel.
                Singleton<SkyGameDataManager>.Instance.SetGold(ConfigData.CFG_Sky_Pay[10001].gold);
                m_JinBiJiangLiGold.text = ConfigData.CFG_Sky_Pay[10001].gold.ToString();
                UIJinBiJiangLi.SetActive(true);
                break;
            case 10002:
                int id = Singleton<SkyGameDataManager>.Instance.GetBuyHeroID();
                Singleton<SkyGameDataManager>.Instance.AddHeroID(id);
                // GetBuyHeroID is called again after AddHeroID so the shop shows the next hero, or
                // hides the entry when -1 comes back.
                OnUpdateBuyPlayer(Singleton<SkyGameDataManager>.Instance.GetBuyHeroID());
                m_JiangLiImage.SetSprite(ConfigData.CFG_Sky_Hero[(uint)id].res);
                m_JiangLiImage.SetNativeSize();
                m_JiangLiImage.SetMaterialDirty();
                m_jiangLiName.text = ConfigData.CFG_Sky_Hero[(uint)id].name;
                UIJIangLi.SetActive(true);
                SkyGameUI.Instance.UpdateHero();
                Singleton<SkyGameDataManager>.Instance.SaveData();
                break;
        }
        // Unregistering stops later payment callbacks from granting this item again.
        EventRouter.Instance.RemoveEventHandler<int>("PAY_ONCALLBACK", OnBuyCallBack);
    }

    private void OnASDPlayVideoFinsh_GoldCallBack()
    {
        AudioSurceScript.Get(10008).Play();
        Singleton<SkyGameDataManager>.Instance.SetGold(1000);
        Singleton<SkyGameDataManager>.Instance.SaveData();
        // The handler is removed after it runs once, so each video grants gold once.
        EventRouter.Instance.RemoveEventHandler("ASD_PLAYVIDEO_FINSH_GOLD", OnASDPlayVideoFinsh_GoldCallBack);
    }
}
