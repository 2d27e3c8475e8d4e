/*
 * Plain environment that keeps the base round fury and adds no per-frame behaviour.
 */
using UnityEngine;

public class TombEnvironmentController : EnvironmentController
{
    #region methods
    public override void init()
    {
        base.init();
    }

    public override void UpdateMe()
    {

    }
    #endregion methods
}
