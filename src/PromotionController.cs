/*
 * Builds promotion get and claim messages, registers itself as their callback and executes them.
 * When a message completes, perform dispatches it by its runtime type to a virtual hook. The hooks
 * are empty here, so a subclass must override them to act on the results.
 */
using UnityEngine;

public class PromotionController : MonoBehaviour, ICallbackPerform {

    public void onGetPromotionMessage()
    {
        PromotionMessages.GetPromotionMessage msg = new PromotionMessages.GetPromotionMessage();
        msg.addCallback(this).exe();
    }

    /// <summary>
    /// Protected, so only this class or a subclass can start a claim for the given code.
    /// </summary>
    protected void onClaim(string promotionCode)
    {
        PromotionMessages.ClaimPromotionMessage msg = new PromotionMessages.ClaimPromotionMessage(promotionCode);
        msg.addCallback(this).exe();
    }




    #region ICallback implementation
    public void perform(object o)
    {
        // Objects of any other type are ignored without error.
        if (o is PromotionMessages.GetPromotionMessage)
        {
            OnGetPromotionMessageCompleted((PromotionMessages.GetPromotionMessage)o);
        }
        else if (o is PromotionMessages.ClaimPromotionMessage)
        {
            OnClaimPromotionMessageCompleted((PromotionMessages.ClaimPromotionMessage)o);
        }
    }

    protected virtual void OnGetPromotionMessageCompleted(PromotionMessages.GetPromotionMessage t)
    {
    }

    protected virtual void OnClaimPromotionMessageCompleted(PromotionMessages.ClaimPromotionMessage t)
    {
    }
    #endregion
}
