// Stand-in for Unity's physics and rendering components (UnityEngine: Rigidbody, Collider,
// WheelCollider, WheelHit, Renderer, Material). Nothing is simulated: a Rigidbody keeps its
// rotation and the forces added in this physics step, and a WheelCollider keeps what the scripts
// set and reports the rpm and ground contact that Host (as the physics would) gives it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
		/// <summary>Each force added this step, with the world point it was applied at.</summary>
		public List<(Vector3 force, Vector3 position)> forces = new List<(Vector3 force, Vector3 position)>();

		public Quaternion rotation { get { return transform.rotation; } }

		public void MoveRotation(Quaternion rot)
		{
			transform.rotation = rot;
		}

		public void AddForceAtPosition(Vector3 force, Vector3 position)
		{
			forces.Add((force, position));
		}
	}

	public class Collider : Component
	{
	}

	public struct WheelHit
	{
		public Vector3 point;
	}

	public class WheelCollider : Collider
	{
		public float radius = 0.5f;
		public float suspensionDistance = 0.3f;
		public float steerAngle;
		public float motorTorque;
		public float brakeTorque;
		public float rpm;
		public bool isGrounded;
		public WheelHit groundHit;

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = groundHit;
			return isGrounded;
		}
	}

	public class Material : Object
	{
		public Color color;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}
}
