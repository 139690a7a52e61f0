/*
 * Builds a pirate with the example helper, sends Update to it alone ten times, then checks where
 * it moved, its last trigger, its shot count and one step of its newest shot.
 */
using UnityEngine;

[TestClass]
public class EnemyPiratTests
{
	[TestMethod]
	public void ChasesAnimatesAndShoots()
	{
		var pirate = Example.Pirate(new Vector3(-8, 0, 5));
		for (int frame = 0; frame < 10; frame++)
		{
			pirate.gameObject.SendMessage("Update");
		}
		var position = pirate.transform.position;
		Assert.AreEqual(6, Vector3.Distance(position, new Vector3(-8, 0, 0)), 0.375);
		Assert.AreEqual("BottomLeft", pirate.anim.trigger);
		Assert.AreEqual(3, pirate.GetComponent<AudioSource>().plays);
		// The loop updated only the pirate, so the newest scene object is an unmoved shot; one
		// update moves it 8 × 0.125 = 1 unit toward -x.
		var shot = GameObject.scene.Last();
		shot.SendMessage("Update");
		Assert.AreEqual(position.x - 1, shot.transform.position.x, 1e-5);
	}
}
