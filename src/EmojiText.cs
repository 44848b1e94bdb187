using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Shows a Text with emoji: each emoji becomes a placeholder in the text and an EmojiImage placed
/// over it, under the Text's RectTransform.
/// </summary>
public class EmojiText : MonoBehaviour
{
    private const string Placeholder = "\u3000";

    private string sourceText;
    private int version;
    private readonly List<EmojiImage> images = new List<EmojiImage>();

    public string SourceText
    {
        get
        {
            return sourceText;
        }
        set
        {
            sourceText = value;
            // Images still arriving for an older text see another version and go back to the pool.
            version++;
            foreach (EmojiImage image in images)
            {
                EmojiDB.Instance.Recycle(image);
            }
            images.Clear();

            Text text = GetComponent<Text>();
            List<KeyValuePair<Emoji, int>> places = new List<KeyValuePair<Emoji, int>>();
            text.text = EmojiDB.Instance.ParseEmoji(value, (Emoji emoji, System.Text.StringBuilder sb) =>
            {
                places.Add(new KeyValuePair<Emoji, int>(emoji, sb.Length));
                sb.Append(Placeholder);
            });

            int current = version;
            foreach (KeyValuePair<Emoji, int> place in places)
            {
                Emoji emoji = place.Key;
                int index = place.Value;
                EmojiDB.Instance.GetEmojiImage(emoji, (EmojiImage ei) =>
                {
                    if (current != version || !this)
                    {
                        EmojiDB.Instance.Recycle(ei);
                        return;
                    }
                    int size = EmojiDB.Instance.emojiNativeSize ? emoji.Width : EmojiDB.DefaultEmojiImageSize;
                    ei.rectTransform.SetParent(text.rectTransform, false);
                    ei.rectTransform.sizeDelta = new Vector2(size, size);
                    ei.rectTransform.localPosition = text.cachedTextGenerator.characters[index].cursorPos;
                    images.Add(ei);
                });
            }
        }
    }
}
