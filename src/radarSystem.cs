/*
 * Keeps a radar view above a center object and moves a coloured marker for every registered
 * object, pinning markers of objects beyond radius to the radar's edge. Registration fills two
 * lists in step, so index i of objects and outsideMarks refers to the same target, and removal
 * drops both at that index.
 */
using UnityEngine;
using System.Collections.Generic;

public class radarSystem : MonoBehaviour {

    public GameObject blip;
    public GameObject radarIcon;
    public GameObject radarCamera;
    public GameObject radarCenter;

    public float radius = 10;

    public bool active = true;

    List<GameObject> objects = new List<GameObject>();
    List<GameObject> outsideMarks = new List<GameObject>();

    void Start () {
		if(!active){
            gameObject.SetActive(false);
        }
	}
	
	// Update is called once per frame
	void Update () {
        // With the 90 degree pitch set below, forward points down, so the view sits 100 units
        // above the center.
        transform.position = radarCenter.transform.position - transform.forward * 100;
        transform.rotation = Quaternion.Euler(90, radarCenter.transform.eulerAngles.y, 0);

        for (int i = 0; i < objects.Count; i++)
        {
            if (Vector3.Distance(objects[i].transform.position, radarCenter.transform.position) > radius)
            {
                Vector3 wantedPosition = objects[i].transform.position - radarCenter.transform.position;
                // Example: center at origin, object at (30,0,40) and radius 10 give direction
                // (0.6,0,0.8) and a marker at (6,4,8).
                Vector3 direction = wantedPosition / wantedPosition.magnitude;

                outsideMarks[i].transform.position = radarCenter.transform.position + radius * direction + Vector3.up * 4;
            }
            else
            {
                outsideMarks[i].transform.position = objects[i].transform.position + Vector3.up * 4;
            }
        }
	}

    public void addRadarObject(GameObject obj, Color color)
    {
        objects.Add(obj);
        GameObject outsider = (GameObject)GameObject.Instantiate(blip, obj.transform.position, Quaternion.identity);
        
        outsideMarks.Add(outsider);

        outsider.transform.parent = radarCamera.transform;

        outsider.GetComponent<Renderer>().material.color = color;
        //set outside color
    }

    public void removeRadarObject(GameObject obj)
    {
        // The index is taken before removal so the marker at the same position in outsideMarks is
        // the one destroyed.
        int i = objects.IndexOf(obj);
        objects.Remove(obj);

        Destroy(outsideMarks[i]);
        outsideMarks.RemoveAt(i);
    }

    public void changeObjectColor(GameObject obj, Color color)
    {
        int i = objects.IndexOf(obj);

        outsideMarks[i].GetComponent<Renderer>().material.color = color;
    }
}
