using System;
using UnityEngine;

/// <summary>
/// A conversation panel: each tap shows the next line in the speech bubble on its speaker's side;
/// after the last line endConversation runs. Subclasses decide what follows a conversation.
/// </summary>
public class SayingController : MonoBehaviour
{
    [Serializable]
    public class Line
    {
        public string text;
        public ConversationSide side;
        public Vector3 position;
    }

    public Saying saying;
    public Line[] lines = new Line[0];

    /// <summary>
    /// Told by name (SendMessage) when the conversation ends; set by SayingByEventController.
    /// </summary>
    [HideInInspector] public MonoBehaviour callbackTarget;
    [HideInInspector] public string callbackMethod;

    private int index;

    void Start()
    {
        next();
    }

    /// <summary>
    /// Bound to the tap on the panel. Taps after the end do nothing.
    /// </summary>
    public void next()
    {
        if (index > lines.Length)
        {
            return;
        }
        if (index == lines.Length)
        {
            index++;
            saying.setActive(false);
            endConversation();
            return;
        }
        Line line = lines[index++];
        saying.say(line.text, line.side, line.position);
    }

    public virtual void endConversation()
    {
        if (callbackTarget != null)
        {
            callbackTarget.SendMessage(callbackMethod);
        }
        Destroy(gameObject);
    }
}
