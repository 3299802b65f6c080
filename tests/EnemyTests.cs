/*
 * Runs each enemy script's Update frames against a player object at (10,0,0) and checks where the
 * enemy goes and when it is set off. Enemy<T> gives each enemy a collider for touch rays to hit, a
 * Detonator whose explosions count shows it went off, and the player in SFERA_PLAYER, then sends
 * Start; speeds are set after that.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest {
	readonly GameObject player = Thing("Sphere", 10, 0, 0);

	T Enemy<T>(float x = 0, float z = 0) where T : Component, new() {
		T enemy = Make<T>(typeof(T).Name, x, 0, z);
		enemy.gameObject.AddComponent<Collider>();
		enemy.gameObject.AddComponent<Detonator>();
		((dynamic)enemy).SFERA_PLAYER = player;
		enemy.SendMessage("Start");
		return enemy;
	}

	[Fact]
	public void AFollowingEnemyStepsTowardThePlayerAndATouchSetsItOff() {
		var enemy = Enemy<FOLLOW_TouchEnemy>(0, 4);
		enemy.VELOCITA = 1;
		Time.deltaTime = 0.5f;
		Frames(2, "Update");
		// Each frame steps 0.5 on x and 0.5 on z toward the player at (10,0,0): from (0,4), two
		// frames give (1,3).
		Assert.Equal(new Vector3(1, 0, 3), enemy.transform.position);
		TouchAt(5, 5);
		Frames(1, "Update");
		Assert.Equal(0, enemy.GetComponent<Detonator>().explosions);
		// This point lies on the edge of the enemy's unit collider box around (1,3), which the
		// stub raycast counts as a hit.
		TouchAt(1.5f, 2.5f);
		Frames(1, "Update");
		Assert.Equal(1, enemy.GetComponent<Detonator>().explosions);
		Assert.Null(GameObject.Find("FOLLOW_TouchEnemy"));
	}

	[Fact]
	public void ATouchThatBeginsOnAPaczEnemySetsItOff() {
		Component[] enemies = { Enemy<PACZ>(-10), Enemy<PACZ2>(-20), Enemy<PACZ3>(-30) };
		TouchAt(-20, 0, TouchPhase.Moved);
		Frames(1, "Update");
		TouchAt(-20, 0);
		Frames(1, "Update");
		// Neither a Moved touch nor a Began one made before Abilita_TOUCHME is set goes off.
		Assert.Equal(0, enemies[1].GetComponent<Detonator>().explosions);
		foreach (dynamic enemy in enemies) enemy.Abilita_TOUCHME = true;
		Frames(1, "Update");
		// The touch left in place now sets off only PACZ2, the one at x −20.
		Assert.Equal(new[] { 0, 1, 0 }, System.Array.ConvertAll(enemies, e => e.GetComponent<Detonator>().explosions));
		Assert.Equal(Vector3.zero, enemies[1].transform.localScale);
		Assert.Null(GameObject.Find("PACZ2"));
	}

	[Fact]
	public void PaczTurnsAfterMoreThanASecondOfFreeMoves() {
		var enemy = Enemy<PACZ>();
		enemy.VELOCITA = 2;
		Time.deltaTime = 0.25f;
		Frames(5, "Update");
		// Each frame moves VELOCITA × deltaTime = 0.5 along −z; five frames make 1.25 s, past one
		// second, so the sixth moves along −x.
		Assert.Equal(new Vector3(0, 0, -2.5f), enemy.transform.position);
		Frames(1, "Update");
		Assert.Equal(new Vector3(-0.5f, 0, -2.5f), enemy.transform.position);
	}

	[Fact]
	public void PaczTurnsAtItsOwnSpeedButNotWhileBlocked() {
		var enemy = Enemy<PACZ>();
		var blocked = Enemy<PACZ>(5);
		for (int i = 0; i < 60; i++) {
			// Put back each frame, so its moves count as blocked.
			blocked.transform.position = new Vector3(5, 0, 0);
			Frames(1, "Update");
		}
		Assert.True(enemy.transform.position.x < 0);
		Assert.Equal(5, blocked.transform.position.x);
	}

	[Fact]
	public void Pacz2KeepsItsAxisUntilAMoveIsBlocked() {
		var enemy = Enemy<PACZ2>(0, 3);
		enemy.VELOCITA = 1;
		Frames(1, "Update");
		Assert.Equal(new Vector3(0.02f, 0, 3), enemy.transform.position);
		Frames(1, "Update");
		Assert.Equal(new Vector3(0.04f, 0, 3), enemy.transform.position);
		// Back to where the last step began, so that step counts as blocked and the next one is
		// along −z.
		enemy.transform.position = new Vector3(0.02f, 0, 3);
		Frames(1, "Update");
		Assert.Equal(new Vector3(0.02f, 0, 2.98f), enemy.transform.position);
	}

	[Fact]
	public void Pacz3MayChangeAxisEveryTwoSeconds() {
		var enemy = Enemy<PACZ3>(20);
		Time.deltaTime = 1;
		Frames(3, "Update");
		Assert.Equal(new Vector3(20, 0, -1.5f), enemy.transform.position);
		Frames(1, "Update");
		Assert.Equal(new Vector3(19.5f, 0, -1.5f), enemy.transform.position);
	}
}
