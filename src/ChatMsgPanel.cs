/*
 * Button that renders a ChatMsg into its child Text as rich text, then hands the built string to
 * SetEmojiText. The local user's lines get a green italic "me" tag with a colored body, and other
 * lines get the sender's name in yellow italics.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text;

public class ChatMsgPanel : Button
{
    private ChatMsg chatMsg;
    private Text text;

    protected void Awake()
    {
        text = GetComponentInChildren<Text>();
    }

    public ChatMsg ChatMsg
    {
        get
        {
            return chatMsg;
        }
        set
        {
            chatMsg = value;
            // If the setter runs before Awake has found the Text, or the content is empty, the
            // message is stored but nothing is drawn.
            if (chatMsg != null && text != null)
            {
                if (!string.IsNullOrEmpty(chatMsg.Content))
                {
                    string content = chatMsg.Content;
                    StringBuilder sb = new StringBuilder();
                    if (ChatRoomUI.Instance.MyData.uid == chatMsg.Uid)
                    {
                        sb.Append(chatMsg.CountryUnicode).Append("<color=lime>[<i>me</i>]").Append(":").Append(content).Append("</color>");
                    }
                    else
                    {
                        sb.Append(chatMsg.CountryUnicode).Append("[<i><color=yellow>").Append(chatMsg.UseName).Append("</color></i>]").Append(":").Append(content);
                    }
                    text.SetEmojiText(sb.ToString());
                }
            }
        }
    }
}
