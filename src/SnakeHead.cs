/*
 * Spawns twenty body segments and makes them trail this head along its past path. Every 0.15
 * seconds the head's pose is inserted at the front of two parallel lists, newest first. Each
 * frame, each segment is sent a pose sampled further back in time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SnakeHead : MonoBehaviour
{
    public const float SAMPLE_RATE = 0.15f; //600 * SAMPLE_RATE = 90

    public Transform fire;

    public Transform head;

    public Transform segmentPrefab;

    private List<SnakeBody> segments;

    private List<Vector3> positions;

    private List<Quaternion> rotations;

    private float sampleTime;

    private float pitch;

    // Start is called before the first frame update
    void Start()
    {
        segments = new List<SnakeBody>();
        positions = new List<Vector3>();
        rotations = new List<Quaternion>();

        // One starting pose per segment is seeded at the head's spawn point, so the lists start
        // with twenty entries.
        for ( int i = 0; i < 20; i++)
        {
            var segment = Instantiate(segmentPrefab, transform.position, Quaternion.identity);
            var segmentScript = segment.GetComponent<SnakeBody>();

            positions.Add(transform.position);
            rotations.Add(Quaternion.identity);
            segments.Add(segmentScript);
        }
    }

    // Update is called once per frame
    void Update()
    {
        sampleTime += Time.deltaTime;

        if (sampleTime > SAMPLE_RATE)
        {
            // Subtracting instead of zeroing carries leftover time forward, so samples stay on a
            // 0.15 s grid even when frame times vary.
            sampleTime -= SAMPLE_RATE;
            positions.Insert(0, transform.position);
            rotations.Insert(0, transform.rotation);
        }

        for (int i = 0; i < segments.Count; i++)
        {
            //Duoi ran ruou truoc cai dau (tinh theo index)
            var index = (i + 1) * 25;
            // Segment i reads sample (i+1)*25: segment 0 reads sample 25 and segment 3 reads
            // sample 100. Later segments need older samples, so the loop stops at the first
            // segment whose sample has not been recorded yet.
            if (index >= positions.Count)
                break;
            segments[i].Move(positions[index], rotations[index]);
        }
    }
}
