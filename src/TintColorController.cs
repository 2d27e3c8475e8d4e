/*
 * Dims the scene around a focus object. The constructor decides whether the focus is UI and
 * records the focus's own renderers and texts. It then wraps every matching sprite, text and image
 * found by a scene-wide search in a gray tint wrapper, leaving out the focus's own recorded ones
 * and some images. The wrappers go to a TintColorComponent on a new game object under the focus's
 * root, which repaints them each frame. setMoreTintColor adds the components under a further
 * object, and setNormalColor restores the colours and destroys that helper object.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class TintColorController
{
    GameObject focusGameObject;
    bool isFocusObjectUI;
    /// <summary>
    /// Components belonging to the focus, filled once by parseGO2Component; the per-type IsChild
    /// checks search these to keep the focus untinted.
    /// </summary>
    private List<SpriteRenderer> touchableSpriteRendererList = new List<SpriteRenderer>();
    private List<TextMeshPro> touchableTextMeshProList = new List<TextMeshPro>();
    private List<Text> touchableTextList = new List<Text>();
    private List<UnityEngine.UI.Image> touchableImageList = new List<UnityEngine.UI.Image>();
    private List<TextMeshProUGUI> touchableTextMeshProUGUIList = new List<TextMeshProUGUI>();
    Color colorTint;
    private TintColorComponent tintColorComponent;

    public TintColorController(GameObject focusGameObject)
    {
        this.focusGameObject = focusGameObject;

        // A RectTransform marks the focus as UI; this flag picks which component types are
        // recorded for it and which exclusion checks apply.
        this.isFocusObjectUI = this.focusGameObject.GetComponent<RectTransform>()!= null ? true : false;

        colorTint = Color.gray;
        // Must run before setTintColor, because the exclusion checks read the lists filled here;
        // with them empty the focus would be dimmed too.
        this.parseGO2Component(this.focusGameObject, this.isFocusObjectUI);

        this.setTintColor();
    }

    /// <summary>
    /// A UI object records only Text, TextMeshProUGUI and Image, and a world object only
    /// TextMeshPro and SpriteRenderer, so other kinds under it stay unrecorded; for example, a Text
    /// under a world focus is still tinted.
    /// </summary>
    public void parseGO2Component(GameObject go, bool isUI)
    {
        if (isUI)
        {
            this.touchableTextList.AddRange(go.transform.GetComponentsInChildren<Text>());
            this.touchableTextMeshProUGUIList.AddRange(go.transform.GetComponentsInChildren<TextMeshProUGUI>());
            this.touchableImageList.AddRange(go.transform.GetComponentsInChildren<UnityEngine.UI.Image>());
        }
        else
        {
            this.touchableTextMeshProList.AddRange(go.transform.GetComponentsInChildren<TextMeshPro>());
            this.touchableSpriteRendererList.AddRange(go.transform.GetComponentsInChildren<SpriteRenderer>());
        }
    }

    void setTintColor()
    {
        List<TintColorObject> tintColors = new List<TintColorObject>();
        this.setTintColorSpriteRenderer(ref tintColors);
        this.setTintColorTextMeshPro(ref tintColors);
        this.setTintColorImage(ref tintColors);
        this.setTintColorText(ref tintColors);
        this.setTintColorTextMeshProUGUI(ref tintColors);

        // The helper object is parented to the focus's root, so destroying that root also removes
        // the helper and ends the tint.
        GameObject tintColorGameObject = new GameObject();
        tintColorGameObject.transform.SetParent(focusGameObject.transform.root);
        tintColorComponent = tintColorGameObject.AddComponent<TintColorComponent>();
        // Colours change only from the component's next LateUpdate; until then each wrapper has
        // only recorded the current colour.
        tintColorComponent.setData(tintColors);
    }

    /// <summary>
    /// Extends the dimming to the components under go, for instance ones that were inactive during
    /// the first scan; go's UI flag, not the focus's, chooses both the types gathered and the
    /// exclusion rule.
    /// </summary>
    public void setMoreTintColor(GameObject go)
    {
        bool isUI = go.GetComponent<RectTransform>() != null ? true : false;
            // These start as empty arrays, so for the types the branch below leaves unset, the
            // loops add nothing.
            SpriteRenderer[] spriteRenderers = new List<SpriteRenderer>().ToArray();
            TextMeshPro[] textMeshs = new List<TextMeshPro>().ToArray();
            Text[] texts = new List<Text>().ToArray();
            UnityEngine.UI.Image[] images = new List<UnityEngine.UI.Image>().ToArray();
            TextMeshProUGUI[] textMeshProUGUIs = new List<TextMeshProUGUI>().ToArray();

        if (isUI)
        {
            texts = go.transform.GetComponentsInChildren<Text>();
            images = go.transform.GetComponentsInChildren<UnityEngine.UI.Image>();
            textMeshProUGUIs = go.transform.GetComponentsInChildren<TextMeshProUGUI>();
        }
        else
        {
            textMeshs = go.transform.GetComponentsInChildren<TextMeshPro>();
            spriteRenderers = go.transform.GetComponentsInChildren<SpriteRenderer>();
        }

        List<TintColorObject> tintColors = new List<TintColorObject>();
        this.setTintColorSpriteRenderer(ref tintColors, spriteRenderers, isUI);
        this.setTintColorTextMeshPro(ref tintColors, textMeshs, isUI);
        this.setTintColorImage(ref tintColors, images, isUI);
        this.setTintColorText(ref tintColors, texts, isUI);
        this.setTintColorTextMeshProUGUI(ref tintColors, textMeshProUGUIs, isUI);

        // addData drops wrappers for game objects already tracked, so the scene scan's wrapper
        // stays in charge of those.
        this.tintColorComponent.addData(tintColors);
        
    }

    /// <summary>
    /// disableTint first restores colours and empties the list, so even though Destroy only takes
    /// effect at the end of the frame, any LateUpdate still to run has nothing to repaint.
    /// </summary>
    public void setNormalColor()
    {
        this.tintColorComponent.disableTint();
        GameObject.Destroy(this.tintColorComponent.gameObject);
    }

    #region Sprite Renderer
    /// <summary>
    /// Linear search with Unity's == over the focus's sprite renderers.
    /// </summary>
    bool spriteRendererIsChild(SpriteRenderer sp)
    {
        for(int i = 0; i < this.touchableSpriteRendererList.Count; i++)
        {
            if(this.touchableSpriteRendererList[i] == sp)
            {
                return true;
            }
        }
        return false;
    }
    void setTintColorSpriteRenderer(ref List<TintColorObject> tintColors)
    {
        // FindObjectsOfType returns only active objects, so inactive sprites are left as they are;
        // the focus's UI flag sets the exclusion rule.
        SpriteRenderer[] spriteRenderers = GameObject.FindObjectsOfType<SpriteRenderer>();

        this.setTintColorSpriteRenderer(ref tintColors, spriteRenderers, isFocusObjectUI);
    }

    void setTintColorSpriteRenderer(ref List<TintColorObject> tintColors, SpriteRenderer[] spriteRenderers, bool isUI)
    {
        int i = 0;
        int length = spriteRenderers.Length;
        for (i = 0; i < length; i++)
        {
            SpriteRenderer tm = spriteRenderers[i];
            // Only a world caller protects the focus's sprites; for a UI focus that list is empty,
            // so every sprite is dimmed.
            if (!isUI && this.spriteRendererIsChild(tm))
            {
                continue;
            }
            TutTintColorWorld tutTintColorWorld = new TutTintColorWorld(colorTint, tm);
            tintColors.Add(tutTintColorWorld);
        }
    }
    #endregion 
    #region TextMeshPro
    bool textMeshProIsChild(TextMeshPro textMeshPro)
    {
        for (int i = 0; i < this.touchableTextMeshProList.Count; i++)
        {
            if (this.touchableTextMeshProList[i] == textMeshPro)
            {
                return true;
            }
        }
        return false;
    }
    void setTintColorTextMeshPro(ref List<TintColorObject> tintColors)
    {
        TextMeshPro[] textMeshs = GameObject.FindObjectsOfType<TextMeshPro>();

        this.setTintColorTextMeshPro(ref tintColors, textMeshs, isFocusObjectUI);
    }

    void setTintColorTextMeshPro(ref List<TintColorObject> tintColors, TextMeshPro[] textMeshs, bool isUI)
    {
        int i = 0;
        int length = textMeshs.Length;
        for (i = 0; i < length; i++)
        {
            TextMeshPro tm = textMeshs[i];
            // Same rule as for sprites: skipped only for a world caller and only when the text
            // belongs to the focus.
            if (!isUI && this.textMeshProIsChild(tm))
            {
                continue;
            }
            TutTintColorTextMeshProWorld tutTintColorColorObject = new TutTintColorTextMeshProWorld(colorTint, tm);
            tintColors.Add(tutTintColorColorObject);
        }
    }
    #endregion
    #region Image
    bool imageIsChild(Image image)
    {
        for (int i = 0; i < this.touchableImageList.Count; i++)
        {
            if (this.touchableImageList[i] == image)
            {
                return true;
            }
        }
        return false;
    }
    void setTintColorImage(ref List<TintColorObject> tintColors)
    {
        Image[] images = GameObject.FindObjectsOfType<Image>();
        this.setTintColorImage(ref tintColors, images, isFocusObjectUI);
    }

    void setTintColorImage(ref List<TintColorObject> tintColors, Image[] images, bool isUI)
    {
        int i = 0;
        int length = images.Length;
        for (i = 0; i < length; i++)
        {
            Image image = images[i];
            // Skipped when there is no sprite, when its sprite has one of the three listed names,
            // or when a UI caller meets the focus's own image; the null check comes first, so
            // sprite.name is never read on a missing sprite.
            if (image.sprite == null || image.sprite.name.Equals("UISprite") || image.sprite.name.Equals("empty") || image.sprite.name.Equals("Background") || (isUI && this.imageIsChild(image)))
            {
                continue;
            }
            TutTintColorImage tintColorColorObject = new TutTintColorImage(colorTint, image);
            tintColors.Add(tintColorColorObject);
        }
    }
    #endregion
    #region Text
    bool textIsChild(Text text)
    {
        for (int i = 0; i < this.touchableTextList.Count; i++)
        {
            if (this.touchableTextList[i] == text)
            {
                return true;
            }
        }
        return false;
    }
    void setTintColorText(ref List<TintColorObject> tintColors)
    {
        Text[] texts = GameObject.FindObjectsOfType<Text>();
        this.setTintColorText(ref tintColors, texts, isFocusObjectUI);
    }

    void setTintColorText(ref List<TintColorObject> tintColors, Text[] texts, bool isUI)
    {
        int i = 0;
        int length = texts.Length;
        for (i = 0; i < length; i++)
        {
            Text tm = texts[i];
            // Text, like Image, is protected only for a UI caller, the opposite of the sprite and
            // TextMeshPro rule.
            if (isUI && this.textIsChild(tm))
            {
                continue;
            }
            TutTintColorText tutTintColorText = new TutTintColorText(colorTint, tm);
            tintColors.Add(tutTintColorText);
        }
    }
    #endregion
    #region TextMeshProUGUI
    void setTintColorTextMeshProUGUI(ref List<TintColorObject> tintColors)
    {
        TextMeshProUGUI[] texts = GameObject.FindObjectsOfType<TextMeshProUGUI>();
        this.setTintColorTextMeshProUGUI(ref tintColors, texts, isFocusObjectUI);
    }

    void setTintColorTextMeshProUGUI(ref List<TintColorObject> tintColors, TextMeshProUGUI[] texts, bool isUI)
    {
        for (int i = 0; i < texts.Length; i++)
        {
            // A UI text like Text: the focus's own are skipped only when the focus is UI.
            if (isUI && this.touchableTextMeshProUGUIList.Contains(texts[i]))
            {
                continue;
            }
            // The world TextMeshPro wrapper is reused because its constructor takes any TMP_Text.
            tintColors.Add(new TutTintColorTextMeshProWorld(colorTint, texts[i]));
        }
    }
    #endregion
}
