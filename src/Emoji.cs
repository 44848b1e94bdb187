/*
 * Serializable emoji entry with category, short code, unicode text, index and animation sprites;
 * builds resource names from category and index and reports its display width.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class Emoji
{
    public Category category = Category.People;
    public string shortCode;
    public string unicode;
    public int index;

    public List<Sprite> sprites;

    public override string ToString()
    {
        return shortCode;
    }

    public string DefaultImageSourceName
    {
        get
        {
            // The index is zero-padded to three digits, so People with index 7 gives "People_007",
            // while the package name gives "People_7".
            return category + "_" + index.ToString("D3");
        }
    }

    public string PackageImageSourceName
    {
        get
        {
            return category + "_" + index;
        }
    }

    public int Width
    {
        get
        {
            // Starts at 24 and takes the widest sprite if any is wider.
            int width = EmojiDB.DefaultEmojiImageSize;
            foreach (Sprite sprite in sprites)
            {
                width = width < sprite.rect.width ? (int)sprite.rect.width : width;
            }
            return width;
        }
    }
}
