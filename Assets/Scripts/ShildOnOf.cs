/// <summary>
/// Holds four screen position and size fields; its Start, Update and Main bodies are empty.
/// </summary>
[System.Serializable]
public class ShildOnOf : UnityEngine.MonoBehaviour
{
    public float posx;
    public float posy;
    public float sizex;
    public float sizey;
    public void Start()
    {

    }

    public void Update()
    {

    }

    public void Main()
    {
    }
}
