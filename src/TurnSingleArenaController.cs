using UnityEngine;
using UnityEngine.UI;

public class TurnSingleArenaController : MonoBehaviour
{
    [Header("Text")]
    public Text title;
    public Text turn;

    private static TurnSingleArenaController _instance;
    /// <summary>
    /// The private constructor does not stop Unity from creating this component through the scene.
    /// </summary>
    private TurnSingleArenaController()
    {

    }

    /// <summary>
    /// Looks up the component in the scene only when no instance is stored, and nothing shown ever
    /// assigns _instance otherwise.
    /// </summary>
    public static TurnSingleArenaController instance
    {
        get{
            if(_instance == null)
            {
                _instance = FindObjectOfType<TurnSingleArenaController>();
            }
            return _instance;
        }
    }

    void Start()
    {
        title.text = new TurnSingleArenaLanguage().getText();
        updateUI();
    }

    /// <summary>
    /// Refreshes on every enable, because the turn count may have changed while the widget was
    /// hidden.
    /// </summary>
    void OnEnable()
    {
        updateUI();
    }

    void updateUI()
    {
        int _turn = SingleArenaController.instance.turn;
        this.turn.text = GameUtils.formatNumber(_turn);
    }
}
