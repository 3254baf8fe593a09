/*
 * Drives the game's UI across three panels, main menu, in-game and end, each of which can be shown
 * alone. Awake looks up the widgets by fixed hierarchy paths and subscribes to the "IsHasAllHero"
 * event that SkyGameDataManager.SaveData broadcasts. Update refreshes the score, the award
 * countdown and the gold texts every frame from SkyGlobal and SkyGameDataManager. The button
 * handlers forward to SkyMain, SkyGameDataManager, the audio and the platform systems. The first
 * Play of a session pauses the game behind a guide until Btn_Main_Icon_OnClick resumes it, and a
 * revive waits for an event raised after a video.
 */
using GameConfigData;
using ResourceLibrary;
using System;
using System.Collections.Generic;
using UGUILibrary;
using UnityEngine;
using UnityEngine.UI;

namespace GameSkyLibrary
{
    public class SkyGameUI : MonoBehaviour
    {
        /// <summary>
        /// Assigned in Awake. OnASDPlayVideoCallBack reaches Gameing through it.
        /// </summary>
        public static SkyGameUI Instance;

        private GameObject m_mainUI;

        private UINewText m_newTextMainBestScore;

        private Text m_textMainName;

        private UINewText m_newTextMainGold;

        public UIAnimationScript BtnWawrdUIAnimationScript;

        private Text m_awardTime;

        private Transform m_heroContentParent;

        public GameObject xiaoHao;

        /// <summary>
        /// Set true by MainPanel and cleared only by the main Play button.
        /// </summary>
        public bool isMainUI = false;

        public GameObject YinDao;

        /// <summary>
        /// Starts false on each instance and is set only when the guide is dismissed, so the guide
        /// appears on the first main Play each time this object is created.
        /// </summary>
        private bool m_isFirst = false;

        private GameObject m_gameingUI;

        private UINewText m_newTextGameingScore;

        private GameObject m_endUI;

        private UINewText m_newTextEndScore;

        private UINewText m_newTextEndGold;

        public GameObject fuhuoGame;

        /// <summary>
        /// Every item placed in the hero scroll content, including the blank trailing ones, so
        /// UpdateHero can recycle them all.
        /// </summary>
        private List<GameObject> m_heroContents = new List<GameObject>();

        private void Awake()
        {
            Instance = this;
            // These paths must match the prefab hierarchy. Find returns null for a missing child,
            // and the following GetComponent or gameObject access then throws.
            m_mainUI = transform.Find("MainPanel").gameObject;
            m_newTextMainBestScore = transform.Find("MainPanel/Best/Text").GetComponent<UINewText>();
            m_textMainName = transform.Find("MainPanel/Name").GetComponent<Text>();
            m_newTextMainGold = transform.Find("MainPanel/Gold/Gold").GetComponent<UINewText>();
            m_awardTime = transform.Find("MainPanel/Button/Text").GetComponent<Text>();
            m_heroContentParent = transform.Find("MainPanel/Scroll View/Viewport/Content");
            m_gameingUI = transform.Find("Gameing").gameObject;
            m_newTextGameingScore = transform.Find("Gameing/ScoreTxt").GetComponent<UINewText>();
            m_endUI = transform.Find("End").gameObject;
            m_newTextEndScore = transform.Find("End/Score").GetComponent<UINewText>();
            m_newTextEndGold = transform.Find("End/Gold").GetComponent<UINewText>();

            // Removed in OnDestroy so the router does not keep calling a destroyed object.
            Singleton<EventRouter>.Instance.AddEventHandler("IsHasAllHero", IsHasAllHero);
        }

        private void Start()
        {
            YinDao.SetActive(false);
            MainPanel();
            UpdateHero();
            // The carousel is centred on index = hero ID - 10001, e.g. hero 10003 gives 2. This
            // matches the items UpdateHero has just built only while the config lists heroes in ID
            // order from 10001.
            GameUIManager.instance.uiCenterOnChild.Set((int)Singleton<SkyGameDataManager>.Instance.GetCurrentHeroID() - 10001);
            BtnWawrdUIAnimationScript.Initialize(null);
            // The indicator shows while any configured hero is still unowned. IsHasAllHero keeps
            // it current after each save.
            xiaoHao.SetActive(!Singleton<SkyGameDataManager>.GetInstance().IsHasAllHero());
        }

        private void OnDestroy()
        {
            Singleton<EventRouter>.Instance.RemoveEventHandler("IsHasAllHero", IsHasAllHero);
        }

