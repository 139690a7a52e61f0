/*
 * Chases the target across the XY plane until it is within stopDistance, and picks a diagonal
 * animation trigger from the movement direction. Separately, it fires a bullet toward the target
 * whenever the target is closer than shootingDistance and the cooldown has run out. Every distance
 * and direction uses the enemy's own z in place of the target's, so depth never affects them.
 */
using UnityEngine;

public class EnemyPirat : MonoBehaviour
{
	public Transform target;
	public Vector3 moveDir;
	public Vector3 shootDir;
	public float speed = 3;
	public float stopDistance = 6;
	public float shootingDistance = 10;
	public GameObject bullet;
	public float shotCooldown = 0.5f;
	public float cooldownTimer;
	public Animator anim;

	// Start is called before the first frame update
	void Start()
	{
		anim = GetComponent<Animator>();
	}

	// Update is called once per frame
	void Update()
	{
		if (target != null)
		{
			float distance = Vector3.Distance(transform.position, new Vector3(target.position.x, target.position.y, transform.position.z));
			if (distance > stopDistance)
			{
				moveDir = new Vector3(target.position.x, target.position.y, transform.position.z) - transform.position;
				moveDir = moveDir.normalized;
			}
			else
			{
				// Inside stopDistance the enemy halts but can still shoot, since the default
				// shootingDistance of 10 exceeds 6.
				moveDir = Vector3.zero;
			}
		}
		else
		{
			moveDir = Vector3.zero;
		}
		if (moveDir.magnitude > 0)
		{
			transform.position += moveDir * speed * Time.deltaTime;

			string dirStr = string.Empty;
			// A y of exactly 0 counts as Bottom and an x of 0 as Right, so moving straight right
			// gives "BottomRight".
			if (moveDir.y > 0)
            {
				dirStr += "Top";
            } else
            {
				dirStr += "Bottom";
			}
		
			if (moveDir.x < 0)
			{
				dirStr += "Left";
			}
			else
			{
				dirStr += "Right";
			}
			// A trigger is set only on frames with movement, so a halted enemy keeps its last
			// animation.
			anim.SetTrigger(dirStr);
			
		}

		if (cooldownTimer > 0)
		{
			// The timer may dip below zero; it is only reset when a shot fires.
			cooldownTimer -= Time.deltaTime;
		}

		if (target != null)
		{
			float playerDistance = Vector3.Distance(transform.position, new Vector3(target.position.x, target.position.y, transform.position.z));
			if (playerDistance < shootingDistance && cooldownTimer <= 0)
			{
				shootDir = new Vector3(target.position.x, target.position.y, transform.position.z) - transform.position;
				shootDir = shootDir.normalized;
				GameObject shot = Instantiate(bullet, transform.position, transform.rotation);
				GetComponent<SoundDef>().fire();
				// The bullet is spawned with the enemy's rotation, and its travel direction comes
				// only from this assignment.
				shot.GetComponent<Bullet>().direction = shootDir;
				// With the default 0.5 cooldown, this allows at most about two shots per second.
				cooldownTimer = shotCooldown;
			}
		}
	}
}
