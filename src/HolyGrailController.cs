/*
 * Shows the single-arena point total in a UI text, formatted by GameUtils, on start and on each
 * re-enable, and exposes the scene's controller through a lazily cached static lookup.
 */
using UnityEngine;
using UnityEngine.UI;
public class HolyGrailController: RisingMonoBehaviour
{
    [Header("Text")]
    public Text point;
    private static HolyGrailController _instance;
    private HolyGrailController()
    {
    }
    public static HolyGrailController instance
    {
        get
        {
            if (_instance == null)
            {
                // Searched only while the cache is null, so a missing controller is searched for
                // again on each access.
                _instance = UnityEngine.Object.FindObjectOfType<HolyGrailController>();
            }
            return _instance;
        }
    }
    // Use this for initialization
    void Start()
    {
        updateUI();
    }

    void OnEnable()
    {
        updateUI();
    }

    void updateUI()
    {
        int p = SingleArenaController.instance.point;
        point.text = GameUtils.formatNumber(p);
    }
}
