/*
 * While active, turns this object toward a target taken from list_targets. TurnOn and TurnOff show
 * or hide the RawModel object and set the flag together. RawOnPlayer removes followers from the
 * list and clears goTarget.
 */
using UnityEngine;
using System.Collections.Generic;

public class RawController : MonoBehaviour {
    public GameObject goTarget;
    private GameObject goRawModel;
    public bool isRawActive;
    public List<GameObject> list_targets = new List<GameObject>();//сюда будут добавляться все объекты "следователи"

    void Start () {
        // TurnOn and TurnOff use this reference, so they must run after Start.
        goRawModel = GameObject.Find ("RawModel");
    }
    
    void Update () {
        if (isRawActive) {
            // A missing or destroyed target counts as false here, so the first list entry becomes
            // the new target.
            if (!goTarget && list_targets.Count > 0)
                goTarget = list_targets [0];
            if(goTarget) {
                Vector3 vectorToTarget = goTarget.transform.position - transform.position;                
                // The step is 10 radians per second, capped by frame time; the magnitude delta of
                // 0 keeps the direction's length unchanged.
                float speed = 10 * Time.deltaTime;
                Vector3 newDir = Vector3.RotateTowards (transform.forward, vectorToTarget, speed, 0.0F);
                transform.rotation = Quaternion.LookRotation (newDir);
            }
        }
    }

    public void TurnOn () {
        goRawModel.SetActive (true);
        isRawActive  = true;
    }

    public void TurnOff () {
        goRawModel.SetActive (false);
        isRawActive  = false;
    }
}
