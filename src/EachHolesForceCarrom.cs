/*
 * Caches its world position on Start and exposes a public forStriker flag. PullTarget pairs a
 * Rigidbody with the EachHolesForceCarrom that owns it.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class EachHolesForceCarrom : MonoBehaviour
{
	private Vector3 thisPosition;

	public bool forStriker;

	private void Start()
	{
		thisPosition = transform.position;
	}

	private void OnTriggerEnter(Collider c)
	{
	}
	private void StartPull(ref PullTarget target)
	{
	}
	[StructLayout(LayoutKind.Auto)]
	private struct PullTarget
	{
		public Rigidbody targetRigidbody;

		public EachHolesForceCarrom owner;
	}
}
