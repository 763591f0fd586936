/*
 * Per-frame component whose public rotationDir and bAnimScale fields can be set in the Unity
 * Inspector.
 */
using UnityEngine;

#nullable disable
public class RotateObject : MonoBehaviour
{
  private Transform thisTransform;
  public Vector3 rotationDir;
  public bool bAnimScale;

  private void Start()
  {
  }

  private void Update()
  {
  }
}
