/*
 * Tracks whether a Player-tagged collider is inside this trigger by setting a flag on a
 * BotController under the same parent.
 */
using UnityEngine;

public class BotHouseTriggerController : MonoBehaviour {
    void OnTriggerEnter (Collider coll) {
        if (coll.gameObject.tag == "Player") {
            // The search starts at the parent, so the first BotController found there or below
            // gets the flag.
            transform.parent.gameObject.GetComponentInChildren<BotController> ().isPlayerInTeddyHomeCollider = true;
        }
    }

    void OnTriggerExit (Collider coll) {
        if (coll.gameObject.tag == "Player") {
            transform.parent.gameObject.GetComponentInChildren<BotController> ().isPlayerInTeddyHomeCollider = false;
        }
    }
}
