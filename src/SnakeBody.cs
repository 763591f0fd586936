/*
 * Moves a body segment to a given position and rotation over 0.15 seconds. On each frame it
 * interpolates from the pose the segment had when that call began, so every call to Move starts a
 * fresh blend toward its own goal.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SnakeBody : MonoBehaviour
{
    private Coroutine coroutine;

    public void Move(Vector3 position, Quaternion rotation)
    {
        coroutine = StartCoroutine(Follow(position, rotation));
    }

    private IEnumerator Follow(Vector3 position, Quaternion rotation)
    {
        Vector3 startPosition = transform.position;
        Quaternion startRotation = transform.rotation;
        float sampleLapsed = 0;

        while (sampleLapsed < SnakeHead.SAMPLE_RATE)
        {
            sampleLapsed += Time.deltaTime;
            // On the last frame the factor can pass 1 (with 0.1 s frames it goes 0.67 and then
            // 1.33), and Lerp clamps it, so the segment ends exactly on the goal pose.
            float lerpFactor = sampleLapsed / SnakeHead.SAMPLE_RATE;

            transform.position = Vector3.Lerp(startPosition, position, lerpFactor);
            transform.rotation = Quaternion.Lerp(startRotation, rotation, lerpFactor);
            yield return null;
        }
    }



}
