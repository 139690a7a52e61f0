/*
 * Moves its object along direction by speed × frame time each Update.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
	public Vector3 direction;
	public float speed = 8;

	void Update()
	{
		transform.position += direction * speed * Time.deltaTime;
	}
}
