/*
 * Cycles the renderer's main texture through a, b and c, one every quarter second, after logging
 * the start time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Direction_Blink : MonoBehaviour
{
    public Texture a;
    public Texture b;
    public Texture c;

    void Start()
    {
        print("Starting " + Time.time);

        StartCoroutine(Blink(.25f));
    }

    IEnumerator Blink(float waitTime)
    {
        // The loop never exits on its own. It ends only when the GameObject is deactivated or
        // destroyed.
        while (true)
        {
            yield return new WaitForSeconds(waitTime);
            GetComponent<Renderer>().material.mainTexture = a;
            yield return new WaitForSeconds(waitTime);
            GetComponent<Renderer>().material.mainTexture = b;
            yield return new WaitForSeconds(waitTime);
            GetComponent<Renderer>().material.mainTexture = c;
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
