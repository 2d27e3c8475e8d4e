/*
 * At start, enables the Animator on each wheat item's first child after a separate random 0.1 to 1
 * second delay, so the animations begin out of step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WheatField_S1 : MonoBehaviour
{
    public Transform wheatlist;

    private void Start()
    {
        for (int i = 0; i < wheatlist.childCount; i++)
        {
            GameObject item = wheatlist.GetChild(i).GetChild(0).gameObject;
            StartCoroutine(activeAnimator(item, Random.Range(0.1f, 1f)));
        }
    }

    private IEnumerator activeAnimator(GameObject go, float delay)
    {
        yield return new WaitForSeconds(delay);
        // Stops if the object was destroyed during the wait.
        if (go == null) yield break;
        go.GetComponent<Animator>().enabled = true;
    }
}
