/*
 * Puck component that caches its Transform, Rigidbody, inner mesh Transform and MainScript, with
 * physics and collision callbacks.
 */
using UnityEngine;

#nullable disable
public class PuckScript : MonoBehaviour
{
  private Transform thisTransform;
  private Rigidbody thisRigidbody;
  private Transform innerMeshTrans;
  private MainScript mSC;

  private void Start()
  {
  }

  private void FixedUpdate()
  {
  }

  private void OnCollisionEnter(Collision c)
  {
  }
}
