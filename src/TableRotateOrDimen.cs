/*
 * Sits on the table root. When a miss asks for the next turn, it turns the table a quarter turn
 * about its vertical axis, or a half turn when nextTurn2 is set as well.
 */
using System.Collections;
using UnityEngine;

public class TableRotateOrDimen : MonoBehaviour
{
    public static bool nextTurn, nextTurn2;

    private const float TURN_TIME = 0.5f;

    private MainScript mSC;

    private void Start()
    {
        mSC = MainScript.sInstance;
    }

    private void Update()
    {
        if (nextTurn)
        {
            nextTurn = false;
            StartCoroutine(Turn(nextTurn2 ? 180f : 90f));
            nextTurn2 = false;
        }
    }

    private IEnumerator Turn(float angle)
    {
        mSC.isTableRotating = true;
        Quaternion from = transform.rotation;
        Quaternion to = from * Quaternion.Euler(0f, angle, 0f);
        for (float time = 0f; time < TURN_TIME; time += Time.deltaTime)
        {
            transform.rotation = Quaternion.Lerp(from, to, time / TURN_TIME);
            yield return null;
        }
        transform.rotation = to;
        mSC.isTableRotating = false;
    }

    internal bool canRotate(GameObject g)
    {
        return g == gameObject && !mSC.isTableRotating;
    }
}
