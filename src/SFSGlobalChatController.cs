/*
 * Typed UnityEvents for the global chat get and chat reply messages.
 */
using UnityEngine;
using UnityEngine.Events;

public class SFSGlobalChatGetHandler : UnityEvent<GlobalChatMessage.Get.OutputMessage>{}
public class SFSGlobalChatChatHandler : UnityEvent<GlobalChatMessage.Chat.OutputMessage>{}
