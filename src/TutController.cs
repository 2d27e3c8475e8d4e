/*
 * Runs one tutorial step at a time by blocking input everywhere except on a focus object and
 * chosen touchable objects. A caller picks a step with one of the init overloads, may adjust the
 * guide arrow, then calls activate. activate switches off enabled BoxCollider2D components, UI
 * raycast targets and, for world steps, PanCamera components across the scene, and records each
 * one. It then moves the camera, spawns a guide arrow and shows the step's conversation.
 * deactivate, which every init runs first, re-enables exactly the recorded components. addData and
 * addTouchableGameObject change blocking for objects that appear or must become usable while a
 * step is active.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Plain class rather than a component, shared through ins(); all step state lives in this one
/// instance, so only one step can be active at a time.
/// </summary>
public class TutController
{

    /// <summary>
    /// Step ids stored as tutorialId. showLyrics looks up a conversation by this id, and a shown
    /// conversation object stays visible for any later id that starts with its name, so sub-step
    /// ids begin with their parent step's id.
    /// </summary>
    public static string f_learnUpgrade_fClickInfantryWarship_toUpgrade = "f_learnUpgrade";
    public static string f_learnUpgrade_fClickButtonUpgrade = "f_learnUpgrade_fClickButtonUpgrade";
    public static string f_reInforceInWS_fClickInfantryWarship_toShowMenu = "f_reInforceInWS";
    public static string f_reInforceInWS_fClickMenuReinforce = "f_reInforceInWS_fClickMenuReinforce";
    public static string f_reInforceInWS_fClickReinforceByGold = "f_reInforceInWS_fClickReinforceByGold";
    public static string f_reInforceInWS_fClickBoostReinforce = "f_reInforceInWS_fClickBoostReinforce";
    public static string f_clickOnWorldMap = "f_clickOnWorldMap";
    public static string f_fightFirstFortress = "f_fightFirstFortress";
    public static string f_fightFirstFortress_fClickStart = "f_fightFirstFortress_fClickStart";
    public static string f_clickLightningSpell = "f_clickLightningSpell";
    public static string f_clickLightningSpell_fClickOnUnit = "f_clickLightningSpell_fClickOnUnit";
    public static string f_clickButtonFight = "f_clickButtonFight";
    public static string f_BuyCloud = "f_BuyCloud";
    public static string f_BuyCloud_fClickButtonExplore = "f_BuyCloud_fClickButtonExplore";
    public static string f_fightSecondFortress = "f_fightSecondFortress";
    public static string f_changeUnit_fClickOnUnit = "f_changeUnit_fClickOnUnit";
    public static string f_changeUnit_fChangeUnit = "f_changeUnit_fChangeUnit";
    public static string f_changeUnit_fClickStart = "f_changeUnit_fClickStart";
    public static string f_clickReinforceAll = "f_clickReinforceAll";
    public static string f_clickReinforceAll_fClickButtonGold = "f_clickReinforceAll_fClickButtonGold";
    public static string f_buildAtkRune_fClickAtkStatue = "f_buildAtkRune";
    public static string f_buildAtkRune_fClickMenuSummonRune = "f_buildAtkRune_fClickMenuSummonRune";
    public static string f_buildAtkRune_fClickButtonFirstRune = "f_buildAtkRune_fClickButtonFirstRune";


    private static TutController instance;

    /// <summary>
    /// Reset to false by every init; when true, activate builds a TintColorController on the focus
    /// object, and addData tints added objects too.
    /// </summary>
    private bool useTintColor;

    private List<GameObject> touchableObjects = new List<GameObject>();

    /// <summary>
    /// Components that stay usable during the step, filled by parseGO2TouchableList and searched by
    /// the *IsChild checks. deactivate sets these to null and setDefaultInit recreates them, so
    /// they exist only between init and deactivate.
    /// </summary>
    private List<SpriteRenderer> touchableSpriteRendererList = new List<SpriteRenderer>();
    private List<BoxCollider2D> touchableBoxCollider2DList = new List<BoxCollider2D>();
    private List<TextMeshPro> touchableTextMeshProList = new List<TextMeshPro>();
    private List<Text> touchableTextList = new List<Text>();
    private List<Image> touchableImageList = new List<Image>();
    private List<TextMeshProUGUI> touchableTextMeshProUGUIList = new List<TextMeshProUGUI>();
    private List<PanCamera> touchablePanCameraList = new List<PanCamera>();

    private GameObject focusGameObject;
    /// <summary>
    /// True for the UI init overload and false for the camera overloads; it chooses the arrow
    /// prefab and whether the camera moves, and it is passed as isUI to the scene-wide turnOff
    /// calls.
    /// </summary>
    private bool isFocusObjectUI;

    private Camera controlCamera;
    private camDirection moveCamDirection;
    /// <summary>
    /// Axes along which moveCamToGOTut moves the camera; none keeps both x and y.
    /// </summary>
    public enum camDirection
    {
        x,
        y,
        xy,
        none
    }

    // GuideArrow
    private UnityEngine.Color colorTint = new UnityEngine.Color(0.84f, 0.84f, 0.84f, 1);
    /// <summary>
    /// Resources path of the world arrow prefab; showGuideUI appends "UI" to this path to load the
    /// UI variant.
    /// </summary>
    private string prefabGuidePath = "Prefabs/Buildings/GuideArrow/GuideArrow";
    private TintColorComponent tintColorComponent;
    private GameObject go_GuideArrow;
    /// <summary>
    /// Z rotation in degrees for the next arrow. init resets it to 45, and showGuideWorld places
    /// the arrow specially only for exactly 45, 0, -90 and 90.
    /// </summary>
    private float guideArrowAngle;
    private bool isShowGuideArrowByBoxCollider = false; // Scale WorldGuideArrow with BoxCollider2D
    private bool isShowGuideArrowByManual = false;

    /// <summary>
    /// Conversation object kept across steps, since deactivate does not clear it; showLyrics either
    /// reuses it or replaces it.
    /// </summary>
    private GameObject go_Lyrics;

    private TintColorController tintColorController;
    /// <summary>
    /// Only components that activate or addData actually switched from on to off are stored here,
    /// so the turnOn methods restore just those and leave components that were off before the step
    /// untouched.
    /// </summary>
    private List<BoxCollider2D> disableBoxColliderList = new List<BoxCollider2D>();
    private List<Image> disableImageList = new List<Image>();
    private List<Text> disableTextList = new List<Text>();
    private List<TextMeshProUGUI> disableTextMeshProUGUIList = new List<TextMeshProUGUI>();
    private List<TintColorComponent> tintColorComponentList = new List<TintColorComponent>();
    private List<PanCamera> disablePanCameraList = new List<PanCamera>();

    /// <summary>
    /// -1 after every init until setBlackFortressId is called.
    /// </summary>
    public int blackFortressId { get; private set; }

    /// <summary>
    /// Creates the instance lazily on first call; later calls return the same object.
    /// </summary>
    public static TutController ins()
    {
        if (instance == null)
        {
            instance = new TutController();
        }
        return instance;
    }

    public string tutorialId { get; private set; }

    public bool isActivate { get; private set; } = false;

    /// <summary>
    /// deactivate must run before the lists are rebuilt: it restores the previous step's components
    /// and then nulls the touchable lists, which are recreated right after.
    /// </summary>
    private void setDefaultInit()
    {
        deactivate();
        touchableSpriteRendererList = new List<SpriteRenderer>();
        touchableBoxCollider2DList = new List<BoxCollider2D>();
        touchableTextMeshProList = new List<TextMeshPro>();
        touchablePanCameraList = new List<PanCamera>();
        touchableImageList = new List<Image>();
        touchableTextList = new List<Text>();
        touchableTextMeshProUGUIList = new List<TextMeshProUGUI>();
        guideArrowAngle = 45;
        isShowGuideArrowByBoxCollider = false;
        isShowGuideArrowByManual = false;
        useTintColor = false;
        blackFortressId = -1;

        // While the cloud cover is shown, its whole hierarchy is added as UI touchables, so every
        // step leaves it usable.
        if(CloudCoverController.getIns().isShow)
        {
            parseGO2TouchableList(CloudCoverController.getIns().gameObject, true);
        }
    }

    /// <summary>
    /// UI variant: focusObject and its children stay clickable and the camera is not moved.
    /// touchableObject is treated as UI only if it has a RectTransform.
    /// </summary>
    public void init(string tutorialId, GameObject focusObject, GameObject touchableObject = null)
    {
        setDefaultInit();
        this.tutorialId = tutorialId;
        focusGameObject = focusObject;
        isFocusObjectUI = true;
        touchableObjects.Clear();
        parseGO2TouchableList(focusObject, isFocusObjectUI);

        if (touchableObject != null)
        {
            bool isUI = touchableObject.GetComponent<RectTransform>() != null;
            parseGO2TouchableList(touchableObject, isUI);
        }
    }

    /// <summary>
    /// World variant: go_Tut and go_Ignore stay touchable, and activate later moves cam toward
    /// go_Tut along moveCamDirection.
    /// </summary>
    public void init(string tut_ID, GameObject go_Tut, Camera cam, GameObject go_Ignore = null, camDirection moveCamDirection = camDirection.x)
    {
        setDefaultInit();
        tutorialId = tut_ID;
        focusGameObject = go_Tut;
        controlCamera = cam;
        isFocusObjectUI = false;
        this.moveCamDirection = moveCamDirection;

        touchableObjects.Clear();
        if (go_Ignore != null)
        {
            touchableObjects.Add(go_Ignore);
        }
        parseGO2TouchableList(go_Tut, isFocusObjectUI);
        if (go_Ignore != null)
        {
            bool isUI = go_Ignore.GetComponent<RectTransform>() != null;
            parseGO2TouchableList(go_Ignore, isUI);
        }
    }

    /// <summary>
    /// Like the single-object world variant, but every object in listGo_Tut is parsed as a world
    /// touchable; go_Tut serves only as the focus for the camera, arrow and tint.
    /// </summary>
    public void init(string tut_ID, GameObject go_Tut, List<GameObject> listGo_Tut, Camera cam, GameObject go_Ignore = null, camDirection moveCamDirection = camDirection.x)
    {
        setDefaultInit();
        tutorialId = tut_ID;
        focusGameObject = go_Tut;
        controlCamera = cam;
        isFocusObjectUI = false;
        this.moveCamDirection = moveCamDirection;

        // touchableObjects now refers to the caller's list object itself.
        touchableObjects = listGo_Tut;
        
        var count = listGo_Tut.Count;
        for (int i = 0; i < count; i++)
        {
            var go = listGo_Tut[i];
            parseGO2TouchableList(go, isFocusObjectUI);
        }

        if (go_Ignore != null)
        {
            bool isUI = go_Ignore.GetComponent<RectTransform>() != null;
            parseGO2TouchableList(go_Ignore, isUI);
        }
    }

    /// <summary>
    /// Collects components from go and all its children. UI objects give Text, TextMeshProUGUI and
    /// Image; world objects give TextMeshPro, SpriteRenderer, BoxCollider2D and PanCamera.
    /// </summary>
    private void parseGO2TouchableList(GameObject go, bool isUI)
    {
        if (isUI)
        {
            touchableTextList.AddRange(go.transform.GetComponentsInChildren<Text>());
            touchableTextMeshProUGUIList.AddRange(go.transform.GetComponentsInChildren<TextMeshProUGUI>());
            touchableImageList.AddRange(go.transform.GetComponentsInChildren<Image>());
        }
        else
        {
            touchableTextMeshProList.AddRange(go.transform.GetComponentsInChildren<TextMeshPro>());
            touchableSpriteRendererList.AddRange(go.transform.GetComponentsInChildren<SpriteRenderer>());
            touchableBoxCollider2DList.AddRange(go.transform.GetComponentsInChildren<BoxCollider2D>());
            touchablePanCameraList.AddRange(go.transform.GetComponentsInChildren<PanCamera>());
        }
    }

    /// <summary>
    /// Only while a step is active: re-enables colliders, drag cameras and raycast targets on go
    /// and its children so the player can use them. They are not added to the touchable lists, so a
    /// later addData on the same object would switch them off again.
    /// </summary>
    public void addTouchableGameObject(GameObject go, bool isUI)
    {
        if(isActivate)
        {
            SpriteRenderer[] touchableSpriteRenderers = new List<SpriteRenderer>().ToArray();
            BoxCollider2D[] touchableBoxCollider2Ds = new List<BoxCollider2D>().ToArray();
            TextMeshPro[] touchableTextMeshPros = new List<TextMeshPro>().ToArray();
            List<Text> touchableTexts = new List<Text>();
            List<Image> touchableImages = new List<Image>();
            List<TextMeshProUGUI> touchableTextMeshProUGUIs = new List<TextMeshProUGUI>();
            PanCamera[] touchablePanCameras = new List<PanCamera>().ToArray();
            
            if (isUI)
            {
                // Direct child
                touchableTexts.Add(go.transform.GetComponent<Text>());
                touchableImages.Add(go.transform.GetComponent<Image>());
                touchableTextMeshProUGUIs.Add(go.transform.GetComponent<TextMeshProUGUI>());

                // Child
                touchableTexts.AddRange(go.transform.GetComponentsInChildren<Text>());
                touchableImages.AddRange(go.transform.GetComponentsInChildren<Image>());
                touchableTextMeshProUGUIs.AddRange(go.transform.GetComponentsInChildren<TextMeshProUGUI>());
            }
            else
            {
                touchableTextMeshPros = go.transform.GetComponentsInChildren<TextMeshPro>();
                touchableSpriteRenderers = go.transform.GetComponentsInChildren<SpriteRenderer>();
                touchableBoxCollider2Ds = go.transform.GetComponentsInChildren<BoxCollider2D>();
                touchablePanCameras = go.transform.GetComponentsInChildren<PanCamera>();
            }

            turnOnBoxColliders(touchableBoxCollider2Ds, isUI);
            turnOnDragCamera(touchablePanCameras, isUI);
            turnOnRaycastImage(touchableImages.ToArray(), isUI);
            turnOnRaycastText(touchableTexts.ToArray(), isUI);
            turnOnRaycastTextMeshProUGUI(touchableTextMeshProUGUIs.ToArray(), isUI);
            
        }
    }

    /// <summary>
    /// A second call while active only logs an error, so the recorded lists are never filled twice.
    /// </summary>
    public void activate()
    {
        if (isActivate)
        {
            Debug.LogErrorFormat("Error - tutorial already active.");
            return;
        }
        // The scene scan runs before the arrow and conversation are created, so their own
        // colliders and raycast targets are not switched off.
        turnOffBoxColliders();
        turnOffDragCamera();
        turnOffRaycastImage();
        turnOffRaycastText();
        turnOffRaycastTextMeshProUGUI();
        if (useTintColor)
        {
            tintColorController = new TintColorController(focusGameObject);
        }

        if (!isFocusObjectUI)
        {
            moveCamToGOTut(controlCamera, focusGameObject);
            if (!isShowGuideArrowByManual)
            {
                showGuideWorld(focusGameObject);
            }
        }
        else if (!isShowGuideArrowByManual)
        {
            showGuideUI(focusGameObject);
        }

        // Set before showLyrics so that addData calls made while the conversation appears see the
        // step as active.
        isActivate = true;
        
        showLyrics();
    }

    /// <summary>
    /// Does nothing when no step is active. Otherwise it restores tint and every recorded
    /// component, destroys the arrow and clears the focus; the conversation object is kept.
    /// </summary>
    public void deactivate()
    {
        if (isActivate)
        {
            if (useTintColor)
            {
                tintColorController.setNormalColor();
            }
            turnOnBoxColliders();
            turnOnDragCamera();
            turnOnRaycastImage();
            turnOnRaycastText();
            turnOnRaycastTextMeshProUGUI();
            stopGuideArrow();

            touchableSpriteRendererList = null;
            touchableBoxCollider2DList = null;
            touchableTextMeshProList = null;
            touchablePanCameraList = null;
            touchableImageList = null;
            touchableTextList = null;
            touchableTextMeshProUGUIList = null;
            tintColorController = null;
            focusGameObject = null; 
            isActivate = false;
        }
    }

    /// <summary>
    /// For objects that appear during an active step: switches off their enabled colliders, drag
    /// cameras and raycast targets and records them for deactivate. Components found in the
    /// touchable lists are skipped by the same rules as in activate.
    /// </summary>
    public void addData(GameObject go)
    {
        if (isActivate)
        {
            bool isUI = go.GetComponent<RectTransform>() != null;
            SpriteRenderer[] touchableSpriteRenderers = new List<SpriteRenderer>().ToArray();
            BoxCollider2D[] touchableBoxCollider2Ds = new List<BoxCollider2D>().ToArray();
            TextMeshPro[] touchableTextMeshPros = new List<TextMeshPro>().ToArray();
            Text[] touchableTexts = new List<Text>().ToArray();
            Image[] touchableImages = new List<Image>().ToArray();
            TextMeshProUGUI[] touchableTextMeshProUGUIs = new List<TextMeshProUGUI>().ToArray();
            PanCamera[] touchablePanCameras = new List<PanCamera>().ToArray();

            if (isUI)
            {
                touchableTexts = go.transform.GetComponentsInChildren<Text>();
                touchableImages = go.transform.GetComponentsInChildren<Image>();
                touchableTextMeshProUGUIs = go.transform.GetComponentsInChildren<TextMeshProUGUI>();
            }
            else
            {
                touchableTextMeshPros = go.transform.GetComponentsInChildren<TextMeshPro>();                
                touchableSpriteRenderers = go.transform.GetComponentsInChildren<SpriteRenderer>();
                touchableBoxCollider2Ds = go.transform.GetComponentsInChildren<BoxCollider2D>();
                touchablePanCameras = go.transform.GetComponentsInChildren<PanCamera>();
            }

            turnOffBoxColliders(touchableBoxCollider2Ds, isUI);
            turnOffDragCamera(touchablePanCameras, isUI);
            turnOffRaycastImage(touchableImages, isUI);
            turnOffRaycastText(touchableTexts, isUI);
            turnOffRaycastTextMeshProUGUI(touchableTextMeshProUGUIs, isUI);

            if (useTintColor)
            {
                tintColorController.setMoreTintColor(go);
            }
        }
        // For showing lyrics
        if (go_Lyrics != null)
        {
            go_Lyrics.transform.SetAsLastSibling();
        }
    }

    public void setBlackFortressId(int landid)
    {
        blackFortressId = landid;
    }

    /// <summary>
    /// Three cases. A new conversation for tutorialId replaces the old one. With no new one, an old
    /// object whose name prefixes tutorialId is shown again, for example a hypothetical object
    /// named f_reInforceInWS kept for f_reInforceInWS_fClickMenuReinforce. Otherwise the old one is
    /// destroyed.
    /// </summary>
    private void showLyrics()
    {
        GameObject go = SayingByEventController.conversation(tutorialId);
        if (go != null)
        {
            stopLyrics();
            go_Lyrics = go;
            go_Lyrics.SetActive(true);
        }
        else if (go_Lyrics != null && tutorialId.StartsWith(go_Lyrics.name))
        {
            go_Lyrics.SetActive(true);
        }
        else
        {
            stopLyrics();
        }
    }

    /// <summary>
    /// Destroys the conversation object if present and always clears the reference.
    /// </summary>
    public void stopLyrics()
    {
        if (go_Lyrics != null)
        {
            UnityEngine.Object.Destroy(go_Lyrics);
        }
        go_Lyrics = null;
    }

    /// <summary>
    /// A null cam leaves the camera in place.
    /// </summary>
    public void moveCamToGOTut(Camera cam, GameObject focusGO)
    {
        if (cam != null)
        {
            Vector3 pos = cam.transform.position;
            // InverseTransformDirection applies only the camera's rotation, so for an unrotated
            // camera this is the focus object's world position; z is then taken from the camera.
            Vector3 posGo = cam.transform.InverseTransformDirection(focusGO.transform.position);
            posGo[2] = pos[2];

            // Worked case: camera at (0,0,-10) and focus at (5,3,0). x moves it to (5,0,-10), y to
            // (0,3,-10), xy to (5,3,-10), and none leaves it at (0,0,-10).
            switch (moveCamDirection)
            {
                case camDirection.x:
                    posGo[1] = pos[1];
                    break;
                case camDirection.xy:
                    break;
                case camDirection.y:
                    posGo[0] = pos[0];
                    break;
                case camDirection.none:
                    posGo[0] = pos[0];
                    posGo[1] = pos[1];
                    break;
            }

            cam.transform.position = posGo;
        }
    }

    /// <summary>
    /// Takes effect only for arrows created afterwards, so call it between init, which resets the
    /// angle, and activate.
    /// </summary>
    public void rotateGuideArrow(float angle)
    {
        guideArrowAngle = angle;
    }

    /// <summary>
    /// Makes showGuideWorld measure the focus object's BoxCollider2D instead of its bounds; like
    /// the angle, it is reset by init.
    /// </summary>
    public void showGuideArrowByBoxCollider()
    {
        isShowGuideArrowByBoxCollider = true;
    }

    /// <summary>
    /// With this set, activate creates no arrow, so the caller must create it with showGuideUI or
    /// showGuideWorld and may place it with setGuideArrowPosition.
    /// </summary>
    public void showGuideArrowByManual()
    {
        isShowGuideArrowByManual = true;
    }

    /// <summary>
    /// go_GuideArrow must exist; after stopGuideArrow or without a shown arrow it is null and this
    /// throws.
    /// </summary>
    public void setGuideArrowPosition(Vector3 pos)
    {
        go_GuideArrow.transform.localPosition = pos;
    }

    /// <summary>
    /// Instantiates the UI arrow under parent and rotates it. At angle 0 it zeroes the prefab's
    /// local x and keeps its y; any other angle keeps the prefab's position.
    /// </summary>
    public void showGuideUI(GameObject parent)
    {
        GameObject go = Resources.Load<GameObject>(prefabGuidePath + "UI");
        go_GuideArrow = UnityEngine.Object.Instantiate(go, parent.transform);
        go_GuideArrow.transform.localEulerAngles = new Vector3(0, 0, guideArrowAngle);

        Vector3 posGuideArrow = Vector3.zero;
        if (!isShowGuideArrowByManual)
        {
            if (guideArrowAngle == 0)
            {
                posGuideArrow[0] = 0;
                posGuideArrow[1] = go_GuideArrow.transform.localPosition.y;
            }
            else
            {
                posGuideArrow = go_GuideArrow.transform.localPosition;
            }
            go_GuideArrow.transform.localPosition = posGuideArrow;
        }

    }

    /// <summary>
    /// Instantiates the world arrow under parent but sizes and places it from focusGameObject and
    /// controlCamera, so both must be set, which the camera init overloads do.
    /// </summary>
    public void showGuideWorld(GameObject parent)
    {
        GameObject go = Resources.Load<GameObject>(prefabGuidePath);
        go_GuideArrow = UnityEngine.Object.Instantiate(go, parent.transform);

        Vector3 posGuideArrow = Vector3.zero;
        Vector3 scaleGO = Vector3.zero;
        // With the collider option, focusGameObject must carry a BoxCollider2D, or reading its
        // size throws.
        if (!isShowGuideArrowByBoxCollider)
        {
            scaleGO = GameUtils.getBounds(focusGameObject).size;
        }
        else
        {
            BoxCollider2D bc = focusGameObject.GetComponent<BoxCollider2D>();
            scaleGO = bc.size;
        }
        // By default the arrow sits one object height above the parent's origin; z copies the
        // focus object's world z into local space.
        posGuideArrow[1] = scaleGO.y;
        posGuideArrow[2] = focusGameObject.transform.position.z;
        // Scales with camera zoom: an orthographicSize of 5.5 gives a scale of 0.5, and 11 gives
        // 1.
        go_GuideArrow.transform.localScale = Vector3.one * controlCamera.orthographicSize / 11;
        go_GuideArrow.transform.localEulerAngles = new Vector3(0, 0, guideArrowAngle);

        if (!isShowGuideArrowByManual)
        {
            // For size (2,4): 45 gives x -1 and y 4; 0 gives (0,4); -90 gives (2,0); 90 gives
            // (-2,2). Any other angle keeps (0,4).
            if (guideArrowAngle == 45)
            {
                posGuideArrow[0] = -scaleGO.x/2;
            }
            else if (guideArrowAngle == 0)
            {
                posGuideArrow[0] = 0;
            }
            else if (guideArrowAngle == -90)
            {
                posGuideArrow[0] = scaleGO.x;
                posGuideArrow[1] = 0;
            }
            else if (guideArrowAngle == 90)
            {
                posGuideArrow[0] = -scaleGO.x;
                posGuideArrow[1] = scaleGO.y/2;
            }
            go_GuideArrow.transform.localPosition = posGuideArrow;
        }
    }

    public void stopGuideArrow()
    {
        // Unity's == treats destroyed objects as null, so Destroy is called only on a live arrow;
        // the field is cleared either way.
        if (go_GuideArrow != null && !object.ReferenceEquals(go_GuideArrow, null))
        {
            UnityEngine.Object.Destroy(go_GuideArrow);
        }
        go_GuideArrow = null;
    }

    #region BoxCollider

    /// <summary>
    /// Linear search of the touchable colliders, run once for each collider checked, so the cost
    /// grows with scene size times touchable count.
    /// </summary>
    bool boxColliderIsChild(BoxCollider2D boxCollider2D)
    {
        for (int i = 0; i < touchableBoxCollider2DList.Count; i++)
        {
            if (touchableBoxCollider2DList[i] == boxCollider2D)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// FindObjectsOfType returns only active objects, so colliders on inactive objects are neither
    /// disabled nor recorded.
    /// </summary>
    void turnOffBoxColliders()
    {
        BoxCollider2D[] touchableBoxCollider2Ds = GameObject.FindObjectsOfType<BoxCollider2D>();
        turnOffBoxColliders(touchableBoxCollider2Ds, isFocusObjectUI);
    }

    /// <summary>
    /// Touchable colliders are skipped only for world calls (isUI false); for a UI focus every
    /// enabled collider is switched off.
    /// </summary>
    void turnOffBoxColliders(BoxCollider2D[] boxCollider2Ds, bool isUI)
    {
        int count = boxCollider2Ds.Length;
        for (int i = 0; i < count; i++)
        {
            BoxCollider2D boxCollider2D = boxCollider2Ds[i];
            
            if (!isUI && boxColliderIsChild(boxCollider2D))
            {
                continue;
            }
            if (boxCollider2D.enabled)
            {
                boxCollider2D.enabled = false;
                disableBoxColliderList.Add(boxCollider2D);
            }
        }
    }

    /// <summary>
    /// Entries whose objects were destroyed during the step compare equal to null and are skipped;
    /// the list is cleared so the next step starts empty.
    /// </summary>
    void turnOnBoxColliders()
    {
        int count = disableBoxColliderList.Count;
        for (int i = 0; i < count; i++)
        {
            BoxCollider2D boxCollider2D = disableBoxColliderList[i];
            if (boxCollider2D == null)
            {
                continue;
            }
            boxCollider2D.enabled = true;
        }
        disableBoxColliderList.Clear();
    }

    /// <summary>
    /// Enables the given colliders without recording them; isUI is not used.
    /// </summary>
    void turnOnBoxColliders(BoxCollider2D[] boxCollider2Ds, bool isUI)
    {
        int count = boxCollider2Ds.Length;
        for (int i = 0; i < count; i++)
        {
            BoxCollider2D boxCollider2D = boxCollider2Ds[i];
            if (boxCollider2D == null)
            {
                continue;
            }
            boxCollider2D.enabled = true;
        }
    }

    #endregion

    #region DragCamera

    void turnOffDragCamera()
    {
        PanCamera[] panCameras = GameObject.FindObjectsOfType<PanCamera>();
        turnOffDragCamera(panCameras, isFocusObjectUI);
    }

    /// <summary>
    /// Drag cameras are switched off only for world calls; a UI focus leaves panning on. This
    /// method does not consult the touchable list.
    /// </summary>
    void turnOffDragCamera(PanCamera[] panCameras, bool isUI)
    {
        int count = panCameras.Length;
        for (int i = 0; i < count; i++)
        {
            PanCamera panCamera = panCameras[i];
            
            if (!isUI && panCamera.enabled)
            {
                panCamera.enabled = false;
                disablePanCameraList.Add(panCamera);
            }
        }
    }

    /// <summary>
    /// Re-enables recorded drag cameras, skipping destroyed ones, then clears the record.
    /// </summary>
    void turnOnDragCamera()
    {
        int count = disablePanCameraList.Count;
        for (int i = 0; i < count; i++)
        {
            PanCamera panCamera = disablePanCameraList[i];
            if (panCamera == null)
            {
                continue;
            }
            panCamera.enabled = true;
        }
        disablePanCameraList.Clear();
    }

    /// <summary>
    /// Enables the given drag cameras without recording them; isUI is not used.
    /// </summary>
    void turnOnDragCamera(PanCamera[] panCameras, bool isUI)
    {
        int count = panCameras.Length;
        for (int i = 0; i < count; i++)
        {
            PanCamera panCamera = panCameras[i];
            if (panCamera == null)
            {
                continue;
            }
            panCamera.enabled = true;
        }
    }

    #endregion

    #region Image

    /// <summary>
    /// Linear search of the touchable images used to spare them in UI calls.
    /// </summary>
    bool imageIsChild(Image image)
    {
        for (int i = 0; i < touchableImageList.Count; i++)
        {
            if (touchableImageList[i] == image)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Scans every active Image in the scene with the focus mode as isUI.
    /// </summary>
    void turnOffRaycastImage()
    {
        Image[] images = GameObject.FindObjectsOfType<Image>();
        turnOffRaycastImage(images, isFocusObjectUI);
    }

    /// <summary>
    /// Opposite of the collider rule: touchable images are spared only when isUI is true, so a
    /// world step blocks every image.
    /// </summary>
    void turnOffRaycastImage(Image[] images, bool isUI)
    {
        int count = images.Length;
        for (int i = 0; i < count; i++)
        {
            Image image = images[i];
            if (isUI && imageIsChild(image))
            {
                continue;
            }
            if (image.raycastTarget)
            {
                image.raycastTarget = false;
                disableImageList.Add(image);
            }
        }
    }

    /// <summary>
    /// Restores raycastTarget on recorded images, skipping destroyed ones, then clears the record.
    /// </summary>
    void turnOnRaycastImage()
    {
        int count = disableImageList.Count;
        for (int i = 0; i < count; i++)
        {
            Image image = disableImageList[i];
            if (image == null)
            {
                continue;
            }
            image.raycastTarget = true;
        }
        disableImageList.Clear();
    }

    /// <summary>
    /// Turns raycastTarget on for the given images without recording them; isUI is not used.
    /// </summary>
    void turnOnRaycastImage(Image[] images, bool isUI)
    {
        int count = images.Length;
        for (int i = 0; i < count; i++)
        {
            Image image = images[i];
            if (image == null)
            {
                continue;
            }
            image.raycastTarget = true;
        }
    }
    #endregion

    #region Text

    /// <summary>
    /// Linear search of the touchable legacy Text components.
    /// </summary>
    bool textIsChild(Text text)
    {
        for (int i = 0; i < touchableTextList.Count; i++)
        {
            if (touchableTextList[i] == text)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Scans every active legacy Text in the scene with the focus mode as isUI.
    /// </summary>
    void turnOffRaycastText()
    {
        Text[] texts = GameObject.FindObjectsOfType<Text>();
        turnOffRaycastText(texts, isFocusObjectUI);
    }

    /// <summary>
    /// Touchable texts are spared only in UI calls; only texts that had raycastTarget on are turned
    /// off and recorded.
    /// </summary>
    void turnOffRaycastText(Text[] texts, bool isUI)
    {
        int count = texts.Length;
        for (int i = 0; i < count; i++)
        {
            Text text = texts[i];
            if (isUI && textIsChild(text))
            {
                continue;
            }
            if (text.raycastTarget)
            {
                text.raycastTarget = false;
                disableTextList.Add(text);
            }
        }
    }

    /// <summary>
    /// Restores recorded texts, skipping destroyed ones, then clears the record.
    /// </summary>
    void turnOnRaycastText()
    {
        int count = disableTextList.Count;
        for (int i = 0; i < count; i++)
        {
            Text text = disableTextList[i];
            if (text == null)
            {
                continue;
            }
            text.raycastTarget = true;
        }
        disableTextList.Clear();
    }

     /// <summary>
     /// Turns raycastTarget on for the given texts without recording them; isUI is not used.
     /// </summary>
     void turnOnRaycastText(Text[] texts, bool isUI)
    {
        int count = texts.Length;
        for (int i = 0; i < count; i++)
        {
            Text text = texts[i];
            if (text == null)
            {
                continue;
            }
            text.raycastTarget = true;
        }
    }

    #endregion

    #region TextMeshProUGUI

    /// <summary>
    /// Linear search of the touchable TextMeshProUGUI components.
    /// </summary>
    bool textMeshProUGUIIsChild(TextMeshProUGUI text)
    {
        for (int i = 0; i < touchableTextMeshProUGUIList.Count; i++)
        {
            if (touchableTextMeshProUGUIList[i] == text)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Scans every active TextMeshProUGUI in the scene with the focus mode as isUI.
    /// </summary>
    void turnOffRaycastTextMeshProUGUI()
    {
        TextMeshProUGUI[] texts = GameObject.FindObjectsOfType<TextMeshProUGUI>();
        turnOffRaycastTextMeshProUGUI(texts, isFocusObjectUI);
    }

    /// <summary>
    /// Same rule as the Text variant: touchables are spared only in UI calls, and only texts that
    /// had raycastTarget on are recorded.
    /// </summary>
    void turnOffRaycastTextMeshProUGUI(TextMeshProUGUI[] texts, bool isUI)
    {
        int count = texts.Length;
        for (int i = 0; i < count; i++)
        {
            TextMeshProUGUI text = texts[i];
            if (isUI && textMeshProUGUIIsChild(text))
            {
                continue;
            }
            if (text.raycastTarget)
            {
                text.raycastTarget = false;
                disableTextMeshProUGUIList.Add(text);
            }
        }
    }

    /// <summary>
    /// Restores recorded TextMeshProUGUI components, skipping destroyed ones, then clears the
    /// record.
    /// </summary>
    void turnOnRaycastTextMeshProUGUI()
    {
        int count = disableTextMeshProUGUIList.Count;
        for (int i = 0; i < count; i++)
        {
            TextMeshProUGUI text = disableTextMeshProUGUIList[i];

            if (text == null)
            {
                continue;
            }
            text.raycastTarget = true;
        }
        disableTextMeshProUGUIList.Clear();
    }

    /// <summary>
    /// Turns raycastTarget on for the given texts without recording them; isUI is not used.
    /// </summary>
    void turnOnRaycastTextMeshProUGUI(TextMeshProUGUI[] texts, bool isUI)
    {
        int count = texts.Length;
        for (int i = 0; i < count; i++)
        {
            TextMeshProUGUI text = texts[i];
            
            if (text == null)
            {
                continue;
            }
            text.raycastTarget = true;
        }
    }
    #endregion
}
