/*
 * Holds the emoji table and the single EmojiDB instance, which is loaded from the
 * "Prefabs/EmojisDB" resource when Instance is first read. Awake builds lookup maps by unicode and
 * short code, compiles a short-code regex and picks ParseEmoji. ParseEmoji splits text around
 * matches and lets a callback write each emoji into the builder. Images are handed out through a
 * coroutine from a queue of recycled EmojiImage objects, or cloned from the emojiImage template
 * when the queue is empty. Category lists are built on first request and cached.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;

public class EmojiDB : MonoBehaviour
{
    private static EmojiDB instance;
    /// <summary>
    /// Set while the prefab is being loaded so repeated Init calls do not load it twice; cleared in
    /// OnDestroy.
    /// </summary>
    private static bool initializing = false;

    public static readonly int DefaultEmojiImageSize = 24;
    /// <summary>
    /// Used only by ParseEmojiByUnicode; each match is then looked up in emojiUnicodeMap.
    /// </summary>
    public readonly Regex UnicodeRegexEmoji = new Regex(@"\uD83C[\uDD00-\uDDFF]\uD83C[\uDD00-\uDDFF]|[\u0023-\u21FF]\u20E3|\uD83C[\uDC00-\uDFFF]|\uD83D[\uDC00-\uDEFF]|\uDBBA[\uDC20-\uDFFF]|[\u203C-\u2049]|[\u2100-\u214F]|[\u2190-\u21FF]|[\u2300-\u23FF]|[\u2460-\u24FF]|[\u25A0-\u25FF]|[\u2600-\u26FF]|[\u2B00-\u2BFF]|[\u2700-\u27BF]|[\u2900-\u297F]|[\u3000-\u303F]|[\u3200-\u32FF]|\uDBB8[\uDD9F-\uDFFF]|[\u00A9-\u00AE]");
    /// <summary>
    /// Built in InitDB as an alternation of every distinct escaped short code.
    /// </summary>
    public Regex ShortCodeRegexEmoji;

    [SerializeField]
    public EmojiImage emojiImage;
    [SerializeField]
    public List<Emoji> emojis;
    [SerializeField]
    public bool emojiNativeSize;

    public bool useIMEEmoji = false;
    /// <summary>
    /// Set in Awake to the unicode or short-code parser according to useIMEEmoji.
    /// </summary>
    public ParseEmojiDelegate ParseEmoji;

    Queue<EmojiImage> emotionsCache = new Queue<EmojiImage>();
    Dictionary<Category, List<Emoji>> emojisCategoryMap = new Dictionary<Category, List<Emoji>>();
    Dictionary<string, Emoji> emojiUnicodeMap = new Dictionary<string, Emoji>();
    Dictionary<string, Emoji> emojiShortCodeMap = new Dictionary<string, Emoji>();

    public delegate string ParseEmojiDelegate(string value, Action<Emoji, StringBuilder> emojiCallBack);

    public static EmojiDB Instance
    {
        get
        {
            // The getter starts loading when no instance exists, so a caller may get null until
            // the prefab's clone has run Awake.
            if (!instance)
            {
                EmojiDB.Init();
            }
            return instance;
        }
        set
        {
            instance = value;
        }
    }

    public static void Init()
    {
        if (instance == null && !initializing)
        {
            initializing = true;
            // Resources.Load runs synchronously and the clone's Awake assigns instance. If the
            // load returns null, initializing stays true, so later Init calls do nothing until an
            // EmojiDB is destroyed.
            LoadAsset("Prefabs/EmojisDB", (UnityEngine.Object ob) =>
            {
                if (ob)
                {
                    Instantiate(ob);
                }
            });
        }
    }

    private static void LoadAsset(string path, System.Action<UnityEngine.Object> onLoaded = null)
    {
        UnityEngine.Object obj = Resources.Load(path, typeof(GameObject));
        if (onLoaded != null)
        {
            onLoaded(obj);
        }
    }

    void Awake()
    {
        // A second EmojiDB replaces the first, destroying the older GameObject at once.
        if (Instance != null)
        {
            GameObject.DestroyImmediate(Instance.gameObject);
        }
        Instance = this;
        InitDB();
        if (useIMEEmoji)
        {
            ParseEmoji = new ParseEmojiDelegate(ParseEmojiByUnicode);
        }
        else
        {
            ParseEmoji = new ParseEmojiDelegate(ParseEmojiByShortCode);
        }
    }

    void OnDestroy()
    {
        Instance = null;
        initializing = false;
    }

    void InitDB()
    {
        StringBuilder sb = new StringBuilder();
        foreach (Emoji emoji in emojis)
        {
            if (emoji != null)
            {
                // For duplicate unicode values the first entry in emojis wins.
                if (!emojiUnicodeMap.ContainsKey(emoji.unicode))
                {
                    emojiUnicodeMap.Add(emoji.unicode, emoji);
                }
            }
        }

        foreach (Emoji emoji in emojis)
        {
            if (emoji != null)
            {
                if (!emojiShortCodeMap.ContainsKey(emoji.shortCode))
                {
                    emojiShortCodeMap.Add(emoji.shortCode, emoji);
                    // Short codes "a" and "b.c" give "a|b\.c" once the trailing bar is removed; at
                    // each position the alternation tries codes in list order.
                    sb.Append(Regex.Escape(emoji.shortCode)).Append("|");
                }
            }
        }

        sb.Length--;
        ShortCodeRegexEmoji = new Regex(sb.ToString());
    }

    public List<Emoji> GetCategoryEmojis(Category category = Category.All)
    {
        List<Emoji> list = null;
        // All returns the serialized list itself, null entries included; other categories are
        // filtered once and cached in emojisCategoryMap.
        if (category == Category.All)
            list = emojis;
        else if (!emojisCategoryMap.TryGetValue(category, out list))
        {
            list = new List<Emoji>();
            foreach (Emoji emoji in emojis)
            {
                if (emoji != null && category.Equals(emoji.category))
                {
                    list.Add(emoji);
                }
            }
            emojisCategoryMap.Add(category, list);
        }
        return list;
    }

    /// <summary>
    /// Matches come in order, so each one is searched in the remaining tail. For "hi", an emoji,
    /// then "yo", it appends "hi", calls emojiCallBack with the emoji and builder, and appends the
    /// kept "yo" after the loop. The match text itself is never appended, so the callback must
    /// write the emoji's output, and a match with no map entry disappears.
    /// </summary>
    string ParseEmojiByUnicode(string value, Action<Emoji, StringBuilder> emojiCallBack)
    {
        if (string.IsNullOrEmpty(value)) return string.Empty;
        StringBuilder sb = new StringBuilder();
        MatchCollection ms = UnicodeRegexEmoji.Matches(value);
        if (ms.Count > 0)
        {
            string content;
            int startIndex = 0;
            int endIndex = 0;
            string temp = value;
            string textString;
            foreach (Match m in ms)
            {
                content = m.Value;
                startIndex = temp.IndexOf(content);
                endIndex = (startIndex + content.Length);
                if (startIndex > -1)
                {
                    textString = temp.Substring(0, startIndex);
                    sb.Append(textString);
                    if (emojiCallBack != null)
                    {
                        if (emojiUnicodeMap.ContainsKey(content))
                            emojiCallBack(emojiUnicodeMap[content], sb);
                    }
                    temp = temp.Substring(endIndex);
                }
            }
            sb.Append(temp);
        }
        else
        {
            sb.Append(value);
        }
        return sb.ToString();
    }

    /// <summary>
    /// Same walk as ParseEmojiByUnicode, driven by ShortCodeRegexEmoji and emojiShortCodeMap.
    /// </summary>
    string ParseEmojiByShortCode(string value, Action<Emoji, StringBuilder> emojiCallBack)
    {
        if (string.IsNullOrEmpty(value)) return string.Empty;
        StringBuilder sb = new StringBuilder();
        MatchCollection ms = ShortCodeRegexEmoji.Matches(value);
        if (ms.Count > 0)
        {
            string content;
            int startIndex = 0;
            int endIndex = 0;
            string temp = value;
            string textString;
            foreach (Match m in ms)
            {
                content = m.Value;
                startIndex = temp.IndexOf(content);
                endIndex = (startIndex + content.Length);
                if (startIndex > -1)
                {
                    textString = temp.Substring(0, startIndex);
                    sb.Append(textString);
                    if (emojiCallBack != null)
                    {
                        if (emojiShortCodeMap.ContainsKey(content))
                            emojiCallBack(emojiShortCodeMap[content], sb);
                    }
                    temp = temp.Substring(endIndex);
                }
            }
            sb.Append(temp);
        }
        else
        {
            sb.Append(value);
        }
        return sb.ToString();
    }

    Emoji GetEmojiByShortcode(string shortCode)
    {
        if (emojiShortCodeMap.ContainsKey(shortCode))
        {
            return emojiShortCodeMap[shortCode];
        }
        return null;
    }

    public void GetEmojiImage(Emoji emoji, Action<EmojiImage> callback)
    {
        StartCoroutine(IGetImage(emoji, callback));
    }

    IEnumerator IGetImage(Emoji emoji, Action<EmojiImage> callback)
    {
        EmojiImage ob = null;
        // Reuses a recycled image when the queue has one, else clones the emojiImage template.
        if (emotionsCache.Count > 0)
        {
            ob = emotionsCache.Dequeue();
        }
        if (ob == null)
        {
            ob = Instantiate(emojiImage);
        }
        // Yielding an object waits one frame, so the callback runs after GetEmojiImage has
        // returned.
        yield return ob;
        if (emoji != null)
        {
            ob.emoji = emoji;
        }
        callback(ob);
    }

    Emoji GetEmojiByUnicode(string unicode)
    {
        if (emojiUnicodeMap.ContainsKey(unicode))
        {
            return emojiUnicodeMap[unicode];
        }
        return null;
    }

    public void Recycle(EmojiImage ei)
    {
        // Null or already queued images are ignored; Destroy stops animation, clears listeners,
        // detaches and hides the image before it is queued.
        if (!ei || emotionsCache.Contains(ei)) return;
        ei.Destroy();
        emotionsCache.Enqueue(ei);
    }
}
