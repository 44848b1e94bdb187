/*
 * Plain data holder for one chat line (sender uid, display name, country prefix and message body),
 * filled by ChatRoomUI and rendered by ChatMsgPanel.
 */
using UnityEngine;

public class ChatMsg
{
    private int uid;
    private string countryUnicode;
    private string useName;
    private string content;

    public string CountryUnicode
    {
        get
        {
            return countryUnicode;
        }
        set
        {
            countryUnicode = value;
        }
    }

    public string Content
    {
        get
        {
            return content;
        }
        set
        {
            content = value;
        }
    }

    public string UseName
    {
        get
        {
            return useName;
        }
        set
        {
            useName = value;
        }
    }

    /// <summary>
    /// Compared with the local user's uid to decide whether the line is styled as "me".
    /// </summary>
    public int Uid
    {
        get
        {
            return uid;
        }
        set
        {
            uid = value;
        }
    }
}
