/*
 * Checks scene objects that act on their own while a level runs, advancing time and reading
 * transforms, object counts and the labels PlayerLoop records.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneTests : GameTest {
	[Fact]
	public void TheTurretTurnsTowardTheChosenPlaneUntilTheGameIsOver() {
		Fly(1, plane: 2);
		Play("wait 2");
		// The precision argument rounds both values to that many decimals: the turret should face
		// yaw 180 to the whole degree, with its pitch near 0.
		Assert.Equal(180, Get<Transform>("Turret").rotation.eulerAngles.y, 0);
		Assert.Equal(0, Get<Transform>("Turret").rotation.eulerAngles.x, 1);
		Play("enter Boundaries_Script Player2", "wait 11");
		Assert.Equal(1, Get<GameUI>("GameUI").Mode);
		Get<Transform>("Player2").position = new Vector3(100, 50, 0);
		Play("wait 1");
		// Once Mode is 1 the turret stops tracking, so moving the plane leaves its yaw at 180.
		Assert.Equal(180, Get<Transform>("Turret").rotation.eulerAngles.y, 0);
	}

	[Fact]
	public void TheShipSailsToItsWaypointAndTheRotorSpins() {
		Fly(1);
		var ship = Get<Transform>("Ship").position.z;
		var rotor = Get<Transform>("Rotor").rotation.eulerAngles.y;
		Play("wait 1");
		Assert.Equal(3, Get<Transform>("Ship").position.z - ship, 2);
		Assert.Equal(100, Get<Transform>("Rotor").rotation.eulerAngles.y - rotor, 1);
	}

	[Fact]
	public void TheSpawnerAddsAnEnemyPlaneAtOnceAndEvery12Seconds() {
		Fly(1);
		int Planes() => PlayerLoop.objects.Count(g => g.name == "EnemyPlane(Clone)");
		Assert.Equal(1, Planes());
		// The second plane appears between 11.9 and 12.1 s, after the first spawned at start.
		Play("wait 11.9");
		Assert.Equal(1, Planes());
		Play("wait 0.2");
		Assert.Equal(2, Planes());
		Assert.NotNull(Get<AIController>("EnemyPlane(Clone)"));
	}

	[Fact]
	public void OnlyTheFlownPlanesMarkerShows() {
		Fly(1, plane: 2);
		Assert.True(On("Marker2") && !On("Marker1") && !On("Marker3"));
	}

	[Fact]
	public void TheFrameRateLabelShowsTheLastFrame() {
		Fly(1);
		Assert.Equal(new[] { "50" }, PlayerLoop.labels);
	}

	[Fact]
	public void PlanesCarryTheControllersTheyRequire() {
		Fly(1);
		Assert.NotNull(Get<AIController>("Enemy"));
		Assert.NotNull(Get<PlayerManager>("Player1"));
	}
}
