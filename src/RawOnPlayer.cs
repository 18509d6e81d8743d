/*
 * When the player hits a Follower, drops it from RawController's list and clears the target, so
 * the next Update picks the new first entry.
 */
using UnityEngine;

public class RawOnPlayer : MonoBehaviour {
    RawController goRaw;

    void Start () {
        // goRaw is only set when isNeedRaw is true, which is why the collision handler checks the
        // same flag.
        if (MainGameController.isNeedRaw) {
            goRaw = GameObject.Find ("Raw").GetComponent <RawController> ();
        }
    }

    void OnCollisionEnter (Collision coll) {
        if (coll.gameObject.tag == "Follower") {
            if (MainGameController.isNeedRaw) {
                goRaw.list_targets.Remove (coll.gameObject);
                goRaw.goTarget = null;
            }
        }
    }
}
