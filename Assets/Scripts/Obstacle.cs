/// <summary>
/// Plays this object's default animation each time an object tagged Player enters its trigger.
/// </summary>
[System.Serializable]
public class Obstacle : UnityEngine.MonoBehaviour
{
    public void Start()
    {

    }

    public void Update()
    {

    }

    public void OnTriggerEnter(UnityEngine.Collider col)
    {
        if (col.gameObject.tag == "Player")
            animation.Play();
    }

    public void Main()
    {
    }
}
