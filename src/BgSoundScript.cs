using UnityEngine;
using UnityEngine.UI;

public class BgSoundScript : MonoBehaviour
{
    void Start()
    {
        // Keeps this root object across scene loads; reopening its own scene adds another copy.
        DontDestroyOnLoad ( gameObject ) ;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

  
}
