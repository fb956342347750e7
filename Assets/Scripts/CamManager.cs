/*
 * Switches the camera between two follow scripts on the same object and keeps both aimed at one
 * target. Start caches the SmoothFollow and MouseOrbit components. Update copies target and dist
 * into both every frame, then turns presses of C into a mode of 0, 1 or 2 and enables the matching
 * script.
 */
using UnityEngine;

public class CamManager : MonoBehaviour
{
    SmoothFollow cameraScript;
    MouseOrbit orbitScript;

    public int cameraChangeCount;
    public GameObject target;
    public float dist = 10f;

    void Start()
    {

        cameraScript = this.GetComponent<SmoothFollow>();
        orbitScript = this.GetComponent<MouseOrbit>();



    }


    void Update()
    {

        cameraScript.target = target.transform;
        cameraScript.distance = dist;
        // Height stays at a third of the distance; for example, a dist of 10 gives a height of
        // about 3.33.
        cameraScript.height = dist / 3;

        orbitScript.target = target.transform;
        orbitScript.distance = dist;

        if (Input.GetKeyDown(KeyCode.C))
        {
            cameraChangeCount++;
            if (cameraChangeCount == 3)
            {
                cameraChangeCount = 0;
            }
        }

        // Mode 0 is smooth follow, 1 is mouse orbit, and 2 disables both. A value outside 0–2
        // matches no case and leaves the enabled flags as they were.
        switch (cameraChangeCount)
        {

            case 0:
                {
                    orbitScript.enabled = false;
                    cameraScript.enabled = true;
                    break;
                }

            case 1:
                {
                    orbitScript.enabled = true;
                    cameraScript.enabled = false;
                    break;
                }

            case 2:
                {
                    orbitScript.enabled = false;
                    cameraScript.enabled = false;
                    break;
                }
        }

    }
}
