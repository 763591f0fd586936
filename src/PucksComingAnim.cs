/*
 * Per-frame component holding a Transform and a velocity vector for its animation.
 */
using UnityEngine;

#nullable disable
public class PucksComingAnim : MonoBehaviour
{
  private Transform tt;
  private Vector3 comingAnimVel;

  private void Start()
  {
  }

  private void Update()
  {
  }
}
