/*
 * A parameterless notice that a campaign id changed; the value is not passed.
 */
using UnityEngine;

public interface ICampaignIdChangedHandler
{
    void OnCampaignIdChanged();
}
