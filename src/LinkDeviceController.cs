/*
 * Runs both halves of linking a device: asking the server for a link code to show, and sending a
 * code the user typed in. A lazily created singleton holds the last code and its timer, a busy
 * flag for each request, and one callback for each request. Server replies come in through the
 * static extension hook and are routed by command name. Handlers clear the matching busy flag and
 * usually report 1 or 2 to the callback. A lost connection drops the singleton, so the next
 * instance starts with no cached code and both flags at 0.
 */
using System;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using UnityEngine;

public class LinkDeviceController
{
    private OnReceiveCode getCodeCallback;
    private OnResultCode sendCodeCallback;

    private CodeLink codeLink;

    /// <summary>
    /// 0 means no request is pending and 1 means one was sent and its reply is not yet handled;
    /// getLinkCode checks its flag only while no code is cached.
    /// </summary>
    private int getCodeState = 0;
    private int sendCodeState = 0;

    public CodeLink currentCodeLink
    {
        get
        {
            return codeLink;
        }
    }

    #region init:
    private static LinkDeviceController ins = null;

    public static LinkDeviceController instance
    {
        get
        {
            if (LinkDeviceController.ins == null)
            {
                LinkDeviceController.ins = new LinkDeviceController();
            }
            return LinkDeviceController.ins;
        }
    }
    #endregion

    public static void OnExtensionResponse(string cmd, ISFSObject data)
    {
        // Checks the field, not the property, so a reply that arrives after a lost connection does
        // not create a fresh instance.
        if (LinkDeviceController.ins != null)
        {
            LinkDeviceController.instance.OnExtension(cmd, data);
        }
    }
    void OnExtension(string cmd, ISFSObject data)
    {
        if (cmd == "link_device")
        {
            this.HandleLinkDevice(data);
        }
        else if (cmd == "get_link_device_code")
        {
            this.HandleGetLinkCode(data);
        }
    }

    public static void OnConnectionLost()
    {
        if (LinkDeviceController.ins != null)
        {
            LinkDeviceController.ins = null;
        }
    }
    #region FromServer:
    void HandleLinkDevice(ISFSObject data)
    {
        if (data.ContainsKey("errorCode"))
        {
            int errorCode = data.GetInt("errorCode");
            switch (errorCode)
            {
                case 1:
                    new CannotMapAccountNotificationAdapter().show();
                    break;
                case 2:
                    new TheSameLoginTypeNotificationAdapter().show();
                    break;
                case 3:
                    //wrong link code
                    new WrongLinkCodeNotificationAdapter().show();
                    break;
                case 4:
                    //code expired
                    new ExpiredLinkCodeNotificationAdapter().show();
                    break;
                case 5:
                    new UnsupportPlatformNotificationAdapter().show();
                    break;
                default:
                    break;
            }
            // Any error, even a code with no notification, reports 2 to the submit callback, while
            // success reports 1.
            this.callBackResultCode(2);
        }
        else
        {
            this.callBackResultCode(1);
        }
        // Clearing the flag after the reply lets the next sendLinkCode go out.
        sendCodeState = 0;
    }

    void HandleGetLinkCode(ISFSObject data)
    {
        // Cleared first so that a repeat request below can set it back to 1.
        getCodeState = 0;
        if (data.ContainsKey("errorCode"))
        {
            int errorCode = data.GetInt("errorCode");
            switch (errorCode)
            {
                // Only error 1 reaches the callback, with 2; any other error code leaves the
                // caller with no reply.
                case 1:
                    //ban chua login
                    this.callBackReceiveCode(2);
                    break;
                default:
                    break;
            }
        }
        else
        {
            string code = data.GetUtfString("link_device_code");
            long current = data.GetLong("current");
            long expired = data.GetLong("expired_time");
            codeLink = new CodeLink(current, expired, code);
            // The server's current time and expiry time seed the timer; a code that has already
            // expired when it arrives triggers a new request instead of being shown.
            codeLink.timer.updateMe();
            if (codeLink.timer.isFinished)
            {
                _getLinkCode();
            }
            else
            {
                //dua ra UI cho user
                this.callBackReceiveCode(1);
            }
        }
    }
    #endregion
    #region ToServer
    public void removeGetLinkCallBack(OnReceiveCode callback)
    {
        // Clears only when the given callback is the one registered, so an older caller cannot
        // remove a newer caller's callback.
        if (getCodeCallback != null && getCodeCallback.Equals(callback))
        {
            getCodeCallback = null;
        }
    }
    public void getLinkCode(OnReceiveCode callback)
    {
        // The newest caller replaces any earlier one, even when no request is sent.
        getCodeCallback = callback;
        if (codeLink == null)
        {
            // If a request is already pending, its reply goes to this callback.
            if (getCodeState == 0)
            {
                _getLinkCode();
            }

        }
        else
        {
            // The cached timer is advanced before the check, so an expired code triggers a fresh
            // request and a live one is reported at once.
            codeLink.timer.updateMe();//phai update cai cu
            if (codeLink.timer.isFinished)
            {
                _getLinkCode();
            }
            else
            {
                //dua ra UI cho user
                this.callBackReceiveCode(1);
            }
        }


    }
    private void _getLinkCode()
    {
        getCodeState = 1;
        GlobalService.getLinkCode();
    }
    private void callBackReceiveCode(int result)
    {
        if (getCodeCallback != null)
        {
            getCodeCallback.OnReceiveCode(result);
        }
        //result:
        //1: thanh cong
        //2: loi chua login
    }

    public void sendLinkCode(OnResultCode callback, string codeToSend)
    {
        // If a submission is pending, this code is not sent, but the callback is still replaced
        // and receives the pending reply.
        sendCodeCallback = callback;
        if (sendCodeState == 0)
        {
            _sendLinkCode(codeToSend);
        }
    }

    public void removeSendLinkCallBack(OnResultCode callback)
    {
        if (sendCodeCallback != null && sendCodeCallback.Equals(callback))
        {
            sendCodeCallback = null;
        }
    }
    private void _sendLinkCode(string codeToSend)
    {
        sendCodeState = 1;
        GlobalService.sendLinkCode(codeToSend);
    }
    /// <summary>
    /// With no callback registered, only success is shown: the link dialog opens on the overlay
    /// canvas, or an open dialog switches to its success panel.
    /// </summary>
    private void callBackResultCode(int result)
    {
        if (sendCodeCallback != null)
        {
            sendCodeCallback.OnResultCode(result);
        }
        else if (result == 1)
        {
            //thanh cong thi tu show thong bao:
            if (LinkCodeDialog.instance == null)
            {
                LinkCodeDialog.static_Show(OverlayCanvasController.getIns().transform, true);
            }
            else
            {
                LinkCodeDialog.instance.showInfoPanel(InfoLinkCodeState.LinkSuccess);
            }
        }
    }
    #endregion

    /// <summary>
    /// Pairs the code text with a timer that runs from the server's current time to the expiry
    /// time.
    /// </summary>
    public class CodeLink
    {
        public CodeLink(long timeStart, long timeEnd, string code)
        {
            timer = new RisingTimer(timeStart, timeEnd);
            this.codeLink = code;
        }
        public string codeLink { get; private set; }
        public RisingTimer timer;
    }
}
