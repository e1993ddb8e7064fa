/*
 * Lets the pointer drag a collider-bearing object and snaps it back on release, and also works a
 * lever that starts or stops a conveyor scene. A press stores the cursor-to-object offset and the
 * pressed position in the shared GameManager singleton. A drag keeps the object under the cursor
 * by that offset, and a release restores the stored position, so the object never stays where it
 * was dropped. Each phase raises its own event for outside listeners. Pressing leverOff starts
 * looping tweens on line and the wheels; pressing leverOn swaps the sprites back and pauses the
 * wheels a tenth of a second later.
 */
using System;
using System.Collections;
using UnityEngine;


/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so this
/// guarantees one exists; the lever branches disable it to stop further clicks.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
 
    private bool isDrag ; 

 

    /// <summary>
    /// Its z is the depth passed to ScreenToWorldPoint in both OnMouseDown and OnMouseDrag, so the
    /// two conversions land on the same plane and the offset stays consistent between them.
    /// </summary>
    private Vector3 screenPoint;

    /// <summary>
    /// World-space vector from the cursor's point to the object's position at press time; adding it
    /// back during the drag keeps the grab point under the cursor instead of jumping the object's
    /// pivot to it.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// The down event fires after the offset is taken and before the press position is stored; the
    /// move event fires on every drag frame, and the up event fires just before the object snaps
    /// back.
    /// </summary>
    public event Action ActionDownEvent ;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;


    void OnMouseDown ( )
	{
        // Example: an object at (2,1,0) and a cursor mapping to (1.5,0.5,0) give an offset of
        // (0.5,0.5,0), which OnMouseDrag adds to each later cursor point.
        offset =  gameObject.transform.position - Camera.main.ScreenToWorldPoint ( new Vector3 ( Input.mousePosition.x , Input.mousePosition.y , screenPoint.z ) );
        // Hidden while held and shown again in OnMouseUp, so the dragged object stands in for the
        // pointer.
        Cursor.visible = false ;
        if ( ActionDownEvent != null )
        {
            ActionDownEvent( );
        }

        isDrag = true ;

        // Stored in the singleton rather than in a field, so one value serves every Drag instance;
        // OnMouseUp reads it back, which assumes only one object is pressed at a time.
        GameManager.Instance.is_old_position = gameObject.transform.position;

        //..................Lever Off Click.............
        

        if (gameObject.transform.name == "leverOff")
        {
            // The lever branches run after the drag setup above, so a lever is also dragged and
            // returns to its press position on release.
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            // Disabling this object's collider and sprite makes leverOff unclickable and invisible
            // until the leverOn branch re-enables both.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("leverOn").GetComponent<SpriteRenderer>().enabled = true;
            // Resume first lets a tween that was paused earlier continue; the MoveTo then adds a
            // looping linear slide of line to local x 3.9 at 3 units per second.
            iTween.Resume(GameObject.Find("line"));
            iTween.MoveTo(GameObject.Find("line"), iTween.Hash("x", 3.9f,
                                  "speed", 3.0f,
                                  "easetype", iTween.EaseType.linear,
                                   "islocal", true,
                                   "looptype", iTween.LoopType.loop));

            // Each of the nineteen wheel objects, wheel and wheel (1) through wheel (18), is
            // resumed here and then given a rotation below, matching the set that offWheels
            // pauses.
            iTween.Resume(GameObject.Find("wheel"));
            iTween.Resume(GameObject.Find("wheel (1)"));
            iTween.Resume(GameObject.Find("wheel (2)"));
            iTween.Resume(GameObject.Find("wheel (3)"));
            iTween.Resume(GameObject.Find("wheel (4)"));
            iTween.Resume(GameObject.Find("wheel (5)"));
            iTween.Resume(GameObject.Find("wheel (6)"));
            iTween.Resume(GameObject.Find("wheel (7)"));
            iTween.Resume(GameObject.Find("wheel (8)"));
            iTween.Resume(GameObject.Find("wheel (9)"));
            iTween.Resume(GameObject.Find("wheel (10)"));
            iTween.Resume(GameObject.Find("wheel (11)"));
            iTween.Resume(GameObject.Find("wheel (12)"));
            iTween.Resume(GameObject.Find("wheel (13)"));
            iTween.Resume(GameObject.Find("wheel (14)"));
            iTween.Resume(GameObject.Find("wheel (15)"));
            iTween.Resume(GameObject.Find("wheel (16)"));
            iTween.Resume(GameObject.Find("wheel (17)"));
            iTween.Resume(GameObject.Find("wheel (18)"));

            // A -45 degree z step with linear ease and looptype loop makes each wheel turn
            // steadily around z at speed 100, with no pause between cycles.
            iTween.RotateBy(GameObject.Find("wheel"), iTween.Hash("z", -45.0F, "speed", 100f,
                                                                           "looptype", iTween.LoopType.loop,
                                                                           "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("wheel (1)"), iTween.Hash("z", -45.0F, "speed", 100f,
                                                                           "looptype", iTween.LoopType.loop,
                                                                           "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("wheel (2)"), iTween.Hash("z", -45.0F, "speed", 100f,
                                                                           "looptype", iTween.LoopType.loop,
                                                                           "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("wheel (3)"), iTween.Hash("z", -45.0F, "speed", 100f,
                                                                           "looptype", iTween.LoopType.loop,
                                                                           "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("wheel (4)"), iTween.Hash("z", -45.0F, "speed", 100f,
                                                                           "looptype", iTween.LoopType.loop,
                                                                           "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("wheel (5)"), iTween.Hash("z", -45.0F, "speed", 100f,
                                                                           "looptype", iTween.LoopType.loop,
                                                                           "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("wheel (6)"), iTween.Hash("z", -45.0F, "speed", 100f,
                                                                           "looptype", iTween.LoopType.loop,
                                                                           "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("wheel (7)"), iTween.Hash("z", -45.0F, "speed", 100f,
                                                                           "looptype", iTween.LoopType.loop,
                                                                           "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("wheel (8)"), iTween.Hash("z", -45.0F, "speed", 100f,
                                                                           "looptype", iTween.LoopType.loop,
                                                                           "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("wheel (9)"), iTween.Hash("z", -45.0F, "speed", 100f,
                                                                           "looptype", iTween.LoopType.loop,
                                                                           "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("wheel (10)"), iTween.Hash("z", -45.0F, "speed", 100f,
                                                                           "looptype", iTween.LoopType.loop,
                                                                           "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("wheel (11)"), iTween.Hash("z", -45.0F, "speed", 100f,
                                                                           "looptype", iTween.LoopType.loop,
                                                                           "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("wheel (12)"), iTween.Hash("z", -45.0F, "speed", 100f,
                                                                           "looptype", iTween.LoopType.loop,
                                                                           "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("wheel (13)"), iTween.Hash("z", -45.0F, "speed", 100f,
                                                                         "looptype", iTween.LoopType.loop,
                                                                         "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("wheel (14)"), iTween.Hash("z", -45.0F, "speed", 100f,
                                                                          "looptype", iTween.LoopType.loop,
                                                                          "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("wheel (15)"), iTween.Hash("z", -45.0F, "speed", 100f,
                                                                           "looptype", iTween.LoopType.loop,
                                                                           "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("wheel (16)"), iTween.Hash("z", -45.0F, "speed", 100f,
                                                                           "looptype", iTween.LoopType.loop,
                                                                           "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("wheel (17)"), iTween.Hash("z", -45.0F, "speed", 100f,
                                                                           "looptype", iTween.LoopType.loop,
                                                                           "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("wheel (18)"), iTween.Hash("z", -45.0F, "speed", 100f,
                                                                           "looptype", iTween.LoopType.loop,
                                                                           "easetype", iTween.EaseType.linear));

            StartCoroutine(changeCocunuts());
            
        }

        //........................Lever on Click....................
        if (gameObject.transform.name == "leverOn")
        {
            // Mirrors the leverOff branch, but turns leverOff's collider back on with its sprite, so
            // the line can be run again.
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("leverOff").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("leverOff").GetComponent<BoxCollider>().enabled = true;
            
            // The wheels are paused by a coroutine a tenth of a second after the press rather than
            // at once; only the wheel tweens are paused, not the one on line.
            StartCoroutine(offWheels());
        }

    }


  

    /// <summary>
    /// Called each frame while the button stays held after a press on this collider; it converts
    /// the current cursor to world space at the same depth and adds the stored offset.
    /// </summary>
    void OnMouseDrag()
    {
        var cursorPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        var cursorPositionInWorld = Camera.main.ScreenToWorldPoint(cursorPos);

        Vector3 point = cursorPositionInWorld + offset;

        // The position is set directly each frame, with no smoothing, so the object tracks the
        // cursor exactly.
        transform.position = point;



        if ( ActionMoveEvent != null )
        {
            ActionMoveEvent( );  
        }

      
    }

  
    /// <summary>
    /// Restores the cursor and raises the up event before snapping back, so listeners still see the
    /// dropped position on transform.
    /// </summary>
    void OnMouseUp ( )
	{
        Cursor.visible = true ;

        if ( ActionUpEvent != null )
        {
            ActionUpEvent( );
        }

        // Every release returns the object to where it was pressed, so a drag never leaves a
        // lasting move.
        gameObject.transform.position = GameManager.Instance.is_old_position;
    }

    
    /// <summary>
    /// Pauses the same nineteen wheel tweens that the leverOff branch resumes, so pressing leverOff
    /// again lets them continue.
    /// </summary>
    IEnumerator offWheels()
    {
        // Because of the 0.1 second wait, the wheels keep turning briefly after leverOn is
        // pressed.
        yield return new WaitForSeconds(0.1f);
        iTween.Pause(GameObject.Find("wheel"));
        iTween.Pause(GameObject.Find("wheel (1)"));
        iTween.Pause(GameObject.Find("wheel (2)"));
        iTween.Pause(GameObject.Find("wheel (3)"));
        iTween.Pause(GameObject.Find("wheel (4)"));
        iTween.Pause(GameObject.Find("wheel (5)"));
        iTween.Pause(GameObject.Find("wheel (6)"));
        iTween.Pause(GameObject.Find("wheel (7)"));
        iTween.Pause(GameObject.Find("wheel (8)"));
        iTween.Pause(GameObject.Find("wheel (9)"));
        iTween.Pause(GameObject.Find("wheel (10)"));
        iTween.Pause(GameObject.Find("wheel (11)"));
        iTween.Pause(GameObject.Find("wheel (12)"));
        iTween.Pause(GameObject.Find("wheel (13)"));
        iTween.Pause(GameObject.Find("wheel (14)"));
        iTween.Pause(GameObject.Find("wheel (15)"));
        iTween.Pause(GameObject.Find("wheel (16)"));
        iTween.Pause(GameObject.Find("wheel (17)"));
        iTween.Pause(GameObject.Find("wheel (18)"));
    }

    IEnumerator changeCocunuts()
    {
        yield return new WaitForSeconds(1f);
    }
}
