/*
 * Runs a chat room screen, where the send button and the input field turn text into ChatMsg
 * objects built from UserData. OnChatMsg turns each one into a row under a scrolling container and
 * reuses the oldest row once maxChatCount is reached. Start waits for EmojiDB.Instance and then
 * replays testChatData as history. An emoji panel shows the chosen category as pooled EmojiImage
 * objects. The static Instance is read by ChatMsgPanel for the local user's uid.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class UserData
{
    public int uid = 10000;
    public string useName = "John";
    public string chatContent = "John";
    public string countryUnicode;
}

public class ChatRoomUI : MonoBehaviour
{
    public static ChatRoomUI Instance;
    public UserData[] testChatData;
    public RectTransform chatRectPrefab;
    public int maxChatCount;
    public RectTransform chatMsgContaner;
    public RectTransform emojiPanelRect;
    public RectTransform emojisContaner;
    public InputField input;
    public Button emoticionBtn;
    public Button sendBtn;
    public Scrollbar scrollbar;

    private List<RectTransform> chatRectList = new List<RectTransform>();
    private UserData myData = new UserData();
    private Category curCategory = Category.Customize;
    private List<EmojiImage> emojisCache = new List<EmojiImage>();

    /// <summary>
    /// A newer ChatRoomUI destroys the previous one's GameObject at once, so Instance points to the
    /// latest.
    /// </summary>
    void Awake()
    {
        if (Instance != null)
        {
            DestroyImmediate(Instance.gameObject);
        }
        Instance = this;
        input.onEndEdit.AddListener(OnEndEdit);
    }

	void Update ()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    IEnumerator Start()
    {
        sendBtn.onClick.AddListener(SendBtnClicker);
        emoticionBtn.onClick.AddListener(EmoticionBtnClicker);

        chatRectPrefab.gameObject.SetActive(false);
        emojiPanelRect.gameObject.SetActive(false);

        // Reading EmojiDB.Instance starts its loading, so this loop both triggers it and waits
        // frame by frame for it.
        while (EmojiDB.Instance == null)
        {
            yield return null;
        }
        StartCoroutine(InitHistoryChat());
    }

    void OnDestroy() {
        Instance = null;
    }

    IEnumerator InitHistoryChat() {
        foreach (UserData data in testChatData)
        {
            if (data != null)
            {
                var chatMsg = new ChatMsg();
                chatMsg.Content = data.chatContent;
                chatMsg.UseName = data.useName;
                chatMsg.Uid = data.uid;
                chatMsg.CountryUnicode = data.countryUnicode;
                OnChatMsg(chatMsg);
                // Spreads the history over fixed-update steps instead of adding every row in one
                // frame.
                yield return new WaitForFixedUpdate();
            }
        }
    }

    private void SendBtnClicker()
    {
        SendChatMsg(input.text);
        input.text = string.Empty;
        ShowAllEmoji(false);
    }

    private void SendChatMsg(string content)
    {
        var chatMsg = new ChatMsg();
        chatMsg.Content = content;
        chatMsg.UseName = MyData.useName;
        chatMsg.Uid = MyData.uid;
        chatMsg.CountryUnicode = MyData.countryUnicode;
        OnChatMsg(chatMsg);
    }

    public string Unicode(string str)
    {
        if (string.IsNullOrEmpty(str)) return string.Empty;
        char[] charbuffers = str.ToCharArray();
        byte[] buffer;
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        for (int i = 0; i < charbuffers.Length; i++)
        {
            buffer = System.Text.Encoding.Unicode.GetBytes(charbuffers[i].ToString());
            sb.Append(string.Format("\\u{0:X2}{1:X2}", buffer[1], buffer[0]));
        }
        return sb.ToString();
    }

    public void OnChatMsg(ChatMsg msg)
    {
        if (string.IsNullOrEmpty(msg.Content)) return;
        RectTransform ins = null;
        // With maxChatCount 3 and three rows shown, the fourth message takes the first row,
        // detaches it and re-adds it last, so it moves to the bottom with new text.
        if (chatRectList.Count >= maxChatCount)
        {
            ins = chatRectList[0];
            chatRectList.RemoveAt(0);
            ins.SetParent(null, false);
        }
        if (ins == null)
        {
            ins = Instantiate<RectTransform>(chatRectPrefab);
        }
        if (ins != null)
        {
            ins.gameObject.SetActive(true);
            var panel = ins.GetComponentInChildren<ChatMsgPanel>();
            if (panel != null)
            {
                panel.ChatMsg = msg;
                // A row is parented only when it has a ChatMsgPanel; otherwise it is still tracked
                // in chatRectList but left unparented.
                ins.SetParent(chatMsgContaner, false);
            }
            chatRectList.Add(ins);
        }
        scrollbar.value = 0;
        // ScrollToEnd sets the same value again half a second later, after the new row has had
        // time to be laid out.
        Invoke("ScrollToEnd", 0.5f);
    }

    private void Clear()
    {
        foreach (RectTransform rect in chatRectList)
        {
            if (rect)
            {
                rect.SetParent(null, false);
            }
        }
    }

    private void ScrollToEnd()
    {
        scrollbar.value =  0;
    }

    private void EmoticionBtnClicker()
    {
        ShowAllEmoji(!emojiPanelRect.gameObject.activeSelf);
    }

    private void ShowAllEmoji(bool active)
    {
        emojiPanelRect.gameObject.SetActive(active);
        if (active)
        {
            ShowEmojis(curCategory);
        }
    }

    public void OnClickCategoryButton(string c)
    {
        // The category name comes as a string from the UI; an unknown name makes Enum.Parse throw.
        Category category = (Category)Enum.Parse(typeof(Category), c);
        ShowEmojis(category);
    }

    /// <summary>
    /// Reuses cached images by position. With 10 cached images and 6 emojis, slots 0 to 5 get new
    /// emojis and slots 6 to 9 are set to null, which hides them. Missing slots are filled through
    /// GetEmojiImage, whose callback runs on a later frame and appends to emojisCache, so those
    /// images are not counted by the hiding loop below.
    /// </summary>
    private void ShowEmojis(Category category = Category.Customize)
    {
        curCategory = category;
        if(EmojiDB.Instance != null)
        {
            var list = EmojiDB.Instance.GetCategoryEmojis(category);
            if (list == null) {
                return;
            }
            var loopCount = 0;
            foreach (Emoji emoji in list)
            {
                if (emoji != null)
                {
                    if (emojisCache.Count > loopCount && emojisCache[loopCount] != null)
                    {
                        emojisCache[loopCount].emoji = emoji;
                    }
                    else
                    {
                        EmojiDB.Instance.GetEmojiImage(emoji, (EmojiImage ei) =>
                        {
                            if (ei)
                            {
                                ei.name = emoji.shortCode;
                                ei.rectTransform.SetParent(emojisContaner, false);
                                ei.AddClickListener(OnClickEmojiImage);
                                emojisCache.Add(ei);
                            }
                        });
                    }
                    loopCount++;
                }
            }
            var count = emojisCache.Count;
            for (var index = loopCount; index < count;index++)
            {
                var curEmoji = emojisCache[index];
                if (curEmoji != null)
                {
                    curEmoji.emoji = null;
                }
            }
        }
    }

    void OnClickEmojiImage(EmojiImage ei)
    {
        // Appends the unicode form when useIMEEmoji is on and the short code otherwise, matching
        // the parser EmojiDB chose.
        if (ei != null && ei.emoji != null)
        {
            if (EmojiDB.Instance && EmojiDB.Instance.useIMEEmoji)
            {
                input.text += ei.emoji.unicode;
            }
            else
            {
                input.text += ei.emoji.shortCode;
            }
        }
    }

    void OnEndEdit(string value)
    {
        // Ending an edit sends the message only in IME mode; otherwise sending needs the button.
        if (EmojiDB.Instance && EmojiDB.Instance.useIMEEmoji)
        {
            SendBtnClicker();
        }
    }

    public UserData MyData {
        get
        {
            return myData;
        }
    }
}
