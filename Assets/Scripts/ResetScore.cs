/// <summary>
/// Clicking this object's collider zeroes a fixed set of saved PlayerPrefs values in one pass.
/// </summary>
[System.Serializable]
public class ResetScore : UnityEngine.MonoBehaviour
{
    public void Start()
    {

    }

    /// <summary>
    /// Unity calls this on a mouse press over the object's collider. It writes 0 as an int to 46
    /// keys: "1" to "7", then L1 to L18 and P1 to P18 in pairs, then coins, ShildLvl and BrakeLvl.
    /// Keys not listed here keep their values.
    /// </summary>
    public void OnMouseDown()
    {
        UnityEngine.PlayerPrefs.SetInt("1", 0);
        UnityEngine.PlayerPrefs.SetInt("2", 0);
        UnityEngine.PlayerPrefs.SetInt("3", 0);
        UnityEngine.PlayerPrefs.SetInt("4", 0);
        UnityEngine.PlayerPrefs.SetInt("5", 0);
        UnityEngine.PlayerPrefs.SetInt("6", 0);
        UnityEngine.PlayerPrefs.SetInt("7", 0);
        UnityEngine.PlayerPrefs.SetInt("L1", 0);
        UnityEngine.PlayerPrefs.SetInt("P1", 0);
        UnityEngine.PlayerPrefs.SetInt("L2", 0);
        UnityEngine.PlayerPrefs.SetInt("P2", 0);
        UnityEngine.PlayerPrefs.SetInt("L3", 0);
        UnityEngine.PlayerPrefs.SetInt("P3", 0);
        UnityEngine.PlayerPrefs.SetInt("L4", 0);
        UnityEngine.PlayerPrefs.SetInt("P4", 0);
        UnityEngine.PlayerPrefs.SetInt("L5", 0);
        UnityEngine.PlayerPrefs.SetInt("P5", 0);
        UnityEngine.PlayerPrefs.SetInt("L6", 0);
        UnityEngine.PlayerPrefs.SetInt("P6", 0);
        UnityEngine.PlayerPrefs.SetInt("L7", 0);
        UnityEngine.PlayerPrefs.SetInt("P7", 0);
        UnityEngine.PlayerPrefs.SetInt("L8", 0);
        UnityEngine.PlayerPrefs.SetInt("P8", 0);
        UnityEngine.PlayerPrefs.SetInt("L9", 0);
        UnityEngine.PlayerPrefs.SetInt("P9", 0);
        UnityEngine.PlayerPrefs.SetInt("L10", 0);
        UnityEngine.PlayerPrefs.SetInt("P10", 0);
        UnityEngine.PlayerPrefs.SetInt("L11", 0);
        UnityEngine.PlayerPrefs.SetInt("P11", 0);
        UnityEngine.PlayerPrefs.SetInt("L12", 0);
        UnityEngine.PlayerPrefs.SetInt("P12", 0);
        UnityEngine.PlayerPrefs.SetInt("L13", 0);
        UnityEngine.PlayerPrefs.SetInt("P13", 0);
        UnityEngine.PlayerPrefs.SetInt("L14", 0);
        UnityEngine.PlayerPrefs.SetInt("P14", 0);
        UnityEngine.PlayerPrefs.SetInt("L15", 0);
        UnityEngine.PlayerPrefs.SetInt("P15", 0);
        UnityEngine.PlayerPrefs.SetInt("L16", 0);
        UnityEngine.PlayerPrefs.SetInt("P16", 0);
        UnityEngine.PlayerPrefs.SetInt("L17", 0);
        UnityEngine.PlayerPrefs.SetInt("P17", 0);
        UnityEngine.PlayerPrefs.SetInt("L18", 0);
        UnityEngine.PlayerPrefs.SetInt("P18", 0);
        // ProgresBar.Update reads coins every frame, so this zero shows in the running scene
        // without a reload.
        UnityEngine.PlayerPrefs.SetInt("coins", 0);
        UnityEngine.PlayerPrefs.SetInt("ShildLvl", 0);
        // BrakeLvl is written here as an int, while the number keys in Movement and h write it as
        // a float.
        UnityEngine.PlayerPrefs.SetInt("BrakeLvl", 0);
    }

    public void Main()
    {
    }
}
