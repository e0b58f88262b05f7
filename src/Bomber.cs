using UnityEngine;

/// <summary>
/// This holds no behaviour; Start and Update do nothing.
/// </summary>
public class Bomber : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
