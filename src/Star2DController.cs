/*
 * Spawns the configured number of 2D star prefabs as children of this object, one per frame, and
 * gives each one the shared camera transform.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Star2DController : MonoBehaviour
{
    public Transform cam;
    public int numOfStars;
    public GameObject star2DPrefab;


    void Start()
    {
        StartCoroutine(SpawnStars());
    }

    IEnumerator SpawnStars()
    {
        for (int i = 0; i < numOfStars; i++)
        {
            GameObject go = Instantiate(star2DPrefab, transform);
            Star2D star = go.GetComponent<Star2D>();
            star.cam = cam;
            // Waiting one frame between spawns spreads the instantiation cost over several frames.
            yield return null;
        } 
    }
}
