using UnityEngine;
using Xunit;

public class GameTests
{
	Game game = Game.Build();

	Vector3 Position => game.player.transform.position;
	Vector3 Tower => game.player.gunTower.transform.localEulerAngles;
	Vector3 View => game.player.cameraBox.transform.eulerAngles;
	Health Health(Component tank) => tank.GetComponent<Health>();
	BaseFSManager.StateMark CannonState => game.cannon.GetComponent<BaseFSManager>().currentStateMark;

	void PlaceAt(float distanceToCannon) => game.player.transform.position = new Vector3(0, 5.5f, 25 - distanceToCannon);

	[Fact]
	public void KeysDriveAndEaseTheEngineSound()
	{
		AudioSource engine = game.player.tankEngineSound;
		game.Play("20 W");
		Assert.Equal(10, Position.z, 3);
		float volume = engine.volume, pitch = engine.pitch;
		Assert.True(volume > 0.8f && pitch > 1f);
		game.Play("10 A");
		Assert.Equal(337.5, game.player.transform.eulerAngles.y, 2);
		game.Play("10 D");
		game.Play("10 S");
		Assert.Equal(5, Position.z, 3);
		Assert.True(engine.volume < volume && engine.pitch < pitch);
	}

	[Fact]
	public void MouseTurnsTheCameraAndTheGunAimsWhereItLooks()
	{
		game.Play("10 mouse:5.63,0");
		Assert.Equal(56.3, View.y, 1);
		Assert.Equal(56.3, Tower.y, 0);
		game.Play("20 W");
		Assert.Equal(Position, game.player.cameraBox.transform.position);

		game.Play("40 mouse:0,-3");
		Assert.Equal(30, View.x, 3);
		Assert.Equal(5, Tower.x, 3);
		Assert.Equal(0, View.z, 3);
		game.Play("40 mouse:0,3");
		Assert.Equal(330, View.x, 3);
	}

	[Fact]
	public void FiringDamagesTheTargetAndTheCannonFiresBack()
	{
		game.Play("1 fire");
		Assert.Equal(40, Health(game.cannon).health);
		Assert.True(game.cannon.GetComponent<UnderAttack>().bulletHitSound.isPlaying);
		PlaceAt(15);
		game.Play("12");
		Assert.Equal(95, Health(game.player).health);

		// Without Health only the hit sound plays.
		UnderAttack wall = new GameObject("Wall").AddComponent<UnderAttack>();
		wall.bulletHitSound = wall.gameObject.AddComponent<AudioSource>();
		wall.OnDamage(game.player.gameObject, 10);
		Assert.True(wall.bulletHitSound.isPlaying);
	}

	[Fact]
	public void CursorLocksOnStartTogglesOnPAndLocksOnFire()
	{
		game.Play("1");
		Assert.True(Screen.lockCursor);
		Assert.False(game.player.joysticks.activeSelf);
		game.Play("1 P");
		Assert.False(Screen.lockCursor);
		game.Play("1 fire");
		Assert.True(Screen.lockCursor);
	}

	[Theory]
	[InlineData("drop")]
	[InlineData("flip")]
	public void FallingIntoTheSeaOrFlippingLosesAfterTheCheck(string fall)
	{
		game.Play("50 " + fall);
		Assert.Equal("playing", game.logic.result);
		game.Play("20");
		Assert.Equal("lost", game.logic.result);
	}

	[Fact]
	public void DyingEndsThePlayerOnceAndIgnoresInput()
	{
		game.Play("1");
		Health(game.player).DecreaseHealth(100);
		Assert.Equal("lost", game.logic.result);
		Assert.False(game.player.tankEngineSound.isPlaying);
		Assert.True(game.player.deadParticleEffect.isPlaying && game.player.tankExposeSound.isPlaying);

		game.logic.isPaused = false;
		game.player.tankEngineSound.Play();
		game.Play("80 W drop");
		Assert.Equal(0, Position.z);
		Assert.True(game.player.tankEngineSound.isPlaying);
	}

	[Fact]
	public void TheWinTriggerWinsOnceAndPausesTheGame()
	{
		game.Play("90 W");
		Assert.Equal("won", game.logic.result);
		float z = Position.z;
		game.Play("10 W P");
		Assert.Equal(z, Position.z);
		Assert.True(Screen.lockCursor);

		game.logic.isPaused = false;
		game.logic.result = "playing";
		game.Play("20 S");
		game.Play("20 W");
		Assert.Equal("playing", game.logic.result);
	}

	[Fact]
	public void CannonHidesAttacksInRangeAndIdlesBeyondTheMargin()
	{
		game.Play("5");
		Assert.Equal(BaseFSManager.StateMark.Hide, CannonState);
		foreach ((float distance, BaseFSManager.StateMark state, bool firing) in new[] {
			(19f, BaseFSManager.StateMark.Attack, true), (21f, BaseFSManager.StateMark.Attack, true),
			(23f, BaseFSManager.StateMark.Idle, false), (21f, BaseFSManager.StateMark.Idle, false), (19f, BaseFSManager.StateMark.Attack, true) })
		{
			PlaceAt(distance);
			game.Play("5");
			Assert.Equal(state, CannonState);
			Assert.Equal(firing, game.cannon.GetComponent<Attack>().attack);
		}
	}

	[Fact]
	public void DestroyedEnemiesDieAndScore()
	{
		PlaceAt(15);
		game.Play("1");
		game.Play("40 fire");
		Assert.Equal(BaseFSManager.StateMark.Dead, CannonState);
		Assert.True(game.cannon.deadParticleEffect.isPlaying);
		Assert.False(game.cannon.GetComponent<Attack>().attack);
		Assert.Equal(1, game.logic.score);

		game.Play("10 mouse:9,0");
		game.Play("40 fire");
		Assert.Equal(0, Health(game.aiTank).health);
		Assert.True(game.aiTank.tankExposeSound.isPlaying);
		Assert.Equal(2, game.logic.score);
	}

	[Fact]
	public void TanksLoadTheirStatsFromTheTable()
	{
		game.Play("1");
		Attack cannon = game.cannon.GetComponent<Attack>(), player = game.player.GetComponent<Attack>();
		Assert.Equal((2, 5, 20f, 2f, 1f, 50), (cannon.bulletRate, cannon.damagePerHit, cannon.attackDistance, cannon.attackInterval, cannon.attackDuration, Health(game.cannon).maxHealth));
		Assert.Equal((5, 10, 100f, 0.5f, 2f, 100), (player.bulletRate, player.damagePerHit, player.attackDistance, player.attackInterval, player.attackDuration, Health(game.player).maxHealth));
		Assert.Equal(60, Health(game.aiTank).maxHealth);
	}

	[Fact]
	public void GizmosKeepTheCameraBoxOnTheTank()
	{
		game.player.cameraBox.transform.position = new Vector3(9, 9, 9);
		Engine.DrawGizmos();
		Assert.Equal(Position, game.player.cameraBox.transform.position);
	}
}
