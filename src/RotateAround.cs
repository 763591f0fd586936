/*
 * Each frame turns this object to face the target's current position, so it keeps pointing at a
 * moving target.
 */
using UnityEngine;

public class RotateAround : MonoBehaviour
{
    public GameObject target;

    private Vector3 rotAxis;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        rotAxis = target.transform.position - transform.position;
        transform.LookAt(target.transform.position);
    }
}
