/*
 * Base for server-relayed pushes: subclasses override getBuilder, getServerLock and isValid, and
 * push() combines them into one command.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

public class ServerBasePushNotificationMessage {
    public ServerBasePushNotificationMessage() {
    }

    protected virtual ClientPushNotificationMessages.OneSignalPushMessageBuilder getBuilder() {
        return null;
    }

    protected virtual ClientPushNotificationMessages.ServerLockObject getServerLock() {
        return null;
    }

    protected virtual bool isValid(){ return true; }

    public void push() {
        // Skips sending entirely when isValid fails, so no builder or lock is created.
        if(!isValid()) return;
        (new ClientPushNotificationMessages.ClientPushNotificationMessage(getBuilder(),getServerLock())).exe();
    }
}
