/*
 * Animates an Image through the sprites of its assigned Emoji with a coroutine and raises
 * registered callbacks on left clicks. Setting emoji swaps the sprite list, picks a start frame
 * and restarts playback, while null hides the GameObject. Destroy readies the object for EmojiDB's
 * pool by stopping playback, dropping listeners and detaching it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[AddComponentMenu("UI/Effects/EmojiImage"), ExecuteInEditMode, RequireComponent(typeof(Image)), System.Serializable]
public class EmojiImage : MonoBehaviour, IPointerClickHandler {
    private static Texture2D alphaTexture;

    /// <summary>
    /// Each frame is held for 1 / framesPerSecond seconds, so 10 gives 0.1 s per sprite.
    /// </summary>
    [Tooltip("Sprite's playSpeed, more large more slowly")]
    public float framesPerSecond = 10f;
    /// <summary>
    /// When false, LoadSprites starts at a random frame; when true, the current frame is kept.
    /// </summary>
    [Tooltip("if synchroPlay is true, sprite will play at first frame, or it will play at random frame")]
    public bool synchroPlay;

    public bool autoPlay = true;

    private bool isPlaying = true;
    private int curFrame;

    private Image image;
    private List<Sprite> _sprites;
    private Emoji _emoji;
    private IEnumerator animation;

    public Emoji emoji
    {
        get
        {
            return _emoji;
        }

        set
        {
            _emoji = value;
            if (value != null)
            {
                sprites = value.sprites;
            }
            gameObject.SetActive(value != null);
        }
    }

    public List<Sprite> sprites
    {
        get
        {
            return _sprites;
        }

        private set
        {
            _sprites = value;
            LoadSprites();
        }
    }

    void Awake()
    {
        image = GetComponent<Image>();
    }

    void LoadSprites()
    {
        if (sprites != null && sprites.Count > 0 && !synchroPlay)
        {
            CurFrame = UnityEngine.Random.Range(0, sprites.Count);
        }
        IsPlaying = true;
    }

    void OnEnable()
    {
        // Disabling a GameObject stops its coroutines, so re-enabling restarts the animation if it
        // was playing.
        if (IsPlaying)
        {
            IsPlaying = true;
        }
    }

    /// <summary>
    /// A set, so adding the same callback twice registers it once.
    /// </summary>
    readonly HashSet<System.Action<EmojiImage>> OnClickEvent = new HashSet<System.Action<EmojiImage>>();
    public void AddClickListener(System.Action<EmojiImage> act)
    {
        if (act != null)
        {
            OnClickEvent.Add(act);
        }
    }

    public void RemoveClickListener(System.Action<EmojiImage> act)
    {
        if (act != null)
        {
            OnClickEvent.Remove(act);
        }
    }

    private void Press()
    {
        if (!image.IsActive() || !image)
            return;
        // Iterates over a copy so callbacks may add or remove listeners while being called.
        foreach (var item in new List<System.Action<EmojiImage>>(OnClickEvent))
        {
            if (item != null)
            {
                item(this);
            }
        }
    }

    IEnumerator PlayerAnimate()
    {
        while (autoPlay && isPlaying && image)
        {
            // Advances before drawing; CurFrame wraps to 0 past the last sprite.
            CurFrame += 1;
            image.sprite = sprites[CurFrame];
            yield return new WaitForSeconds(1f / framesPerSecond);
        }
    }

    /// <summary>
    /// With 4 sprites, setting 3 keeps 3, setting 4 or 5 clamps to 4 and wraps to 0, and setting -1
    /// clamps to 0.
    /// </summary>
    public int CurFrame
    {
        get
        {
            if (curFrame < 0 || curFrame > sprites.Count)
            {
                curFrame = Mathf.Clamp(curFrame, 0, sprites.Count);
            }
            return curFrame;
        }
        set
        {
            curFrame = Mathf.Clamp(value, 0, sprites.Count);
            if (curFrame >= sprites.Count)
            {
                curFrame = 0;
            }
        }
    }

    public bool IsPlaying
    {
        get
        {
            return isPlaying;
        }
        set
        {
            isPlaying = value;
            // One sprite is shown directly, and several restart the coroutine. Setting false only
            // lets the running loop exit at its next check.
            if (isPlaying && sprites != null && image)
            {
                if (sprites.Count == 1)
                {
                    image.sprite = sprites[0];
                }
                else if (sprites.Count > 1)
                {
                    if (animation != null)
                    {
                        StopCoroutine(animation);
                    }
                    animation = PlayerAnimate();
                    StartCoroutine(animation);
                }
            }
        }
    }

    public void GotoAndStop(int frame)
    {
        // Out-of-range frames are ignored.
        if (frame >= 0 && frame < sprites.Count && image)
        {
            IsPlaying = false;
            image.sprite = sprites[frame];
        }
    }

    public RectTransform rectTransform
    {
        get
        {
            return image.rectTransform;
        }
    }

    public Texture mainTexture
    {
        get
        {
            // Falls back to a shared 1x1 texture when the Image has none.
            return image.mainTexture == null ? AlphaTexture : image.mainTexture;
        }
    }

    /// <summary>
    /// readonly
    /// </summary>
    static public Texture2D AlphaTexture
    {
        get
        {
            // Created once on first read and shared by all instances.
            if (alphaTexture == null)
            {
                alphaTexture = new Texture2D(1, 1);
                alphaTexture.SetPixel(1, 1, new Color(0f, 0f, 0f, 0f));
                alphaTexture.Apply();
            }
            return alphaTexture;
        }
    }

    public void Destroy()
    {
        IsPlaying = false;
        OnClickEvent.Clear();
        transform.SetParent(null);
        gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        IsPlaying = false;
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        // Only the left mouse button presses the image.
        if (eventData.button != PointerEventData.InputButton.Left)
            return;
        Press();
    }
}
