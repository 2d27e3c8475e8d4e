/*
 * Abstract MonoBehaviour base whose protected constructor allows creation only through subclasses.
 */
using System;
using Sfs2X.Entities.Data;
using UnityEngine;
using Random = UnityEngine.Random;

public abstract class ViewAdsUIController : MonoBehaviour
{
   

    protected ViewAdsUIController()
    {
        
    }
}
