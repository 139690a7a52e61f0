// Plays the Unity engine's part.
using UnityEngine;

var pirate = Example.Pirate(new Vector3(10, 4, 0));
for (int frame = 1; frame <= 20; frame++)
{
	// ToList copies the scene first because an Update that creates a GameObject adds it to the
	// scene, and changing a list inside a foreach over it throws.
	foreach (var gameObject in GameObject.scene.ToList())
	{
		gameObject.SendMessage("Update");
	}
	Console.WriteLine($"{frame}: x {pirate.transform.position.x:F2} y {pirate.transform.position.y:F2} {pirate.anim.trigger} shots {pirate.GetComponent<AudioSource>().plays}");
}

public static class Example
{
	public static EnemyPirat Pirate(Vector3 targetPosition)
	{
		var body = new GameObject();
		body.AddComponent<Animator>();
		// The SoundDef plays this AudioSource, so each shot raises the plays count printed below.
		body.AddComponent<SoundDef>().fireSound = body.AddComponent<AudioSource>();
		var pirate = body.AddComponent<EnemyPirat>();
		pirate.target = new GameObject().transform;
		pirate.target.position = targetPosition;
		pirate.bullet = new GameObject();
		pirate.bullet.AddComponent<Bullet>();
		// Start is sent only after target and bullet are set, so it can read both.
		body.SendMessage("Start");
		return pirate;
	}
}
