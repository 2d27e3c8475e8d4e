/*
 * Drives one world-map region that is hidden under clouds until bought. On first enable it cleans
 * its cloud list, then registers with WorldMapSceneController and lays itself out there.
 * setRegionType decides which of the buy button, info text and cloud cover are shown. buyRegion
 * starts the clouds fading, Update advances them each frame and drops the finished ones, and once
 * none remain the region reports its unlock and switches to the unlocked state.
 */
using System.Collections.Generic;
using TMPro;
using System;
using UnityEngine;
using UnityEngine.UI;

public class EnvironmentLand : MonoBehaviour
{

    public List<EnvironmentBattle> envLand;
    public Transform Buy;
    public TextMeshPro Money;
    public Transform Clouds;
    public List<RegionClouds> RegionClouds;
    /// <summary>
    /// Holds clouds whose fade has finished, and Update removes these from RegionClouds; the list
    /// is never emptied, so later Remove calls on old entries just return false.
    /// </summary>
    public List<RegionClouds> removedRegionClouds;
    public TextMeshPro Info;

    public RegionType regionType = RegionType.none;
    private int _id;
    private int _rada;
    public Transform myTransform;

    public bool isBuyRegion = false;

    public int indexLand;
	Color colorSelected = new Color(0.89f,0.89f,1f);
    private bool isInit = false;

    /// <summary>
    /// Parsed lazily from the GameObject name and cached; a parsed value of 0 is not cached and is
    /// parsed again on every read.
    /// </summary>
    public int id {
        get {
            if (_id == 0)
                _id = int.Parse(this.name);
            return _id;
        }
    }

    /// <summary>
    /// Needs the parent of myTransform to have an integer name; it is cached the same way as id.
    /// </summary>
    public int rada {
        get {
            if (_rada == 0)
                _rada = int.Parse(myTransform.parent.name);
            return _rada;
        }
    }

    public void setPrice(int price)
    {
        Money.text = price.ToString();
        // The amount turns red when SmartFoxConnection reports too little gold for the price.
        if (!SmartFoxConnection.isEnoughGold(price))
        {
            Money.color = Color.red;
        }
        else
        {
            Money.color = Color.white;
        }
    }

    public void setRegionType(RegionType regionType)
    {
        this.regionType = regionType;
        // RegionType.none matches no case and changes nothing; unlocked destroys the buy button,
        // info text and cloud cover rather than hiding them.
        switch (this.regionType)
        {
            case RegionType.unlocked:
                if (Buy != null)
                    Destroy(Buy.gameObject);
                if (Info != null)
                    Destroy(Info.gameObject);
                if (Clouds != null)
                    Destroy(Clouds.gameObject);
                RegionClouds.Clear();
                break;
            case RegionType.canBuy:
                Clouds.gameObject.SetActive(true);
                Info.gameObject.SetActive(false);
                Buy.gameObject.SetActive(true);
                break;
            case RegionType.nextRada:
                Clouds.gameObject.SetActive(true);
                Info.gameObject.SetActive(true);
                Buy.gameObject.SetActive(false);
                break;
        }
    }

    public void showInfo(int rada)
    {
        ObservatoryCloudLanguage newinfo = new ObservatoryCloudLanguage(rada);
        string info = newinfo.getText();
        Info.text = info;
    }

    public void buyRegion()
    {
        isBuyRegion = true;
        Buy.gameObject.SetActive(false);
        // Only flags each cloud, and the fading itself runs in Update through updateMe.
        for (int i = 0; i < RegionClouds.Count; i++)
            RegionClouds[i].startLerpColor = true;
    }

    private void Update()
    {
        if (isBuyRegion)
        {
            // When every cloud has finished, the controller is told first, then the region unlocks
            // and clearing isBuyRegion stops this work.
            if (RegionClouds.Count == 0)
            {
                WorldMapSceneController.instance.onUnlockRegion(this);
                setRegionType(RegionType.unlocked);
                isBuyRegion = false;
            }
            else
            {
                for (int i = 0; i < RegionClouds.Count; i++)
                {
                    RegionClouds[i].updateMe();
                    if (RegionClouds[i].isComplete == true)
                        removedRegionClouds.Add(RegionClouds[i]);
                }
                // Removal is a second pass, because removing while looping over RegionClouds by
                // index would skip the cloud after each one removed.
                for (int i = 0; i < removedRegionClouds.Count; i++)
                {
                    RegionClouds.Remove(removedRegionClouds[i]);
                }
            }
        }
    }

	public void setSelected(bool select){
		for(int i=0;i<RegionClouds.Count;i++){
			if(select) RegionClouds[i].setColor(colorSelected);
			else RegionClouds[i].setColor(Color.white);
		}
	}

    private void OnEnable()
    {
        // isInit limits registration to the first enable, so later re-enables do nothing here.
        if (!isInit)
        {
            checkRegionList();
            WorldMapSceneController.instance.addRegion(this);
            WorldMapSceneController.instance.layoutRegion(this);
            isInit = true;
        }
    }
    private void checkRegionList()
    {
        // Rebuilds the list without nulls or repeats and keeps first-seen order, so [a, null, a,
        // b] becomes [a, b].
        List<RegionClouds> tmpList = new List<RegionClouds>();
        for (int i = 0; i < RegionClouds.Count; i++)
        {
            if (RegionClouds[i] != null && !tmpList.Contains(RegionClouds[i]))
            {
                tmpList.Add(RegionClouds[i]);
            }
        }
        RegionClouds = tmpList;
    }

    public void onSceneChanged(string sceneName)
    {
        // Buy and Clouds are destroyed on unlock, so the tutorial call only runs for regions that
        // are still locked.
        if (sceneName.Equals("WorldMapScene") && Buy != null && Clouds != null)
        {
            TutorialFlowController.Instance.forceOpenCloud12(this, Buy.gameObject, Clouds.gameObject);
        }
    }

    public override string ToString()
    {
        return string.Format("[EnvironmentLand: id={0}, rada={1}]", id, rada);
    }
}
