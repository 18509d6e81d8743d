/*
 * Moves this object off any Tree-tagged object it collides with.
 */
using UnityEngine;

public class BonusController : MonoBehaviour {
    void OnCollisionEnter (Collision coll) {
        if (coll.gameObject.tag == "Tree") {
            // Lerp clamps t to 1, so t=10 jumps straight to y 10, with x and z plus 5.
            gameObject.transform.position = Vector3.Lerp (gameObject.transform.position, new Vector3 (gameObject.transform.position.x + 5, 10f, gameObject.transform.position.z + 5), 10);
        }
    }
}
