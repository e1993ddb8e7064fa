using UnityEngine;
using UnityEngine.UI;

public class BgSoundScript : MonoBehaviour
{
    void Start()
    {
        // Keeps this root object across scene loads; the copy that reopening its own scene adds
        // removes itself, so one plays.
        if ( FindObjectsOfType<BgSoundScript> ( ).Length > 1 ) { Destroy ( gameObject ) ; return ; }
        DontDestroyOnLoad ( gameObject ) ;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

  
}
