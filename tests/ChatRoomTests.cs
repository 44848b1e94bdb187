/*
 * Drives the emoji chat room through ChatScene the way the program does. Each test builds a scene,
 * sends input lines through Command (plain text is sent, slash lines work the UI), and steps the
 * engine with EngineHost.Step so that queued frame work has run. It then checks either the text
 * from Describe or the live Transforms, Text and EmojiImage components. Open and Do always step
 * ChatScene.FramesPerLine frames after acting, so every assert sees the result of the last line.
 * Fetch steps one frame because EmojiDB hands images over through a callback.
 */
using System.Collections.Generic;
using System.IO;
using Host;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace GameTemplate.Tests
{
    /// <summary>
    /// The chat room with emoji, driven through the host's chat scene as the program drives it.
    /// </summary>
    public class ChatRoomTests : TestScene
    {
        /// <summary>
        /// The character that message text holds in place of each emoji. The emoji's image is
        /// placed over it, as the send test checks through its cursorPos.
        /// </summary>
        private const string Placeholder = "\u3000";

        /// <summary>
        /// Steps one command's worth of frames so the three history rows already exist when the
        /// test starts. ime picks the mode where parsing and picking use Unicode emoji and Enter
        /// sends.
        /// </summary>
        private static ChatScene Open(bool ime)
        {
            ChatScene scene = new ChatScene(ime);
            EngineHost.Step(ChatScene.FramesPerLine);
            return scene;
        }

        /// <summary>
        /// Every command goes through here so the frames it triggers have run before the next
        /// assert.
        /// </summary>
        private static void Do(ChatScene scene, string line)
        {
            scene.Command(line);
            EngineHost.Step(ChatScene.FramesPerLine);
        }

        private static string[] Lines(ChatScene scene)
        {
            // The trailing newline is trimmed first, so the split adds no empty last element that
            // whole-array comparisons would have to list.
            return scene.Describe().TrimEnd().Split('\n');
        }

        /// <summary>
        /// Enumerating a Transform yields its direct children in sibling order, so index 0 is the
        /// top row, and a reused row shows up at its new position.
        /// </summary>
        private static List<Transform> Rows(ChatScene scene)
        {
            List<Transform> rows = new List<Transform>();
            foreach (Transform row in scene.ui.chatMsgContaner)
            {
                rows.Add(row);
            }
            return rows;
        }

        private static List<EmojiImage> Images(Text text)
        {
            List<EmojiImage> images = new List<EmojiImage>();
            foreach (Transform child in text.transform)
            {
                // A child without an EmojiImage would add null here; the tests expect only emoji
                // images under a message Text.
                images.Add(child.GetComponent<EmojiImage>());
            }
            return images;
        }

        private static Emoji Find(string shortCode)
        {
            // Searches the All category by short code, so Find returns null for an unknown code,
            // just as List.Find does.
            return EmojiDB.Instance.GetCategoryEmojis(Category.All).Find(e => e.shortCode == shortCode);
        }

        /// <summary>
        /// An image from EmojiDB (the pool first), once it has arrived one frame later.
        /// </summary>
        private static EmojiImage Fetch(Emoji emoji)
        {
            // The callback may run later than the request, so the local stays null until the
            // following step.
            EmojiImage got = null;
            EmojiDB.Instance.GetEmojiImage(emoji, ei => got = ei);
            // One frame is needed for the image to arrive; the tests call Fetch(null) to get back
            // the image the pool hands out next, and expect it to be the image recycled last.
            EngineHost.Step();
            return got;
        }

        private static string Frame(EmojiImage ei)
        {
            // The sprite name is the short code plus the frame index, for example :cat:2, which
            // the animation tests compare.
            return ei.GetComponent<Image>().sprite.name;
        }

        private static void Click(EmojiImage ei, PointerEventData.InputButton button)
        {
            PointerEventData click = new PointerEventData();
            click.button = button;
            // Calls the handler directly, without an event system, so only the button field
            // matters.
            ei.OnPointerClick(click);
        }

        [Fact]
        public void HistoryRowsAppearOnceEmojiDatabaseExists()
        {
            ChatScene scene = new ChatScene(false);
            // The database prefab cannot be loaded yet: the room waits instead of failing.
            Resources.Register("Prefabs/EmojisDB", null);
            EngineHost.Step(ChatScene.FramesPerLine);
            // No rows appear before the database exists.
            Assert.Empty(Rows(scene));

            // Creating the database lets the waiting room finish. Each row then shows a
            // Placeholder for each emoji and lists the emoji short codes in brackets after the
            // text; row 2 has two of each.
            Object.Instantiate(scene.emojiDBPrefab);
            EngineHost.Step(ChatScene.FramesPerLine);
            Assert.Equal(new[]
            {
                "row 1: [CN][<i><color=yellow>Alice</color></i>]:hi all " + Placeholder + " [:smile:]",
                "row 2: [US][<i><color=yellow>Bob</color></i>]:welcome " + Placeholder + " and " + Placeholder + " [:heart:] [:cat:]",
                "row 3: [FR][<i><color=yellow>Carol</color></i>]:good morning",
                "input:",
            }, Lines(scene));
        }

        [Fact]
        public void NextSceneLoadsTheEmojiDatabaseAgain()
        {
            Open(false);
            // After a reset a second scene must get its three rows again, which only happens if
            // the database is brought back for it.
            EngineHost.Reset();
            Assert.Equal(3, Rows(Open(false)).Count);
        }

        [Fact]
        public void SendMakesOwnRowWithEmojiAndEmptyTextMakesNone()
        {
            ChatScene scene = Open(false);
            // Command clears the input field at once, before any frame runs; the row itself
            // appears only after the step.
            scene.Command("hello :smile:");
            Assert.Equal("", scene.ui.input.text);
            EngineHost.Step(ChatScene.FramesPerLine);

            List<Transform> rows = Rows(scene);
            // Three history rows plus the sent one; the own row uses the lime colour and the [DE]
            // prefix.
            Assert.Equal(4, rows.Count);
            Text text = rows[3].GetComponentInChildren<Text>();
            Assert.Equal("[DE]<color=lime>[<i>me</i>]:hello " + Placeholder + "</color>", text.text);
            List<EmojiImage> images = Images(text);
            Assert.Single(images);
            Assert.Equal(":smile:", images[0].emoji.shortCode);
            Assert.True(images[0].gameObject.activeSelf);
            // 24 by 24 is the size when emojiNativeSize is off; the native-size test expects 32 by
            // 32.
            Assert.Equal(new Vector2(24, 24), images[0].rectTransform.sizeDelta);
            // The image must sit at the cursor position the text generator gives the Placeholder
            // character.
            Vector3 at = text.cachedTextGenerator.characters[text.text.IndexOf(Placeholder)].cursorPos;
            Assert.Equal(at, images[0].rectTransform.localPosition);

            // Sending with an empty input field makes no row.
            Do(scene, "");
            Assert.Equal(4, Rows(scene).Count);
        }

        [Fact]
        public void AtMaxChatCountOldestRowIsReusedAndItsEmojiRecycled()
        {
            ChatScene scene = Open(false);
            Do(scene, "four");
            Do(scene, "five");
            List<Transform> rows = Rows(scene);
            // Three history rows plus two sent rows reach the five-row limit that this test relies
            // on.
            Assert.Equal(5, rows.Count);
            Transform oldest = rows[0];
            EmojiImage smile = Images(oldest.GetComponentInChildren<Text>())[0];

            // The sixth message reuses the oldest Transform: it moves to the bottom, Alice's row
            // disappears, and its text is replaced.
            Do(scene, "six");
            rows = Rows(scene);
            Assert.Equal(5, rows.Count);
            Assert.Same(oldest, rows[4]);
            Assert.DoesNotContain(Lines(scene), line => line.Contains("Alice"));
            Assert.EndsWith(":six</color>", oldest.GetComponentInChildren<Text>().text);
            Assert.Empty(Images(oldest.GetComponentInChildren<Text>()));
            // The reused row's smile image is detached and deactivated. The next Fetch returns
            // that same object, so it went back to the pool.
            Assert.Null(smile.transform.parent);
            Assert.False(smile.gameObject.activeSelf);
            Assert.Same(smile, Fetch(null));
        }

        [Fact]
        public void EmojiTextRecyclesImagesThatArriveAfterTheTextChangedAndSizesNatively()
        {
            ChatScene scene = Open(false);
            Text text = Rows(scene)[2].GetComponentInChildren<Text>();
            // Switching to native size before setting text makes :star: come out at 32 by 32.
            EmojiDB.Instance.emojiNativeSize = true;
            // Two calls in one frame: the :cat: image requested first arrives only after the text
            // has changed to "x :star:".
            text.SetEmojiText(":cat:");
            text.SetEmojiText("x :star:");
            EngineHost.Step();

            Assert.Equal("x " + Placeholder, text.text);
            List<EmojiImage> images = Images(text);
            Assert.Single(images);
            Assert.Equal(":star:", images[0].emoji.shortCode);
            Assert.Equal(new Vector2(32, 32), images[0].rectTransform.sizeDelta);
            // The late :cat: image was not attached. The pool hands it out next, still carrying
            // its emoji and with no parent.
            EmojiImage late = Fetch(null);
            Assert.Equal(":cat:", late.emoji.shortCode);
            Assert.Null(late.transform.parent);
        }

        private static List<string> Parse(string value, out string result)
        {
            List<string> found = new List<string>();
            // The callback writes '#' for each recognised emoji and records its short code in
            // order, so the result shows exactly where matches were replaced.
            result = EmojiDB.Instance.ParseEmoji(value, (emoji, sb) =>
            {
                found.Add(emoji.shortCode);
                sb.Append('#');
            });
            return found;
        }

        [Fact]
        public void ParseEmojiByShortCode()
        {
            Open(false);
            string result;
            // Short codes match even with no spaces around them, and a repeated emoji matches each
            // time.
            Assert.Equal(new[] { ":smile:", ":heart:", ":smile:" }, Parse("a:smile:b :heart: c:smile:!", out result));
            Assert.Equal("a#b # c#!", result);
            // In short-code mode an unknown code and a Unicode emoji both pass through unchanged.
            Assert.Empty(Parse(":nope: \U0001F604", out result));
            Assert.Equal(":nope: \U0001F604", result);
            // Null input gives an empty string, even with no callback.
            Assert.Equal("", EmojiDB.Instance.ParseEmoji(null, null));
        }

        [Fact]
        public void ParseEmojiByUnicodeInImeMode()
        {
            Open(true);
            string result;
            // In IME mode the Unicode emoji match and are replaced in order.
            Assert.Equal(new[] { ":smile:", ":heart:", ":smile:" }, Parse("a\U0001F604b \u2764 c\U0001F604!", out result));
            Assert.Equal("a#b # c#!", result);
            // Short codes are plain text in this mode.
            Assert.Empty(Parse(":smile:", out result));
            Assert.Equal(":smile:", result);
            // An emoji the database does not know is left out.
            Assert.Empty(Parse("x\U0001F600y", out result));
            // In IME mode the unknown Unicode emoji is removed, unlike short-code mode, which
            // keeps unknown codes.
            Assert.Equal("xy", result);
        }

        [Fact]
        public void PickerButtonTogglesPanelAndCategoryShowsOnlyItsEmoji()
        {
            ChatScene scene = Open(false);
            Do(scene, "/emoji");
            // The panel opens on the category that holds :cat:, :star: and :fire:.
            Assert.Contains("emoji panel: :cat: :star: :fire:", Lines(scene));
            Do(scene, "/category People");
            Assert.Contains("emoji panel: :smile: :heart:", Lines(scene));
            Do(scene, "/category All");
            Assert.Contains("emoji panel: :smile: :heart: :cat: :star: :fire:", Lines(scene));
            Do(scene, "/category Customize");
            Assert.Contains("emoji panel: :cat: :star: :fire:", Lines(scene));
            // After showing three emoji the container still has five children, so slots from the
            // five-emoji category stay in place and only the three emoji are listed.
            Assert.Equal(5, scene.ui.emojisContaner.childCount);
            // A second /emoji closes the panel again.
            Do(scene, "/emoji");
            Assert.False(scene.ui.emojiPanelRect.gameObject.activeSelf);
        }

        [Fact]
        public void PickerLeftClickAppendsShortCodeAndEndEditDoesNotSend()
        {
            ChatScene scene = Open(false);
            Do(scene, "/emoji");
            Do(scene, "/category People");
            // /pick counts from 1, so 2 is the second shown emoji of People.
            Do(scene, "/pick 2");
            Assert.Equal(":heart:", scene.ui.input.text);
            EmojiImage smile = scene.ShownEmojis()[0];
            // A right click appends nothing.
            Click(smile, PointerEventData.InputButton.Right);
            Do(scene, "/emoji");
            // With the panel closed, a left click on the slot also appends nothing; the input
            // stays as it was.
            Click(smile, PointerEventData.InputButton.Left);
            Assert.Equal(":heart:", scene.ui.input.text);
            Do(scene, "/emoji");

            // Without IME, Enter does not send: the row count and the input stay the same.
            Do(scene, "/enter");
            Assert.Equal(3, Rows(scene).Count);
            Assert.Equal(":heart:", scene.ui.input.text);
            // An empty line sends what is already in the input, and sending closes the open emoji
            // panel.
            Do(scene, "");
            Assert.Equal(4, Rows(scene).Count);
            Assert.False(scene.ui.emojiPanelRect.gameObject.activeSelf);
        }

        [Fact]
        public void ImeModePickAppendsUnicodeAndEndEditSends()
        {
            ChatScene scene = Open(true);
            Do(scene, "/emoji");
            Do(scene, "/pick 1");
            // In IME mode the pick appends the emoji's Unicode form instead of its short code.
            Assert.Equal("\U0001F431", scene.ui.input.text);
            // The text after "/type " is " hi" with its leading space, which appears in the sent
            // row after the Placeholder.
            Do(scene, "/type  hi");
            Do(scene, "/enter");
            Assert.Equal("row 4: [DE]<color=lime>[<i>me</i>]:" + Placeholder + " hi</color> [:cat:]", Lines(scene)[3]);
            Assert.Equal("", scene.ui.input.text);
            Assert.False(scene.ui.emojiPanelRect.gameObject.activeSelf);
        }

        [Fact]
        public void EmojiImageFramesAdvanceAtFramesPerSecondAndWrap()
        {
            // Turns on synchroPlay for the prefab's image so the fetched image follows the shared
            // frame clock the test counts.
            Open(false).emojiDBPrefab.emojiImage.synchroPlay = true;
            EmojiImage cat = Fetch(Find(":cat:"));
            Assert.Equal(":cat:1", Frame(cat));
            // Trace: after the fetch the frame is 1; it is still 1 after four more steps, 2 after
            // the fifth, then 0 after five more (three frames wrap), then 1 again.
            EngineHost.Step(4);
            Assert.Equal(":cat:1", Frame(cat));
            EngineHost.Step(1);
            Assert.Equal(":cat:2", Frame(cat));
            EngineHost.Step(5);
            Assert.Equal(":cat:0", Frame(cat));
            EngineHost.Step(5);
            Assert.Equal(":cat:1", Frame(cat));
        }

        /// <summary>
        /// Showing a category again sets each slot's emoji again, which must not start a second
        /// animation on an image that is already playing.
        /// </summary>
        [Fact]
        public void ReshownPickerEmojiKeepsItsFrameRate()
        {
            ChatScene scene = Open(false);
            Do(scene, "/emoji");
            Do(scene, "/category Customize");
            EmojiImage cat = scene.ShownEmojis()[0];
            // Reads the current frame index from the sprite name, for example 2 from ":cat:2".
            int frame = int.Parse(Frame(cat).Substring(":cat:".Length));
            EngineHost.Step(5);
            // Exactly one advance, modulo three frames, in five steps; a second animation on the
            // same image would make it move further.
            Assert.Equal(":cat:" + (frame + 1) % 3, Frame(cat));
        }

        [Fact]
        public void EmojiImageGotoAndStopAndNullEmojiHides()
        {
            Open(false).emojiDBPrefab.emojiImage.synchroPlay = true;
            Emoji catEmoji = Find(":cat:");
            EmojiImage cat = Fetch(catEmoji);
            // Indexes 3 and -1 lie outside the cat's three frames: the image stays at frame 1 and
            // keeps playing.
            cat.GotoAndStop(3);
            cat.GotoAndStop(-1);
            Assert.Equal(":cat:1", Frame(cat));
            EngineHost.Step(5);
            Assert.Equal(":cat:2", Frame(cat));

            // A valid index stops on that frame, and it holds through fifteen steps.
            cat.GotoAndStop(0);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(":cat:0", Frame(cat));
                EngineHost.Step(5);
            }

            // Setting the emoji to null hides the image; setting it again shows it.
            cat.emoji = null;
            Assert.False(cat.gameObject.activeSelf);
            cat.emoji = catEmoji;
            Assert.True(cat.gameObject.activeSelf);
            string shown = Frame(cat);
            EngineHost.Step(5);
            // The frame changes again after five steps, so the image plays again after being
            // reshown.
            Assert.NotEqual(shown, Frame(cat));
        }

        [Fact]
        public void RecycleClearsClickListenersAndDetaches()
        {
            ChatScene scene = Open(false);
            Do(scene, "/emoji");
            EmojiImage slot = scene.ShownEmojis()[0];
            // The second Recycle of the same slot must not put it into the pool twice.
            EmojiDB.Instance.Recycle(slot);
            EmojiDB.Instance.Recycle(slot);
            Assert.Null(slot.transform.parent);
            Assert.False(slot.gameObject.activeSelf);

            EmojiImage first = Fetch(Find(":star:"));
            EmojiImage second = Fetch(Find(":fire:"));
            // Only the first fetch reuses the slot; the second gets a different image, which shows
            // the slot was pooled once.
            Assert.Same(slot, first);
            Assert.NotSame(slot, second);
            Click(first, PointerEventData.InputButton.Left);
            // The picker's click handler was cleared on recycle, so clicking the reused image
            // changes nothing.
            Assert.Equal("", scene.ui.input.text);

            int calls = 0;
            // The first listener recycles the image during the click; the second must still run
            // exactly once.
            second.AddClickListener(ei => EmojiDB.Instance.Recycle(ei));
            second.AddClickListener(ei => calls++);
            Click(second, PointerEventData.InputButton.Left);
            Assert.Equal(1, calls);
        }

        [Fact]
        public void EscapeEndsTheHostRun()
        {
            ChatScene scene = new ChatScene(false);
            // Run must stop at /esc and leave "after" unread.
            StringReader reader = new StringReader("hello\n/esc\nafter\n");
            StringWriter writer = new StringWriter();
            scene.Run(reader, writer);
            // Escape asks the application to quit.
            Assert.True(Application.isQuitCalled);
            Assert.Equal("after", reader.ReadLine());
            Assert.Contains(":hello</color>", writer.ToString());
            Assert.DoesNotContain("after", writer.ToString());
        }

        [Fact]
        public void HostRunLogsAFailingCommandAndReadsTheNextLine()
        {
            ChatScene scene = new ChatScene(false);
            List<string> exceptions = new List<string>();
            // Collects only Exception-type log messages, so a bad command shows up as one logged
            // exception with Enum.Parse's message.
            LogCallback record = (condition, stackTrace, type) =>
            {
                if (type == LogType.Exception)
                {
                    exceptions.Add(condition);
                }
            };
            Application.logMessageReceived += record;
            StringWriter writer = new StringWriter();
            try
            {
                // The finally removes the handler even if Run throws, so the shared log event
                // keeps no callback that outlives this test.
                scene.Run(new StringReader("/category Bogus\nhello\n"), writer);
            }
            finally
            {
                Application.logMessageReceived -= record;
            }
            Assert.Equal(new[] { "ArgumentException: Requested value 'Bogus' was not found." }, exceptions);
            // The line after the failing command was still read and sent.
            Assert.Contains(":hello</color>", writer.ToString());
        }
    }
}
