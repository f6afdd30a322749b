/*
 * Shows a popup asking the user to update the app. Show copies its arguments into statics and,
 * when no popup exists, instantiates the LaunchLoading/AppUpdateUI prefab under
 * Startup.Instance.TopSystemTip and adds this component. That component's Awake finds the child
 * widgets by path and fills them from those statics. The update button opens the store page, and
 * closing runs the stored callback and then destroys the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class AppUpdateUI : MonoBehaviour
{
    //是否强制更新
    private static bool isForced = false;
    //应用市场地址
    private static string downloadUrl = string.Empty;
    //标题
    private static string msgTitle = string.Empty;
    //内容
    private static string msgContent = string.Empty;
    //内容副本（关于内容的提示）
    private static string msgSubContent = string.Empty;

    /// <summary>
    /// Set in Awake and checked by Show so that a second popup isn't created; after Close destroys
    /// the object, Unity's overloaded == treats this reference as null, so the next Show builds a
    /// new popup.
    /// </summary>
    private static AppUpdateUI s_instance;

    RectTransform m_RootRTrans;

    public Text msgTitleText;
    public Text msgContentText;

    public Text msgSubContentText;
    public Button sureButton;
    public Button exitButton;

    public Button storeButton;
    public Text storeText;
    public Text sureText;
    public Text exitText; 

    public static AppUpdateUI Instance
    {
        get { return s_instance; }
        set { s_instance = value; }
    }

    public RectTransform RootRTrans
    {
        get { return m_RootRTrans; }
        set { m_RootRTrans = value; }
    }

    /// <summary>
    /// 显示提示框
    /// </summary>
    /// <param name="isForced">是否强制更新</param>
    /// <param name="msgTitle">提示窗口的标题</param>
    /// <param name="msgContent">提示消息</param>
    /// <param name="downloadUrl">下载更新包的URL</param>
    public static void Show(bool isForced, string msgTitle, string msgContent,string msgSubContent, string downloadUrl, System.Action onCallBack)
    {
        // The statics must be assigned before the prefab is instantiated, because Awake reads them
        // when AddComponent attaches the component.
        AppUpdateUI.isForced = isForced;
        AppUpdateUI.downloadUrl = downloadUrl;
        AppUpdateUI.msgTitle = msgTitle;
        AppUpdateUI.msgContent = msgContent;
        AppUpdateUI.msgSubContent = msgSubContent;
        AppUpdateUI.onCallBack = onCallBack;

        // If a popup already exists, only the statics change: its texts and exit-button visibility
        // keep the values set in Awake, while the buttons and Close use the new flag, URL and
        // callback.
        if (s_instance == null)
        {
            string uiName = "LaunchLoading/AppUpdateUI";
            UnityEngine.Object obj = Resources.Load(uiName);
            if (obj != null)
            {
                GameObject go = UnityEngine.Object.Instantiate(obj, Startup.Instance.TopSystemTip, false) as GameObject;
                go.AddComponent<AppUpdateUI>();
            }
            else
            {
                // With no prefab found, only the path is logged; no popup appears and the callback
                // is never run.
                Debug.Log("====  uiName:" + uiName);
            }
        }
    }

    private void Awake()
    {
        s_instance = this;
        // 自动获取为Text属性赋值
        Transform root = transform.Find("root");
        //标题
        msgTitleText = root.Find("msgTitleLabel").GetComponent<Text>();
        //提示
        msgContentText = root.Find("Scroll View/Viewport/Content/msgContentLabel").GetComponent<Text>();

        msgSubContentText = root.Find("msgSubContentLabel").GetComponent<Text>();
        //几个按钮
        sureButton = root.Find("buttons/updateButton").GetComponent<Button>();
        exitButton = root.Find("buttons/exitButton").GetComponent<Button>();
        storeButton= root.Find("buttons/storeButton").GetComponent<Button>();

        storeText= root.Find("buttons/storeButton/storeLabel").GetComponent<Text>();
        sureText = root.Find("buttons/updateButton/updateLabel").GetComponent<Text>();
        exitText = root.Find("buttons/exitButton/exitLabel").GetComponent<Text>();

        // A forced update leaves no way to dismiss the popup, since the exit button is hidden and
        // both click handlers return before Close.
        exitButton.gameObject.SetActive(!isForced);

        //添加按钮事件监听
        sureButton.onClick.AddListener(OnYesClick);//点击确定按钮
        exitButton.onClick.AddListener(OnNoClick);//点击取消按钮

        msgTitleText.text = msgTitle;
        // Only for Chinese system languages, literal backslash-n pairs become line breaks and each
        // space becomes GameDefineStart.no_breaking_space; e.g. a\nb c, with \n as two characters,
        // becomes a, a line break, b, the special space, c. Other languages show the text
        // unchanged, and a null content or sub-content throws in the Chinese branch.
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Chinese:
            case SystemLanguage.ChineseSimplified:
            case SystemLanguage.ChineseTraditional:
                {
                    msgContentText.text = msgContent.Replace("\\n", "\n").Replace(" ", GameDefineStart.no_breaking_space);
                    msgSubContentText.text = msgSubContent.Replace("\\n", "\n").Replace(" ", GameDefineStart.no_breaking_space);
                }
                break;
            default:
                {
                    msgContentText.text = msgContent;
                    msgSubContentText.text = msgSubContent;
                }
                break;
        }
        // Button labels follow Startup.isWorld, not the system language used for the message texts
        // above.
        if (Startup.isWorld)
        {
            sureText.text = "Update";
            exitText.text = "Start Game";
        }
        else
        {
            sureText.text = "更新";
            exitText.text = "开始游戏";
        }
    }

    protected void Open()
    {
        gameObject.SetActive(true);
    }

    /// <summary>
    /// 关闭提示框
    /// </summary>
    public void Close()
    {
        // The callback runs before the object is destroyed, so it still sees the popup alive.
        if (onCallBack != null)
            onCallBack();

        DestroyImmediate(gameObject);
    }

    /// <summary>
    /// 点击是按钮
    /// </summary>
    private void OnYesClick()
    {
        //跳转应用市场下载更新包
        NativeCallHelper.Instance.JumpAppStore(downloadUrl);

        //非强制更新
        if (isForced)
            return;

        // Reached only for optional updates, after the store page has been opened.
        Close();
    }

    /// <summary>
    /// 点击否按钮
    /// </summary>
    private void OnNoClick()
    {
        //非强制更新
        if (isForced)
            return;
        
        // For optional updates this just closes the popup and runs the callback.
        Close();
    }

    /// <summary>
    /// Static, so it is shared by every popup and replaced by each Show call.
    /// </summary>
    static System.Action onCallBack;
}
