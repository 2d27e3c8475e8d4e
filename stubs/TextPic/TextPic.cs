// Stand-in for TextPic (Unity UI asset: text with inline pictures): a plain Text, no pictures.
public class TextPic : UnityEngine.UI.Text
{
}