        private void Update()
        {
            m_newTextGameingScore.text = SkyGlobal.Score.ToString();
            // Time left = AwardTime minus the time elapsed since the award start, e.g. 14400 - 100
            // = 14300.
            double secondsLeft = SkyGlobal.AwardTime - (Utility.GetTimeStamp(true) - Singleton<SkyGameDataManager>.Instance.GetAwardStartTime());
            m_awardTime.gameObject.SetActive(secondsLeft > 0);
            m_awardTime.text = Utility.GetSecondString((int)secondsLeft);
            // Once the countdown reaches zero, the text hides and "BtnScale" is played every
            // frame. Otherwise the scale is forced back to 1.
            if(secondsLeft <= 0)
            {
                BtnWawrdUIAnimationScript.PlayAnimation("BtnScale", false);
            }
            else
            {
                BtnWawrdUIAnimationScript.transform.localScale = Vector3.one;
            }
            m_newTextMainGold.text = Singleton<SkyGameDataManager>.Instance.GetMoney().ToString();
            // The text moves 7 units left for each digit beyond the first, starting from x 230,
            // e.g. "5" gives 230 and "1234" gives 209.
            m_newTextMainGold.transform.localPosition = new Vector3(230 - (Singleton<SkyGameDataManager>.Instance.GetMoney().ToString().Length - 1) * 7, 0, 0);

            m_newTextEndGold.text = Singleton<SkyGameDataManager>.Instance.GetMoney().ToString();
            // Same shift for the end panel, keeping that text's current y.
            m_newTextEndGold.transform.localPosition = new Vector3(230 - (Singleton<SkyGameDataManager>.Instance.GetMoney().ToString().Length - 1) * 7, m_newTextEndGold.transform.localPosition.y, 0);
        }

        public void MainPanel()
        {
            m_newTextMainBestScore.text = Singleton<SkyGameDataManager>.Instance.GetHighScore().ToString();
            m_mainUI.SetActive(true);
            m_endUI.SetActive(false);
            m_gameingUI.SetActive(false);
            isMainUI = true;
        }

        /// <summary>
        /// Moves the main camera to SkyGlobal.GameStartPosition, shows the in-game panel and shows
        /// the revive object again.
        /// </summary>
        public void GameStart()
        {
            Camera.main.transform.localPosition = SkyGlobal.GameStartPosition;
            m_endUI.SetActive(false);
            m_mainUI.SetActive(false);
            m_gameingUI.SetActive(true);
            fuhuoGame.SetActive(true);
        }

        public void Gameing()
        {
            m_endUI.SetActive(false);
            m_mainUI.SetActive(false);
            m_gameingUI.SetActive(true);
            // Restores normal speed. Pause sets it to 0.
            GameGlobal.GameSpeed = 1f;
        }

        public void End()
        {
            m_endUI.SetActive(true);
            m_mainUI.SetActive(false);
            m_gameingUI.SetActive(false);
            m_newTextEndScore.text = SkyGlobal.Score.ToString();
        }

        public void Pause()
        {
            GameGlobal.GameSpeed = 0;
        }

        public void Btn_Pause_OnClick()
        {
            SkyMain.Instance.GamePause();
        }

        public void Btn_Continue_OnClick()
        {
            SkyGlobal.S_GameSkyState = GameSkyState.Playing;
        }

        /// <summary>
        /// Progress is saved and the player's model ID is looked up from the current hero's config
        /// entry before SkyMain starts the game.
        /// </summary>
        public void Btn_Main_Play_OnClick()
        {
            GameStart();
            isMainUI = false;
            Singleton<SkyGameDataManager>.Instance.SaveData();
            SkyGlobal.PlayerID = GameConfigData.ConfigData.CFG_Sky_Hero[Singleton<SkyGameDataManager>.Instance.GetCurrentHeroID()].modelID;
            SkyMain.Instance.GameStart();
            AudioSurceScript.Get(10004).Play();
            // The first Play of a session pauses the game and shows the guide.
            if (!m_isFirst)
            {
                SkyGlobal.S_GameSkyState = GameSkyState.Pause;
                YinDao.SetActive(true);
            }
        }

        public void Btn_Main_Exit_OnClick()
        {
            MonoSingleton<PaySystem>.GetInstance().Exit();
        }

        public void Btn_Main_Icon_OnClick()
        {
            SkyGlobal.S_GameSkyState = GameSkyState.Playing;
            YinDao.SetActive(false);
            m_isFirst = true;
        }

        /// <summary>
        /// A replay from the end panel neither saves nor re-reads PlayerID, so it reuses the model
        /// from the last main Play.
        /// </summary>
        public void Btn_End_Play_OnClick()
        {
            GameStart();
            SkyMain.Instance.GameStart();
            AudioSurceScript.Get(10004).Play();
        }

