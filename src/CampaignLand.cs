/*
 * Shows one land on the clan campaign map and keeps it in step with campaign events. Land data
 * comes in through setData, either as separate values or as a server object. Each path sets the
 * type, level and point first and then redraws the name, terrain sprite, level digits, points and
 * health bar, because every draw step reads those fields. Once init has run, the component
 * registers itself with ClanCampaignManager under its land id while enabled, and the manager's
 * callbacks redraw it. A click selects the land and, for lands other than villages and portals,
 * opens the scout popup with the last stored data.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Sfs2X.Entities.Data;
public class CampaignLand : MonoBehaviour, IClanLandCallback
{
    public Animator anim;
    private CampaignLandSlot _landslot;

    public Image image;
    public Image landLevel0;
    public Image landLevel1;
    public Image landLevel2;
    public Image landLevelPanel;
    public GameObject underAttack;
    public GameObject go_Selected;
    public TextMeshProUGUI landPoint;
    public TextMeshProUGUI landName;
    public GameObject healthBar;
    public RectTransform progress;

    private GameObject fireWork;

    /// <summary>
    /// -1 marks the id as not read yet, so the landId getter parses it on first use.
    /// </summary>
    private int _landId = -1;

    /// <summary>
    /// Holds the most recent land payload so that onClick can pass it to the scout popup.
    /// </summary>
    private ISFSObject data;
    private ClanWarLandType landType ;

    private int point;

    public CampaignMap map;


    public int landLevel {get;private set;}
    public int landId
    {
        get
        {
            if(_landId == -1)
            {
                // The id is the parent object's name read as an integer, for example a parent
                // named "7" gives 7. int.Parse throws if the name is not a number. The result is
                // cached, so renaming the parent later has no effect.
                _landId = int.Parse(transform.parent.name); 
            }
            return _landId;
        }
    }

    private CampaignLandSlot landslot
    {
        get
        {
            if(_landslot == null)
            {
                _landslot = transform.parent.GetComponent<CampaignLandSlot>();
            }

            return _landslot;
        }
    }

    private bool isInit;

    /// <summary>
    /// A disable and re-enable registers again only after init has run once, so lands never set up
    /// through init stay unregistered.
    /// </summary>
    void OnEnable(){
        if(isInit){
            ClanCampaignManager.instance.addClanCampaignCallback(this,landId,"land");
        }
    }

    public void init(){
         // Ids of 0 or below are never registered, so such lands get no campaign callbacks.
         if(landId > 0){
            isInit=true;
            ClanCampaignManager.instance.addClanCampaignCallback(this,landId,"land");
        }
    }

    void OnDisable(){
        // This is keyed on the id and not on isInit, so it also calls remove for a land that never
        // registered.
        if(landId > 0){
            ClanCampaignManager.instance.removeClanCampaignCallback(this);
        }
    }

    public void setData(int level, int point, string name, ClanWarLandType landType, ISFSObject data)
    {
        // The fields are set before any show call because showName, showImage, showLevel and
        // showPoint all branch on landType and landLevel.
        this.landType = landType;
        this.landLevel = level;
        this.point = point;

        this.data = data;

        showName(name);

        showImage();
        showLevel();
        showPoint(point);


        // villlage v~ portal
        if(landType == ClanWarLandType.VILLAGE || landType == ClanWarLandType.PORTAL){
            // Passing exactly 1 hides the bar, so villages and portals never show health.
            showHealthBar(1);

            showIsAttacking(false);
        } else {
            calHealth(data);
        }
        
    }

    public void setData(ISFSObject data)
    {
        this.data = data;
        //start_point
        landType = castToEnumType(data.GetInt("land_type"));
        landLevel = data.GetInt("level");
        point = data.GetInt("start_point");

        showName(data.GetUtfString("name"));

        showImage();
        showLevel();
        showPoint(point);

        // villlage v~ portal
        if(landType == ClanWarLandType.VILLAGE || landType == ClanWarLandType.PORTAL){
            showHealthBar(1);

            showIsAttacking(false);
        } else {
            calHealth(data);
        }

        
    }

    public void setDataVillage(){
        setData(0,0,string.Empty,ClanWarLandType.VILLAGE,SFSObject.NewInstance());
    }

    public void setDataNONE(){
        // Despite its name, this draws the land as a PORTAL with an empty name and empty data.
        setData(0,0,string.Empty,ClanWarLandType.PORTAL,SFSObject.NewInstance());
    }


    private void showName(string name)
    {
        if (landType == ClanWarLandType.VILLAGE)
        {
            landName.gameObject.SetActive(false);
        }
        else
        {
            landName.text = name;
        }
    }

    private void showLevel()
    {
        if (landType == ClanWarLandType.VILLAGE)
        {
            landLevel0.gameObject.SetActive(false);
            landLevel1.gameObject.SetActive(false);
            landLevel2.gameObject.SetActive(false);
            landLevelPanel.gameObject.SetActive(false);
            landPoint.gameObject.SetActive(false);
        }
        else if (landType == ClanWarLandType.PORTAL)
        {
            landLevel2.gameObject.SetActive(false);
            landLevel1.gameObject.SetActive(false);
            landLevel0.gameObject.SetActive(true);
            // The portal shows the fixed atlas index 10 in place of a level digit.
            landLevel0.sprite = AtlasController.instance.numAtlasWorldMap.getSpriteByIndex(10);
        }
        else
        {
            // Levels of two digits use two images, tens then units. For example, 12 gives sprite
            // index 1 on landLevel1 and index 2 on landLevel2. Levels 0 to 9 use the single
            // landLevel0 image.
            if (this.landLevel > 9)
            {
                landLevel2.gameObject.SetActive(true);
                landLevel1.gameObject.SetActive(true);
                landLevel0.gameObject.SetActive(false);

                landLevel1.sprite = AtlasController.instance.numAtlasWorldMap.getSpriteByIndex(this.landLevel / 10);
                landLevel2.sprite = AtlasController.instance.numAtlasWorldMap.getSpriteByIndex(this.landLevel % 10);
            }
            else
            {
                landLevel2.gameObject.SetActive(false);
                landLevel1.gameObject.SetActive(false);
                landLevel0.gameObject.SetActive(true);

                landLevel0.sprite = AtlasController.instance.numAtlasWorldMap.getSpriteByIndex(this.landLevel);
            }

            landLevelPanel.gameObject.SetActive(true);
        }
    }
    
    private ClanWarLandType castToEnumType(int type)
    {
        switch (type)
        {
            case 4:
                return ClanWarLandType.VILLAGE;
            case 5:
                return ClanWarLandType.BARRACK;
            case 1:
                return ClanWarLandType.MERCENARY_CAMP;
            case 3:
                return ClanWarLandType.ARMORY;
            case 6:
                return ClanWarLandType.BLACKCASTLE;
            case 0:
                return ClanWarLandType.CAPITAL;
            case 2:
                return ClanWarLandType.SHRINE;
            // Any code not listed falls back to VILLAGE, which hides the name, level and points
            // for that land.
            default:

                return ClanWarLandType.VILLAGE;
        }
    }

    private void showImage()
    {
        // Land id 0 always gets the "Farm-Blue" sprite, whatever its type.
        if(landId == 0){ // farm blue
            image.sprite = loadSprite("Farm-Blue");
        } else {

            // A type with no case here leaves the previous sprite in place.
            switch (landType)
            {
                case ClanWarLandType.VILLAGE:

                    image.sprite = loadSprite("Village");
                    break;

                case ClanWarLandType.BARRACK:

                    image.sprite = loadSprite("Barrack");
                    break;

                case ClanWarLandType.MERCENARY_CAMP:

                    image.sprite = loadSprite("Mercenary");
                    break;

                case ClanWarLandType.ARMORY:

                    image.sprite = loadSprite("Armory");
                    break;

                case ClanWarLandType.BLACKCASTLE:

                    image.sprite = loadSprite("BlackFortress");
                    break;

                case ClanWarLandType.CAPITAL:

                    image.sprite = loadSprite("Capital");
                    break;

                case ClanWarLandType.SHRINE:

                    image.sprite = loadSprite("Shrine");
                    break;

                case ClanWarLandType.PORTAL:

                    image.sprite = loadSprite("Portal");
                    break;
            }

        }
    }

    private Sprite loadSprite(string name){
        return AtlasController.instance.terrainAtlas.getSpriteByName(name);
    }

    private void calHealth(ISFSObject data)
    { 
        // Both snapshots arrive as JSON strings inside the land object. The bar shows current
        // enemy health as a share of the starting health, for example 50 of 200 gives 0.25.
        ISFSObject startEnemy = SFSObject.NewFromJsonData(data.GetUtfString("start_enemy"));
        ISFSObject enemy = SFSObject.NewFromJsonData(data.GetUtfString("enemy"));
        float startHealth = ClanLandUtil.calHealth(startEnemy);
        float health = ClanLandUtil.calHealth(enemy);
        float percent = health / startHealth;
        showHealthBar(percent);
    }


    public void showHealthBar(float value)
    {
        // Only an exact 1 hides the bar. Any other value shows it with a width of value times 35,
        // so 0.25 gives 8.75 by 4.
        if (value == 1)
        {
            healthBar.gameObject.SetActive(false);
        }
        else
        {
            healthBar.gameObject.SetActive(true);
            progress.sizeDelta = new Vector2(value * 35.0f, 4.0f);
        }
    }

    private void showPoint(int point){
        // Villages and portals both hide the point label. Other types show it and set its text.
        if (landType == ClanWarLandType.VILLAGE)
        {
            landPoint.gameObject.SetActive(false);
        } else if(landType == ClanWarLandType.PORTAL){
            landPoint.gameObject.SetActive(false);
        } else
        {
            landPoint.gameObject.SetActive(true);

            landPoint.text = point.ToString();
        }
    }

    public void showIsAttacking(bool enable)
    {
        this.underAttack.gameObject.SetActive(enable);
    }

    public void showFirework(bool enable)
    {
        // Each call makes a new firework instance parented to this land and destroys it after 10
        // seconds, even when enable is false.
        fireWork = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/CampaignMap/ClanWar/Firework/FireworkUI"));
        new SetParentJob(fireWork.transform, this.transform).exe();
        fireWork.gameObject.SetActive(enable);
        Destroy(fireWork, 10.0f);
    }

    public void Selected(bool select)
    {
        this.go_Selected.SetActive(select);

        // The animation is played only on selection. Deselecting just hides the marker.
        if(select) {
            anim.Play("Selected");
        }
    }


    public void onClick()
    {
        // With no map set, the click is ignored completely, with no sound or selection.
        if (map == null)
        {
            return;
        }

        SoundEffectController.spawn0(SoundType.Button);

        
        // The map is told about the click before this land marks itself selected.
        map.notifyOnClickLandHandler(this);

        Selected(true);
        

        // Villages and portals can be selected, but they do not open the scout popup.
        if (landType == ClanWarLandType.VILLAGE || landType == ClanWarLandType.PORTAL)
        {

            return;
        }



        CampaignScoutLandPopup.instance.setFollowTransform(this.transform.parent,map.transform,true);

        
        // The road list is set before show, which opens the popup for this land's id with the
        // stored data.
        CampaignScoutLandPopup.instance.setRoadList(this.map.roadList);
        CampaignScoutLandPopup.instance.show(landId, "land", (int)landType, data);
    }


    public void OnLandDataChanged(int campaignId, int landId, string prefix, ISFSObject landData){
        // A null payload is ignored. Otherwise the attack marker is cleared and the land is fully
        // redrawn. The open popup is refreshed only if it is showing the land id passed in.
        if(landData!=null){
            showIsAttacking(false);
            setData(landData);
            if(CampaignScoutLandPopup.instance.isShow(landId)){
                CampaignScoutLandPopup.instance.setRoadList(map.roadList);
                CampaignScoutLandPopup.instance.show(landId,"land",(int)landType , landData);
            }
        }

    
    }
    
    public void OnLandIsAttacking(int campaignId, int landId, string prefix ,bool landIsAttacking = true){
        showIsAttacking(landIsAttacking);
    }

    //우리길드가 정령을 차지했을 경우
    public void OnWinLand(int campaignId, int landId, string prefix, ISFSObject landData){
        if(CampaignScoutLandPopup.instance.isShow(landId)){
                CampaignScoutLandPopup.instance.setRoadList(map.roadList);
                // The popup is refreshed with type code 4, which castToEnumType maps to VILLAGE,
                // and with empty data.
                CampaignScoutLandPopup.instance.show(landId,"land",4 , SFSObject.NewInstance());
        }

     
        // With a campaign id of 0 or below, the land is not turned into a village.
        if(campaignId > 0){
            string lands = PreferenceManager.getLandIdsWin();
            // The firework plays only when this id's text is not found in the stored string of won
            // land ids, and the id is then saved so a repeat win does not play it again.
            if(!lands.Contains(landId.ToString())){
                PreferenceManager.saveLandIdsWin(landId);
                showFirework(true);
            }

            // The land is redrawn as a village, and its slot is told to become a village too.
            setDataVillage();
            landslot.becomeToVillage();
        }

    }

    //전쟁이 끝났을때 
    public void OnCompletedNotifyAllLands(int campaignId, int landId, string prefix){
        // The stored winning land id is reset to 0 only when it matches this land's own id. The
        // passed landId is not used.
        if(PreferenceManager.getLandIdWin() == this.landId){
            PreferenceManager.saveLandIdWin(0);
        }
    }


}
