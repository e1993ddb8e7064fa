/*
 * Runs a chain of scripted scene steps, each started by a trigger contact. The same component sits
 * on several objects, and OnTriggerEnter picks a branch by comparing this object's name with the
 * entering collider's name. Each branch runs as a Unity coroutine, so its yields spread one step
 * over several seconds while it toggles sprites, colliders, sounds and particles found by name and
 * starts iTween moves and scales. Progress is shared through GameManager.Instance fields:
 * handCount and goForScene7 are set after the last peeling piece, and knifeCount counts finished
 * cuts. Indication, knifePosition and colliderOn are never called directly here; they are named as
 * iTween onComplete callbacks sent to this object, so a finished tween advances the next step.
 * Most steps unlock the next one by enabling its collider only when the current step ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One component shared by many scene objects. The object's own name decides which trigger branch
/// applies, so an object whose name matches no branch reacts only through the fishB test.
/// </summary>
public class Collider1 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }
    /// <summary>
    /// Because it returns IEnumerator, Unity runs OnTriggerEnter as a coroutine, so every contact
    /// starts its own run and several runs can overlap. Later contacts do not cancel earlier waits.
    /// The blocks are separate ifs, apart from the instrument2, instrument3 and instrument4 chain,
    /// so one contact is tested against each block in turn.
    /// </summary>
    private IEnumerator OnTriggerEnter(Collider col)
    {
        // Fires when Cocunut1 enters the object named stoper11. The line tween is paused 0.1 s
        // after contact rather than on the contact frame.
        if (this.gameObject.transform.name == "stoper11" && col.gameObject.transform.name == "Cocunut1")
        {
            yield return new WaitForSeconds(0.1f);
            Debug.Log("enter stoper");
            // iTween.Pause halts, without removing, the tweens running on the object named line.
            iTween.Pause(GameObject.Find("line"));
            // The hand1 hint and the leverOn collider are enabled only here, so the lever takes no
            // contacts before Cocunut1 reaches the stopper.
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("leverOn").GetComponent<BoxCollider>().enabled = true;
        }

        // This block checks only the entering object's name and not this object's, so it runs on
        // any object carrying this script that fishB enters.
        if (col.gameObject.name == "fishB")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("Hit1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            // fishB's own sprite is hidden and the separate fish object is shown in its place.
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("fish").GetComponent<SpriteRenderer>().enabled = true;
            // After 2 s the hand2 hint and the top collider are enabled. Disabling stoper11's
            // collider stops its trigger events, so the Cocunut1 block above cannot fire again.
            yield return new WaitForSeconds(2f);
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("top").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("stoper11").GetComponent<BoxCollider>().enabled = false;
        }
        // Peeling step for the first instrument. 3 s after contact, the touched piece is handled
        // by its name, 1, 2 or 3, and a contact with any other name only logs. peelingCount is
        // read for the log and is not changed here.
        if (this.gameObject.transform.name == "instrument")
        {
            Debug.Log("enter Peeling");
            Debug.Log("count= " + GameManager.Instance.peelingCount);
            yield return new WaitForSeconds(3f);
            // Each piece follows the same order: disable its collider so it cannot trigger again,
            // reparent it to main, wait 0.5 s, move it, wait, shrink it to zero while the matching
            // test object grows to full size, reparent it to CleanedCocunut, then move it to its
            // place there.
            if (col.gameObject.transform.name == "1")
            {
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                col.gameObject.transform.parent = GameObject.Find("main").transform;
                yield return new WaitForSeconds(0.5f);
                // Each instrument branch reuses the names "1", "2" and "3", so the piece is
                // col.gameObject, the one that was touched, and not looked up by name.
                iTween.MoveTo(col.gameObject, iTween.Hash("x", -1.74, "y", -2.4, "z", 0, "speed", 2,
                                                            "easetype", iTween.EaseType.linear));
                // The move above has no islocal key, so its target is in world coordinates, unlike
                // the later moves that are local to the new parent.
                yield return new WaitForSeconds(5f);
                // With speed 400 both scale changes are close to instant, so the piece vanishes as
                // test1 appears.
                iTween.ScaleTo(col.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.ScaleTo(GameObject.Find("test1"), iTween.Hash("x", 1, "y", 1, "z", 1, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(0.1f);
                // The piece is reparented before its last local move so that the target is read
                // relative to CleanedCocunut. Swapping these steps would place it relative to main
                // instead.
                col.gameObject.transform.parent = GameObject.Find("CleanedCocunut").transform;
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", 0.38, "y", 0, "z", 0, "speed", 400,
                                                            "easetype", iTween.EaseType.linear,"islocal",true));

            }
            else if (col.gameObject.transform.name == "2")
            {

                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                col.gameObject.transform.parent = GameObject.Find("main").transform;
                yield return new WaitForSeconds(0.5f);
                // Here islocal is true, so the target is relative to main, the parent set just
                // above.
                iTween.MoveTo(col.gameObject, iTween.Hash("x", -1.39, "y", -2.53, "z", 0, "speed", 1,
                                                              "easetype", iTween.EaseType.linear, "islocal", true));
                // Piece 2 waits 7 s here before shrinking, against 5 s for pieces 1 and 3 of this
                // instrument.
                yield return new WaitForSeconds(7f);
                iTween.ScaleTo(col.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.ScaleTo(GameObject.Find("test2"), iTween.Hash("x", 1, "y", 1, "z", 1, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(0.1f);
                col.gameObject.transform.parent = GameObject.Find("CleanedCocunut").transform;
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", 0.01, "y", -0.04, "z", 0, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));

            }
            else if (col.gameObject.transform.name == "3")
            {
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                col.gameObject.transform.parent = GameObject.Find("main").transform;
                yield return new WaitForSeconds(0.5f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", -0.91, "y", -2.39, "z", 0, "speed", 3,
                                                            "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(5f);
                // The third piece also retires the instrument once the piece has been placed.
                iTween.ScaleTo(col.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.ScaleTo(GameObject.Find("test3"), iTween.Hash("x", 1, "y", 1, "z", 1, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(0.5f);
                col.gameObject.transform.parent = GameObject.Find("CleanedCocunut").transform;
                yield return new WaitForSeconds(0.1f);

                iTween.MoveTo(col.gameObject, iTween.Hash("x", -0.31, "y", 0, "z", 0, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                // The instrument loses its Drag component and is sent to a far local position at
                // speed 40. Indication runs on this object when that move ends, and it does
                // nothing unless handCount is already 1.
                Destroy(GameObject.Find("instrument").GetComponent<Drag>());
                 yield return new WaitForSeconds(0.5f);
                iTween.MoveTo(GameObject.Find("instrument"), iTween.Hash("x", -10.01, "y", -20.01, "z", 0, "speed", 40,
                                                            "easetype", iTween.EaseType.linear, "islocal", true,
                                                             "onComplete", "Indication",
                                                                    "onCompleteTarget", this.gameObject));
                // The collider is turned off only after the exit move has started, while
                // instrument2 disables its own collider before its move.
                GameObject.Find("instrument").GetComponent<BoxCollider>().enabled = false;
            }
            // For pieces 1, 2 and 3 this logs only after all of that piece's waits have passed.
            Debug.Log("executed");
        }

        // Same peeling sequence for instrument2, revealing test4 to test6. The piece tests are
        // separate ifs, but a piece has only one name, so only one runs. The instrument3 and
        // instrument4 blocks are else-if arms of this test.
        if (this.gameObject.transform.name == "instrument2")
        {
            Debug.Log("enter Peeling");
            yield return new WaitForSeconds(3f);
            if (col.gameObject.transform.name == "1")
            {
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                col.gameObject.transform.parent = GameObject.Find("main").transform;
                yield return new WaitForSeconds(0.5f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", -2.63, "y", -2.41, "z", 0, "speed", 3,
                                                            "easetype", iTween.EaseType.linear));
                // As with the first instrument's piece 1, the move above has no islocal key and
                // uses world coordinates.
                yield return new WaitForSeconds(5f);
                iTween.ScaleTo(col.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "speed", 400,
                                                        "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.ScaleTo(GameObject.Find("test4"), iTween.Hash("x", 1, "y", 1, "z", 1, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(0.1f);
                col.gameObject.transform.parent = GameObject.Find("CleanedCocunut").transform;
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", 0.38, "y", 0, "z", 0, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));

            }
            if (col.gameObject.transform.name == "2")
            {

                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                col.gameObject.transform.parent = GameObject.Find("main").transform;
                yield return new WaitForSeconds(0.5f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", -3.01, "y", -2.39, "z", 0, "speed", 3,
                                                              "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(5f);
                iTween.ScaleTo(col.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.ScaleTo(GameObject.Find("test5"), iTween.Hash("x", 1, "y", 1, "z", 1, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(0.1f);
                col.gameObject.transform.parent = GameObject.Find("CleanedCocunut").transform;
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", 0.01, "y", -0.04, "z", 0, "speed", 400,
                                                            "easetype", iTween.EaseType.linear, "islocal", true));

            }
            if (col.gameObject.transform.name == "3")
            {
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                col.gameObject.transform.parent = GameObject.Find("main").transform;
                yield return new WaitForSeconds(0.5f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", -2.17, "y", -2.17, "z", 0, "speed", 2,
                                                              "easetype", iTween.EaseType.linear, "islocal", true));
                // Piece 3 waits 6 s here, against 5 s for the other pieces of instrument2.
                yield return new WaitForSeconds(6f);
                iTween.ScaleTo(col.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "speed", 400,
                                                            "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.ScaleTo(GameObject.Find("test6"), iTween.Hash("x", 1, "y", 1, "z", 1, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(0.5f);
                col.gameObject.transform.parent = GameObject.Find("CleanedCocunut").transform;
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", -0.31, "y", 0, "z", 0, "speed", 400,
                                                        "easetype", iTween.EaseType.linear, "islocal", true));
                // Here Drag removal and the collider disable come before the 0.5 s wait, and the
                // exit move uses easeInOutBack at speed 80.
                Destroy(GameObject.Find("instrument2").GetComponent<Drag>());
                GameObject.Find("instrument2").GetComponent<BoxCollider>().enabled = false;
                 yield return new WaitForSeconds(0.5f);
                iTween.MoveTo(GameObject.Find("instrument2"), iTween.Hash("x", -24.01, "y", -30.01, "z", 0, "speed", 80,
                                                            "easetype", iTween.EaseType.easeInOutBack, "islocal", true,
                                                            "onComplete", "Indication",
                                                                    "onCompleteTarget", this.gameObject));
            }

        }
        else if (this.gameObject.transform.name == "instrument3")
        {
            // Same sequence for instrument3, revealing test7 to test9.
            Debug.Log("enter Peeling");
            Debug.Log("count= " + GameManager.Instance.peelingCount);
            yield return new WaitForSeconds(3f);
            if (col.gameObject.transform.name == "1")
            {
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                col.gameObject.transform.parent = GameObject.Find("main").transform;
                yield return new WaitForSeconds(0.5f);
                // No islocal key here either, so this first move of piece 1 is in world
                // coordinates.
                iTween.MoveTo(col.gameObject, iTween.Hash("x", -3.43, "y", -2.29, "z", 0, "speed", 2,
                                                          "easetype", iTween.EaseType.linear));
                yield return new WaitForSeconds(5f);
                iTween.ScaleTo(col.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.ScaleTo(GameObject.Find("test7"), iTween.Hash("x", 1, "y", 1, "z", 1, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(0.1f);
                col.gameObject.transform.parent = GameObject.Find("CleanedCocunut").transform;
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", 0.38, "y", 0, "z", 0, "speed", 400,
                                                      "easetype", iTween.EaseType.linear, "islocal", true));
            }

            if (col.gameObject.transform.name == "2")
            {

                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                col.gameObject.transform.parent = GameObject.Find("main").transform;
                yield return new WaitForSeconds(0.5f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", -3.8, "y", -2.74, "z", 0, "speed", 3,
                                        "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(7f);
                iTween.ScaleTo(col.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "speed", 400,
                                                            "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.ScaleTo(GameObject.Find("test8"), iTween.Hash("x", 1, "y", 1, "z", 1, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(0.1f);
                col.gameObject.transform.parent = GameObject.Find("CleanedCocunut").transform;
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", 0.01, "y", -0.04, "z", 0, "speed", 400,
                                                         "easetype", iTween.EaseType.linear, "islocal", true));

            }
            if (col.gameObject.transform.name == "3")
            {
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                col.gameObject.transform.parent = GameObject.Find("main").transform;
                yield return new WaitForSeconds(0.5f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", -4.14, "y", -2.22, "z", 0, "speed", 2,
                                                        "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(5f);
                iTween.ScaleTo(col.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.ScaleTo(GameObject.Find("test9"), iTween.Hash("x", 1, "y", 1, "z", 1, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(0.5f);
                col.gameObject.transform.parent = GameObject.Find("CleanedCocunut").transform;
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", -0.31, "y", 0, "z", 0, "speed", 400,
                                                        "easetype", iTween.EaseType.linear, "islocal", true));
                // An extra 1 s wait follows the final placement before instrument3 is retired.
                yield return new WaitForSeconds(1f);
                Destroy(GameObject.Find("instrument3").GetComponent<Drag>());
                GameObject.Find("instrument3").GetComponent<BoxCollider>().enabled = false;
                yield return new WaitForSeconds(0.5f);
                iTween.MoveTo(GameObject.Find("instrument3"), iTween.Hash("x", -18.01, "y", -40.01, "z", 0, "speed", 80,
                                                         "easetype", iTween.EaseType.linear, "islocal", true,
                                                         "onComplete", "Indication",
                                                                    "onCompleteTarget", this.gameObject));

                Debug.Log("executed3");

            }

        }
        else if (this.gameObject.transform.name == "instrument4")
        {
            // Same sequence for instrument4, revealing test10 to test12.
            Debug.Log("enter Peeling");
            Debug.Log("count= " + GameManager.Instance.peelingCount);
            yield return new WaitForSeconds(3f);
            if (col.gameObject.transform.name == "1")
            {
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                col.gameObject.transform.parent = GameObject.Find("main").transform;
                yield return new WaitForSeconds(0.5f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", -2.42, "y", -2.73, "z", 0, "speed", 2,
                                                         "easetype", iTween.EaseType.linear));
                yield return new WaitForSeconds(5f);
                iTween.ScaleTo(col.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.ScaleTo(GameObject.Find("test10"), iTween.Hash("x", 1, "y", 1, "z", 1, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(0.1f);
                col.gameObject.transform.parent = GameObject.Find("CleanedCocunut").transform;
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", 0.38, "y", 0, "z", 0, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));

            }
            if (col.gameObject.transform.name == "2")
            {

                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                col.gameObject.transform.parent = GameObject.Find("main").transform;
                yield return new WaitForSeconds(0.5f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", -4.29, "y", -2.57, "z", 0, "speed", 3,
                                                        "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(7f);
                iTween.ScaleTo(col.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "speed", 400,
                                                    "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.ScaleTo(GameObject.Find("test11"), iTween.Hash("x", 1, "y", 1, "z", 1, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(0.1f);
                col.gameObject.transform.parent = GameObject.Find("CleanedCocunut").transform;
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", 0.01, "y", -0.04, "z", 0, "speed", 400,
                                                         "easetype", iTween.EaseType.linear, "islocal", true));

            }
            if (col.gameObject.transform.name == "3")
            {
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                col.gameObject.transform.parent = GameObject.Find("main").transform;
                yield return new WaitForSeconds(0.5f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", -4.54, "y", -2.36, "z", 0, "speed", 2,
                                                        "easetype", iTween.EaseType.linear, "islocal", true));
                // Piece 3 waits 10 s here, the longest wait of any peeling piece, before
                // shrinking.
                yield return new WaitForSeconds(10f);
                iTween.ScaleTo(col.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.ScaleTo(GameObject.Find("test12"), iTween.Hash("x", 1, "y", 1, "z", 1, "speed", 400,
                                                          "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(0.5f);
                col.gameObject.transform.parent = GameObject.Find("CleanedCocunut").transform;
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(col.gameObject, iTween.Hash("x", -0.31, "y", 0, "z", 0, "speed", 400,
                                                        "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(1f);
                Destroy(GameObject.Find("instrument4").GetComponent<Drag>());
                GameObject.Find("instrument4").GetComponent<BoxCollider>().enabled = false;
                yield return new WaitForSeconds(0.5f);
                iTween.MoveTo(GameObject.Find("instrument4"), iTween.Hash("x", -24.01, "y", -50.01, "z", 0, "speed", 100,
                                                        "easetype", iTween.EaseType.linear, "islocal", true,
                                                        "onComplete", "Indication",
                                                                    "onCompleteTarget", this.gameObject));

                Debug.Log("executed4");
                // goForScene7 and handCount are set only after the fourth instrument's third piece
                // has started its exit move, so Indication shows the hint when that move ends.
                GameManager.Instance.goForScene7 = 1;
                // Both assignments run in the same frame as the MoveTo call above, before any
                // tween frame, so the callback at the end of that move reads the new handCount.
                // goForScene7 is written but not read in this file.
                GameManager.Instance.handCount = 1;

            }

        }
        // stoper12 handles two kinds of contact: the oil tool, which brings in the knife, and the
        // knife itself, once for each cut.
        if (this.gameObject.transform.name == "stoper12")
        {
            if (col.gameObject.transform.name == "istrumentOil")
            {
                // Particles and sound start together at contact. The sprite swaps wait for the two
                // 2.5 s pauses below.
                GameObject.Find("GudGud").GetComponent<ParticleSystem>().Play();
                GameObject.Find("particle").GetComponent<AudioSource>().Play();
                GameObject.Find("Steam").GetComponent<ParticleSystem>().Play();

                yield return new WaitForSeconds(2.5f);

                // After 2.5 s the fish sprite is replaced by the four pieces f11, f22, f33 and
                // f44, which the knife cuts later swap.
                GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("fish").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("f11").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("f22").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("f33").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("f44").GetComponent<SpriteRenderer>().enabled = true;
                yield return new WaitForSeconds(2.5f);
                // The oil is drawn at sorting order 7 and loses Drag before moving to a fixed
                // local position at speed 1.
                GameObject.Find("istrumentOil").GetComponent<SpriteRenderer>().sortingOrder = 7;
                Destroy(GameObject.Find("istrumentOil").GetComponent<Drag>());
                iTween.MoveTo(GameObject.Find("istrumentOil"), iTween.Hash("x", -3.98, "y", 0.19, "z", 0, "speed", 1,
                                                "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(1.5f);
                // The knife is brought in 1.5 s after the oil starts leaving. colliderOn enables
                // its collider only when this move completes.
                GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
                iTween.MoveTo(GameObject.Find("knife"), iTween.Hash("x", 3.2, "y", -1.34, "z", 0, "speed", 5,
                                    "easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "colliderOn",
                                                            "onCompleteTarget", this.gameObject));
            }
            // Each knife contact performs one cut, chosen by knifeCount, which knifePosition
            // raises only when the knife's return move ends. No branch yields between its return
            // MoveTo and the next test, so only one branch runs per contact. Example: with
            // knifeCount 0 the f44 cut runs and its return starts; the count is still 0 when the
            // tests for 1 and 2 are read; only later does knifePosition make it 1.
            if (col.gameObject.transform.name == "knife")
            {
                GameObject.Find("great").GetComponent<AudioSource>().Play();
                // Drag is removed so that the tweens below move the knife; knifePosition adds a
                // Drag back after the return.
                Destroy(GameObject.Find("knife").GetComponent<Drag>());
                yield return new WaitForSeconds(0.1f);
                // The knife is drawn at order 8 while cutting and at 15 after knifePosition runs.
                GameObject.Find("knife").GetComponent<SpriteRenderer>().sortingOrder = 8;
                // Runs only when knifeCount is 0. The first cut swaps f44 for f444.
                if (GameManager.Instance.knifeCount == 0 && GameManager.Instance.knifeCount != 2
                                                          && GameManager.Instance.knifeCount != 1)
                {

                    iTween.MoveTo(GameObject.Find("knife"), iTween.Hash("x", 0.37, "y", 0, "z", 0, "speed", 3,
                                             "easetype", iTween.EaseType.linear, "islocal", true));
                    yield return new WaitForSeconds(0.5f);
                    // A hash with only y moves just that axis, so the knife goes straight down
                    // slowly at speed 0.5.
                    iTween.MoveTo(GameObject.Find("knife"), iTween.Hash("y", -0.49, "speed", 0.5,
                                                        "easetype", iTween.EaseType.linear, "islocal", true));
                    yield return new WaitForSeconds(2f);
                    GameObject.Find("f444").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("f44").GetComponent<SpriteRenderer>().enabled = false;
                    yield return new WaitForSeconds(2f);
                    // The return ends at local (3.2, -1.34), the same point the knife was first
                    // moved to, and knifePosition then raises knifeCount to 1.
                    iTween.MoveTo(GameObject.Find("knife"), iTween.Hash("x", 3.2, "y", -1.34, "z", 0, "speed", 5,
                                                    "easetype", iTween.EaseType.linear, "islocal", true,
                                                              "onComplete", "knifePosition",
                                                                        "onCompleteTarget", this.gameObject));
                    GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("particle").GetComponent<AudioSource>().Play();

                }
                // Runs only when knifeCount is 1. The second cut swaps f33 for f333, with a
                // shorter 1 s pause before the return.
                if (GameManager.Instance.knifeCount == 1 && GameManager.Instance.knifeCount != 0
                                                         && GameManager.Instance.knifeCount != 2)
                {
                    iTween.MoveTo(GameObject.Find("knife"), iTween.Hash("x", 0.65, "y", 0.39, "z", 0, "speed", 3,
                                             "easetype", iTween.EaseType.linear, "islocal", true));
                    yield return new WaitForSeconds(0.5f);
                    iTween.MoveTo(GameObject.Find("knife"), iTween.Hash("y", -0.65, "speed", 0.5,
                                                       "easetype", iTween.EaseType.linear, "islocal", true));
                    yield return new WaitForSeconds(2f);
                    GameObject.Find("f333").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("f33").GetComponent<SpriteRenderer>().enabled = false;
                    yield return new WaitForSeconds(1f);
                    iTween.MoveTo(GameObject.Find("knife"), iTween.Hash("x", 3.2, "y", -1.34, "z", 0, "speed", 5,
                                                     "easetype", iTween.EaseType.linear, "islocal", true,
                                                               "onComplete", "knifePosition",
                                                                         "onCompleteTarget", this.gameObject));
                    GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("particle").GetComponent<AudioSource>().Play();


                }
                // Runs only when knifeCount is 2. The third cut swaps f22 for f222.
                if (GameManager.Instance.knifeCount == 2 && GameManager.Instance.knifeCount != 0
                                                         && GameManager.Instance.knifeCount != 1)
                {
                    Debug.Log("done11");
                    iTween.MoveTo(GameObject.Find("knife"), iTween.Hash("x", 0.96, "y", 0.57, "z", 0, "speed", 3,
                                           "easetype", iTween.EaseType.linear, "islocal", true));
                    yield return new WaitForSeconds(0.5f);
                    iTween.MoveTo(GameObject.Find("knife"), iTween.Hash("y", -0.62, "speed", 0.5,
                                                    "easetype", iTween.EaseType.linear, "islocal", true));
                    yield return new WaitForSeconds(2f);
                    GameObject.Find("f222").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("f22").GetComponent<SpriteRenderer>().enabled = false;
                    yield return new WaitForSeconds(2f);
                    // This return targets x 13.2 instead of 3.2. knifePosition still runs on
                    // arrival and raises knifeCount to 3, which opens the eating step.
                    iTween.MoveTo(GameObject.Find("knife"), iTween.Hash("x", 13.2, "y", -1.34, "z", 0, "speed", 5,
                                                    "easetype", iTween.EaseType.linear, "islocal", true,
                                                             "onComplete", "knifePosition",
                                                                        "onCompleteTarget", this.gameObject));

                    GameObject.Find("GudGud").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("particle").GetComponent<AudioSource>().Play();

                }
            }
        }
        // Eating step. Each piece that enters colliderEat is moved to the same local point and
        // shrunk away, and the next piece's collider is enabled, which gives the order f11, f222,
        // f333, f444. knifePosition enables colliderEat's collider after the third cut.
        if (this.gameObject.transform.name == "colliderEat")
        {
            Debug.Log("enter");
            if (col.gameObject.transform.name == "f11")
            {
                Debug.Log("enter11");
                // The piece's Drag is destroyed before it is tweened. Unlike the knife, no code
                // here adds it back.
                Destroy(col.gameObject.GetComponent<Drag>());
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(GameObject.Find("f11"), iTween.Hash("x", 3.63, "y", 1.27, "z", 0, "speed", 5,
                                                    "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("clear").GetComponent<AudioSource>().Play();
                yield return new WaitForSeconds(1f);
                // Speed 1 makes this shrink visibly gradual, unlike the near-instant peeling
                // scales.
                iTween.ScaleTo(GameObject.Find("f11"), iTween.Hash("x", 0, "y", 0, "z", 0, "speed", 1,
                                                    "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("clear").GetComponent<AudioSource>().Play();
                yield return new WaitForSeconds(5f);

                GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = false;
                // After 5 s the hand5 hint is hidden and f222 is unlocked. f11's collider is
                // enabled again even though f11 is now scaled to zero.
                GameObject.Find("f222").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("f11").GetComponent<BoxCollider>().enabled = true;

            }
            if (col.gameObject.transform.name == "f222")
            {
                Debug.Log("enter22");
                Destroy(col.gameObject.GetComponent<Drag>());
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(GameObject.Find("f222"), iTween.Hash("x", 3.63, "y", 1.27, "z", 0, "speed", 5,
                                                    "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(1f);
                iTween.ScaleTo(GameObject.Find("f222"), iTween.Hash("x", 0, "y", 0, "z", 0, "speed", 1,
                                                    "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("clear").GetComponent<AudioSource>().Play();
                yield return new WaitForSeconds(2f);
                // f222's collider is turned off after f333 is unlocked, so f222 cannot trigger
                // this branch again.
                GameObject.Find("f333").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("f222").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = false;
            }
            if (col.gameObject.transform.name == "f333")
            {
                Debug.Log("enter33");
                Destroy(col.gameObject.GetComponent<Drag>());
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(GameObject.Find("f333"), iTween.Hash("x", 3.63, "y", 1.27, "z", 0, "speed", 5,
                                                    "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("clear").GetComponent<AudioSource>().Play();
                yield return new WaitForSeconds(1f);
                iTween.ScaleTo(GameObject.Find("f333"), iTween.Hash("x", 0, "y", 0, "z", 0, "speed", 1,
                                                    "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(5f);
                // After 5 s f444 is unlocked and f333's collider is turned off.
                GameObject.Find("f444").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("f333").GetComponent<BoxCollider>().enabled = false;
            }
            if (col.gameObject.transform.name == "f444")
            {
                Debug.Log("enter44");
                Destroy(col.gameObject.GetComponent<Drag>());
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(GameObject.Find("f444"), iTween.Hash("x", 3.63, "y", 1.27, "z", 0, "speed", 5,
                                                    "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(1f);
                iTween.ScaleTo(GameObject.Find("f444"), iTween.Hash("x", 0, "y", 0, "z", 0, "speed", 1,
                                                    "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(5f);
                // After the last piece, Button24 moves to y 0.83 over 1 s with a bouncing ease.
                // With no islocal key this y is in world space, and the other axes keep their
                // values.
                iTween.MoveTo(GameObject.Find("Button24"), iTween.Hash("y", 0.83f, "easetype", iTween.EaseType.easeInOutBounce,
                                                                                                                        "time", 1));
                GameObject.Find("fan").GetComponent<AudioSource>().Play();
                GameObject.Find("GudGud").GetComponent<ParticleSystem>().Play();
                GameObject.Find("particle").GetComponent<AudioSource>().Play();



            }
        }

    }

    /// <summary>
    /// Callback named by each instrument's exit tween. It acts only when handCount is 1, which this
    /// file sets only after instrument4's third piece. It then enables btnOff's collider, shows the
    /// hand hint and resets handCount to 0, so later calls do nothing. Exits of the earlier
    /// instruments therefore have no effect unless the flag was already set.
    /// </summary>
    public void Indication()
    {
        if (GameManager.Instance.handCount == 1)
        {
            GameObject.Find("btnOff").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.handCount = 0;
        }
    }
    /// <summary>
    /// Callback for the end of the knife's return move. It counts the finished cut, gives the knife
    /// a Drag component and its collider again, and draws it at order 15 so it sits above the
    /// pieces. Three cuts take knifeCount from 0 to 1, 2 and 3.
    /// </summary>
    public void knifePosition()
    {
        GameManager.Instance.knifeCount++;
        GameObject.Find("knife").AddComponent<Drag>();
        GameObject.Find("knife").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("knife").GetComponent<SpriteRenderer>().sortingOrder = 15;
        // At 3 the hand4 hint is swapped for hand5, f11 becomes the first piece that can be eaten,
        // stoper12 stops taking contacts so no fourth cut can start, and colliderEat starts
        // accepting pieces.
        if (GameManager.Instance.knifeCount == 3)
        {
            GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = true;
            // With looptype loop, hand5 jumps back to its start each time it reaches the target,
            // so the hint repeats until it is hidden.
            iTween.MoveTo(GameObject.Find("hand5"), iTween.Hash("x", -3.61, "y", 0.65, "z", 0, "speed", 2,
                                                    "easetype", iTween.EaseType.linear, "islocal", true,
                                                        "looptype", iTween.LoopType.loop));
            GameObject.Find("f11").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("stoper12").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("colliderEat").GetComponent<BoxCollider>().enabled = true;
        }
    }
    /// <summary>
    /// Callback for the end of the knife's first approach after the oil step. Enabling the knife's
    /// collider here is what lets it trigger stoper12's knife branch.
    /// </summary>
    public void colliderOn()
    {
        GameObject.Find("knife").GetComponent<BoxCollider>().enabled = true;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
