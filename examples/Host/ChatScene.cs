/*
 * Builds a chat room the way a scene and its prefabs would, then drives it from text commands. The
 * constructor first builds inactive templates: an emoji image, an emoji database registered with
 * Resources, and a chat row holding a Text. It then builds the room UI under a canvas, fills every
 * ChatRoomUI field and the test data, and only then activates it. Run steps the engine, prints the
 * room, and then for each input line calls Command, steps again and prints again. Describe and
 * ShownEmojis read the live hierarchy and leave out inactive children.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Does the chat scene's and its prefabs' part: builds what they would hold, wires it as the
    /// inspector would, and clicks, types and presses keys as a player would.
    /// </summary>
    public class ChatScene
    {
        /// <summary>
        /// Frames EngineHost.Step runs after setup and after every command, before the room is
        /// printed.
        /// </summary>
        public const int FramesPerLine = 50;

        public ChatRoomUI ui;
        public EmojiDB emojiDBPrefab;

        public ChatScene(bool useIMEEmoji)
        {
            GameObject prefabs = new GameObject("Prefabs");
            // Objects under an inactive root stay inactive, so components added below it do not
            // get Awake or OnEnable while they serve as templates.
            prefabs.SetActive(false);

            GameObject emojiImageObject = Create("EmojiImage", prefabs.transform);
            EmojiImage emojiImage = emojiImageObject.AddComponent<EmojiImage>();

            // Made with a plain new GameObject rather than Create, so this object has an ordinary
            // Transform and not a RectTransform.
            GameObject emojiDBObject = new GameObject("EmojisDB");
            emojiDBObject.transform.SetParent(prefabs.transform, false);
            emojiDBPrefab = emojiDBObject.AddComponent<EmojiDB>();
            emojiDBPrefab.emojiImage = emojiImage;
            emojiDBPrefab.useIMEEmoji = useIMEEmoji;
            // The last two arguments are index and frame count; for example, :cat: with 3 frames
            // gets sprites named ":cat:0", ":cat:1" and ":cat:2".
            emojiDBPrefab.emojis = new List<Emoji>
            {
                NewEmoji(":smile:", "\U0001F604", Category.People, 0, 1),
                NewEmoji(":heart:", "\u2764", Category.People, 1, 1),
                NewEmoji(":cat:", "\U0001F431", Category.Customize, 0, 3),
                NewEmoji(":star:", "\u2B50", Category.Customize, 1, 1),
                NewEmoji(":fire:", "\U0001F525", Category.Customize, 2, 2),
            };
            Resources.Register("Prefabs/EmojisDB", emojiDBObject);

            // The row template is a ChatMsgPanel with a Text child; Describe later finds that Text
            // in each row and lists the emoji images placed under it.
            GameObject row = Create("ChatRow", prefabs.transform);
            row.AddComponent<ChatMsgPanel>();
            Create("Text", row.transform).AddComponent<Text>();

            GameObject canvas = Create("Canvas", null);
            GameObject room = Create("ChatRoom", canvas.transform);
            // The room stays inactive while its fields are set, so ChatRoomUI's Awake and OnEnable
            // wait for SetActive(true) below and see every reference filled.
            room.SetActive(false);
            ui = room.AddComponent<ChatRoomUI>();
            ui.chatRectPrefab = row.GetComponent<RectTransform>();
            ui.maxChatCount = 5;
            ui.chatMsgContaner = Create("ChatContainer", room.transform).GetComponent<RectTransform>();
            ui.emojiPanelRect = Create("EmojiPanel", room.transform).GetComponent<RectTransform>();
            // The container sits inside the panel, so ShownEmojis walks it while Describe checks
            // whether the panel itself is active.
            ui.emojisContaner = Create("EmojiContainer", ui.emojiPanelRect).GetComponent<RectTransform>();
            ui.input = Create("Input", room.transform).AddComponent<InputField>();
            ui.emoticionBtn = Create("EmojiButton", room.transform).AddComponent<Button>();
            ui.sendBtn = Create("SendButton", room.transform).AddComponent<Button>();
            ui.scrollbar = Create("Scrollbar", room.transform).AddComponent<Scrollbar>();
            // Two of the messages contain short codes that are in the database list above; the
            // third has none.
            ui.testChatData = new UserData[]
            {
                NewUser(10001, "Alice", "hi all :smile:", "[CN]"),
                NewUser(10002, "Bob", "welcome :heart: and :cat:", "[US]"),
                NewUser(10003, "Carol", "good morning", "[FR]"),
            };
            ui.MyData.countryUnicode = "[DE]";
            room.SetActive(true);
        }

        /// <summary>
        /// Reads commands line by line until Application.Quit was called or input ends, printing
        /// the room after each.
        /// </summary>
        public void Run(TextReader input, TextWriter output)
        {
            // The first step and printout show the room before any command is read.
            EngineHost.Step(FramesPerLine);
            output.Write(Describe());
            string line;
            // The quit flag is tested before reading, so once Quit is called no further line is
            // consumed.
            while (!Application.isQuitCalled && (line = input.ReadLine()) != null)
            {
                // An exception is logged and the loop goes on, still stepping and printing the
                // room for that line.
                try
                {
                    Command(line);
                }
                catch (Exception e)
                {
                    // As Unity's event system does with an exception from a click handler.
                    Debug.LogException(e);
                }
                EngineHost.Step(FramesPerLine);
                output.Write(Describe());
            }
        }

        public void Command(string line)
        {
            // "/type " appends everything after the prefix, spaces included, without sending; for
            // example, "/type  hi" appends " hi".
            if (line.StartsWith("/type "))
            {
                ui.input.text += line.Substring("/type ".Length);
            }
            else if (line == "/enter")
            {
                // Raises the end-of-edit event with the current text, as leaving the field would.
                ui.input.onEndEdit.Invoke(ui.input.text);
            }
            else if (line == "/emoji")
            {
                ui.emoticionBtn.onClick.Invoke();
            }
            else if (line.StartsWith("/category "))
            {
                // The rest of the line is passed on as the category name, unchanged.
                ui.OnClickCategoryButton(line.Substring("/category ".Length));
            }
            else if (line.StartsWith("/pick "))
            {
                PointerEventData click = new PointerEventData();
                click.button = PointerEventData.InputButton.Left;
                // The number is 1-based over ShownEmojis, so "/pick 1" clicks index 0. Under Run,
                // a non-number or an out-of-range number throws and is logged.
                ShownEmojis()[int.Parse(line.Substring("/pick ".Length)) - 1].OnPointerClick(click);
            }
            else if (line == "/esc")
            {
                Input.PressKey(KeyCode.Escape);
            }
            else
            {
                // Any other line, including an unknown "/word", is appended and sent; for example,
                // after "/type hi ", the line "there" sends "hi there".
                ui.input.text += line;
                ui.sendBtn.onClick.Invoke();
            }
        }

        /// <summary>
        /// The emoji images the open panel shows, in order.
        /// </summary>
        public List<EmojiImage> ShownEmojis()
        {
            List<EmojiImage> shown = new List<EmojiImage>();
            // Children come in sibling order, which gives the numbering that "/pick" uses.
            foreach (Transform child in ui.emojisContaner)
            {
                EmojiImage image = child.GetComponent<EmojiImage>();
                // Inactive images and children without an EmojiImage are skipped.
                if (image != null && child.gameObject.activeSelf)
                {
                    shown.Add(image);
                }
            }
            return shown;
        }

        public string Describe()
        {
            StringBuilder sb = new StringBuilder();
            // The pre-increment makes rows 1-based.
            int number = 0;
            foreach (Transform row in ui.chatMsgContaner)
            {
                Text text = row.GetComponentInChildren<Text>();
                sb.Append("row ").Append(++number).Append(": ").Append(text.text);
                // The emoji images under the Text follow the row's text in child order, for
                // example "row 2: … [:heart:] [:cat:]"; inactive images and images with no emoji
                // are left out.
                foreach (Transform child in text.transform)
                {
                    EmojiImage image = child.GetComponent<EmojiImage>();
                    if (image != null && image.emoji != null && child.gameObject.activeSelf)
                    {
                        sb.Append(" [").Append(image.emoji.shortCode).Append("]");
                    }
                }
                sb.AppendLine();
            }
            // The panel's line is printed only while the panel is active; the input line after it
            // is always printed.
            if (ui.emojiPanelRect.gameObject.activeSelf)
            {
                sb.Append("emoji panel:");
                foreach (EmojiImage image in ShownEmojis())
                {
                    sb.Append(" ").Append(image.emoji.shortCode);
                }
                sb.AppendLine();
            }
            sb.Append("input: ").AppendLine(ui.input.text);
            return sb.ToString();
        }

        private static GameObject Create(string name, Transform parent)
        {
            // Creating the RectTransform up front is what lets the constructor fetch one with
            // GetComponent from each created object.
            GameObject go = new GameObject(name, typeof(RectTransform));
            go.transform.SetParent(parent, false);
            return go;
        }

        private static Emoji NewEmoji(string shortCode, string unicode, Category category, int index, int frames)
        {
            Emoji emoji = new Emoji();
            emoji.shortCode = shortCode;
            emoji.unicode = unicode;
            emoji.category = category;
            emoji.index = index;
            emoji.sprites = new List<Sprite>();
            // A frame count of 0 leaves the sprite list empty.
            for (int i = 0; i < frames; i++)
            {
                // A blank placeholder: there is no art here.
                Sprite sprite = Sprite.Create(new Texture2D(32, 32), new Rect(0, 0, 32, 32), new Vector2(0.5f, 0.5f));
                sprite.name = shortCode + i;
                emoji.sprites.Add(sprite);
            }
            return emoji;
        }

        private static UserData NewUser(int uid, string name, string content, string country)
        {
            UserData data = new UserData();
            data.uid = uid;
            data.useName = name;
            data.chatContent = content;
            data.countryUnicode = country;
            return data;
        }
    }
}
