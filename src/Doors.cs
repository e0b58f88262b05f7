using UnityEngine;

public class Doors : MonoBehaviour
{
    
    private Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        // The Animator is looked up once, so this object needs one.
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject == null){
            anim.Play("DoorAnimation");
        } 
    }
}
