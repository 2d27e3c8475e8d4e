/*
 * Wrappers that each hold one colour component and switch it between a tint and the colour it had
 * when wrapped. Each subclass records the original colour in its constructor. On every
 * LateUpdateMe it writes the tint, or sets isDestroyed once the component is gone. disableTint
 * writes the original back if the component still exists. The base class only keeps the shared
 * game object, tint and flag; its virtual methods do nothing or report destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class TintColorObject
{
    protected Color tintColor;
    /// <summary>
    /// Set by the subclasses' LateUpdateMe and read by TintColorComponent to drop the wrapper.
    /// </summary>
    public bool isDestroyed;
    /// <summary>
    /// Game object of the wrapped component; TintColorComponent compares it to avoid wrapping an
    /// object twice.
    /// </summary>
    public GameObject go_TintColor;

    public TintColorObject(GameObject go_TintColor, Color tintColor)
    {
        this.go_TintColor = go_TintColor;
        this.tintColor = tintColor;
        this.isDestroyed = false;
    }

    public virtual void LateUpdateMe()
    {

    }

    public virtual void disableTint()
    {

    }

    protected virtual bool checkDestroyed()
    {
        return true;
    }
}

public class TutTintColorImage : TintColorObject
{
    private Image image;
    Color originalColor;

    public TutTintColorImage(Color color, Image image)
        : base(image.gameObject, color)
    {
        this.image = image;
        // Captured before any tint is written, so the wrapper must be built while the image still
        // shows its own colour.
        originalColor = this.image.color;
    }

    public override void disableTint()
    {
        if(!this.checkDestroyed())
        {
            image.color = originalColor;
        }
    }

    public override void LateUpdateMe()
    {
        if (this.checkDestroyed())
        {
            this.isDestroyed = true;
        }
        else
        {
            image.color = this.tintColor;
        }
    }

    protected override bool checkDestroyed()
    {
        // Unity's overloaded == also reports a destroyed image as null, so a component removed
        // from the scene counts as destroyed, while ReferenceEquals catches a real null.
        if (System.Object.ReferenceEquals(this, null) || this.image == null || ReferenceEquals(this.image, null))
        {
            return true;
        }
        return false;
    }
}

public class TutTintColorText : TintColorObject
{
    private Text text;
    /// <summary>
    /// The white default is always replaced by the text's colour in the constructor.
    /// </summary>
    private Color originalColor = Color.white;

    public TutTintColorText(Color color, Text text)
        : base(text.gameObject, color)
    {
        this.text = text;
        originalColor = this.text.color;
    }

    public override void disableTint()
    {
        if (!this.checkDestroyed())
        {
            text.color = originalColor;
        }
    }

    public override void LateUpdateMe()
    {
        if (this.checkDestroyed())
        {
            this.isDestroyed = true;
        }
        else
        {
            text.color = this.tintColor;
        }
    }

    protected override bool checkDestroyed()
    {
        if (System.Object.ReferenceEquals(this, null) || this.text == null || ReferenceEquals(this.text, null))
        {
            return true;
        }
        return false;
    }
}

/// <summary>
/// Wraps a TextMeshPro text, in the world or (TextMeshProUGUI) in the UI.
/// </summary>
public class TutTintColorTextMeshProWorld : TintColorObject
{
    private TMPro.TMP_Text text;
    Color originalColor;

    public TutTintColorTextMeshProWorld(Color color, TMPro.TMP_Text text)
        : base(text.gameObject, color)
    {
        this.text = text;
        originalColor = this.text.color;
    }

    public override void disableTint()
    {
        if (!this.checkDestroyed())
        {
            text.color = originalColor;
        }
    }

    public override void LateUpdateMe()
    {
        if (this.checkDestroyed())
        {
            this.isDestroyed = true;
        }
        else
        { 
            // The tint is rewritten on every call, so colour changes other code makes to the text
            // are overridden while it is tinted.
            text.color = this.tintColor;
        }
    }

    protected override bool checkDestroyed()
    {
        if (System.Object.ReferenceEquals(this, null) || this.text == null || ReferenceEquals(this.text, null))
            return true;
        return false;
    }
}

public class TutTintColorWorld : TintColorObject
{
    private SpriteRenderer spriteRenderer;
    Color originalColor;

    public TutTintColorWorld(Color color, SpriteRenderer spriteRenderer)
        : base(spriteRenderer.gameObject, color)
    {
        this.spriteRenderer = spriteRenderer;
        originalColor = this.spriteRenderer.color;
    }

    public override void disableTint()
    {
        // Restoring is skipped for a destroyed renderer, since there is nothing left to restore.
        if (!this.checkDestroyed())
        {
            this.spriteRenderer.color = originalColor;
        }
    }

    public override void LateUpdateMe()
    {
        if (this.checkDestroyed())
        {
            this.isDestroyed = true;
        }
        else
        {
            spriteRenderer.color = this.tintColor;
        }
    }

    protected override bool checkDestroyed()
    {
        if (System.Object.ReferenceEquals(this, null) || this.spriteRenderer == null || ReferenceEquals(this.spriteRenderer, null))
        {
            return true;
        }
        return false;
    }
}