        public void Btn_End_Return_OnClick()
        {
            // Shows the main panel first, then clears the scene's leftover objects.
            MainPanel();
            SkyMain.Instance.ClearSceneWidget();
            AudioSurceScript.Get(10004).Play();
        }
        public void Btn_End_FenXiang_OnClick()
        {
            AudioSurceScript.Get(10004).Play();
            MonoSingleton<PaySystem>.GetInstance().Share();
        }
        public void Btn_End_FuHuo_OnClick()
        {
            AudioSurceScript.Get(10004).Play();
            // Only one revive is allowed while isCanFuHuo holds; it is cleared before the video
            // starts. The completion handler is subscribed here and removed in
            // OnASDPlayVideoCallBack.
            if (SkyMain.Instance.isCanFuHuo)
            {
                SkyMain.Instance.isCanFuHuo = false;
                MonoSingleton<AscsdkSystem>.GetInstance().OnPlayAsdVideo();
                Singleton<EventRouter>.Instance.AddEventHandler("ASD_PLAYVIDEO_FINSH_FUHUO", new System.Action(OnASDPlayVideoCallBack));
            }
        }

        /// <summary>
        /// Rebuilds the hero carousel. Old items are recycled, then one item is created per
        /// configured hero and named by its ID. Owned heroes show their own sprite, and unowned
        /// ones show sprite "10000".
        /// </summary>
        public void UpdateHero()
        {
            for (int i = 0; i < m_heroContents.Count; i++)
            {
                Singleton<GameObjectPool>.Instance.RecycleGameObject(m_heroContents[i]);
            }
            m_heroContents.Clear();
            foreach (var hero in ConfigData.CFG_Sky_Hero)
            {
                GameObject heroItem = Singleton<GameObjectPool>.Instance.GetGameObject("GameSky/MainHeroItem", ResourceType.GameSky);
                heroItem.transform.SetParent(m_heroContentParent);
                heroItem.name = hero.Value.ID.ToString();
                heroItem.transform.localScale = Vector3.one;
                heroItem.transform.Find("Image").gameObject.SetActive(true);
                m_heroContents.Add(heroItem);
                if (!Singleton<SkyGameDataManager>.Instance.IsHasHero(hero.Value.ID))
                {
                    heroItem.GetComponentInChildren<Image>().SetSprite("10000", true);
                }
                else
                {
                    heroItem.GetComponentInChildren<Image>().SetSprite(hero.Value.res, false);
                }
                heroItem.transform.GetComponentInChildren<Image>().SetNativeSize();
            }
            // StartAwake runs after the hero items exist and before three blank items, with Image
            // hidden, are appended after them.
            GameUIManager.instance.uiCenterOnChild.StartAwake();
            GameObject go = Singleton<GameObjectPool>.Instance.GetGameObject("GameSky/MainHeroItem", ResourceType.GameSky);
            go.transform.SetParent(m_heroContentParent);
            go.transform.Find("Image").gameObject.SetActive(false);
            m_heroContents.Add(go);
            go = Singleton<GameObjectPool>.Instance.GetGameObject("GameSky/MainHeroItem", ResourceType.GameSky);
            go.transform.SetParent(m_heroContentParent);
            go.transform.Find("Image").gameObject.SetActive(false);
            m_heroContents.Add(go);
            go = Singleton<GameObjectPool>.Instance.GetGameObject("GameSky/MainHeroItem", ResourceType.GameSky);
            go.transform.SetParent(m_heroContentParent);
            go.transform.Find("Image").gameObject.SetActive(false);
            m_heroContents.Add(go);
        }

        public void SetHeroName(string str)
        {
            m_textMainName.text = str;
        }

        private void OnASDPlayVideoCallBack()
        {
            // Revives, returns to the in-game panel and hides the revive object. The handler is
            // then unsubscribed so one video grants one revive.
            SkyMain.Instance.GameFuHuo();
            Instance.Gameing();
            fuhuoGame.SetActive(false);
            Singleton<EventRouter>.Instance.RemoveEventHandler("ASD_PLAYVIDEO_FINSH_FUHUO", new System.Action(OnASDPlayVideoCallBack));
        }

        /// <summary>
        /// Event handler that repeats Start's indicator check after each
        /// SkyGameDataManager.SaveData.
        /// </summary>
        private void IsHasAllHero()
        {
            xiaoHao.SetActive(!Singleton<SkyGameDataManager>.GetInstance().IsHasAllHero());
        }
    }
}
