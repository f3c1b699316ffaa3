using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The wallet and the saved ships are kept in PlayerPrefs, each under its own name, so they are the
/// saved game. Start assigns the static Instance, as AdManager does.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager Instance { get; set; }
    public static PlayerController Player { get; set; } // set by the player's Start.
    public Text infoText;

    public static int TotalCredits { get { return PlayerPrefs.GetInt("TotalCredits"); } set { PlayerPrefs.SetInt("TotalCredits", value); } }
    public static int TotalStormCount { get { return PlayerPrefs.GetInt("TotalStormCount"); } set { PlayerPrefs.SetInt("TotalStormCount", value); } }
    public static int TotalShieldCount { get { return PlayerPrefs.GetInt("TotalShieldCount"); } set { PlayerPrefs.SetInt("TotalShieldCount", value); } }
    public static int BlackFalconSaved { get { return PlayerPrefs.GetInt("BlackFalconSaved"); } set { PlayerPrefs.SetInt("BlackFalconSaved", value); } }
    public static int BlueFalconSaved { get { return PlayerPrefs.GetInt("BlueFalconSaved"); } set { PlayerPrefs.SetInt("BlueFalconSaved", value); } }
    public static int GoldenFalconSaved { get { return PlayerPrefs.GetInt("GoldenFalconSaved"); } set { PlayerPrefs.SetInt("GoldenFalconSaved", value); } }
    public static int RedFalconSaved { get { return PlayerPrefs.GetInt("RedFalconSaved"); } set { PlayerPrefs.SetInt("RedFalconSaved", value); } }
    public static int SilverFalconSaved { get { return PlayerPrefs.GetInt("SilverFalconSaved"); } set { PlayerPrefs.SetInt("SilverFalconSaved", value); } }

    void Start()
    {
        Instance = this;
    }

    public static void ShowInfo(string msg)
    {
        Instance.infoText.text = msg;
    }
}
