/*
 * Passes a string to an EmojiText on the text's GameObject through SourceText, adding that
 * component on first use.
 */
using UnityEngine;
using UnityEngine.UI;

public static class EmojiTextExtension
{
    public static void SetEmojiText(this Text text, string content)
    {
        var emojiText = text.gameObject.GetComponent<EmojiText>();
        if (emojiText == null)
        {
            emojiText = text.gameObject.AddComponent<EmojiText>();
        }
        emojiText.SourceText = content;
    }
}
