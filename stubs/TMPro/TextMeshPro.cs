// Stand-in for TMPro (TextMesh Pro): TMP_Text, TextMeshProUGUI and TextMeshPro, plain holders of their values.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : MaskableGraphic
    {
        [SerializeField] string _text = "";
        public float fontSize = 36f;
        public virtual string text { get => _text; set => _text = value; }
    }

    public class TextMeshProUGUI : TMP_Text { }

    public class TextMeshPro : TMP_Text { }
}
