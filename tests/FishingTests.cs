/*
 * Checks the fishing scene that Scenes.FishingScene builds after Scenes.Launch: which boat is
 * placed under boatPos for a map, which line the game takes from the player's choice, how the
 * drawn line follows the shot, and the lure's flight from cast to rest. Each test sets its input
 * after the scene is built and before the first Engine.Frame wakes its scripts.
 */
using UnityEngine;
using Xunit;

public class FishingTests : SceneTest {
	[Theory]
	[InlineData(0, "Boat0")]
	[InlineData(2, "Boat1")]
	public void Boat_of_the_map_is_placed_under_boatPos(int map, string boat) {
		Scenes.Launch();
		Scenes.FishingScene();
		GameData.Instance().mapIndex = map;
		Engine.Frame();

		Transform boatPos = ((BoatManager)Object.FindObjectOfType(typeof(BoatManager))).boatPos;
		Assert.Equal(boat + "(Clone)", boatPos.GetChild(0).gameObject.name);
		Near(boatPos.position, boatPos.GetChild(0).position);
	}

	[Theory]
	[InlineData(2, 2)]
	[InlineData(-1, 0)]
	public void Line_for_the_game_is_the_players_choice_or_the_first(int chosen, int line) {
		Scenes.Launch();
		Scenes.FishingScene();
		Player.Instance().SetSelectLineID(chosen);
		Engine.Frame();

		Assert.Equal(line, GlobalData.Instance().lineObject.SelectedIndex);
		Assert.Equal(line, GameData.Instance().LineData.id);
		Assert.Equal(100f + 50f * line, GameData.Instance().LineData.CurLength);
	}

	[Fact]
	public void Line_is_drawn_to_the_target_rises_once_shot_and_collapses_on_failure() {
		Scenes.Launch();
		LureShot shot = Scenes.FishingScene();
		Engine.Frame();
		Transform start = shot.lineRender.transform;
		LineRenderer drawn = shot.lineRender.GetComponent<LineRenderer>();

		Assert.Equal(0.55f, start.position.y, 3);
		Assert.Equal(2, drawn.positionCount);
		Near(start.position, drawn.GetPosition(0));
		Near(shot.linePoint.position, drawn.GetPosition(1));
		Frames(60);
		// Sixty frames are 1.2 seconds of game time, by which point the line's start has risen
		// from 0.55 to about 2.5.
		Assert.InRange(start.position.y, 2.5f, 2.56f);
		((GameState)Object.FindObjectOfType(typeof(GameState))).gameState = GameState._State.state_Failed;
		Engine.Frame();
		Near(start.position, drawn.GetPosition(1));
	}

	[Fact]
	public void Lure_is_cast_rises_falls_and_rests_below_minus_2_1() {
		Scenes.Launch();
		LureShot shot = Scenes.FishingScene();
		Frames(5);
		Transform lure = shot.transform.GetChild(1);

		Assert.Equal("Lure0(Clone)", lure.gameObject.name);
		Assert.Null(lure.gameObject.rigidbody);
		Assert.True(lure.forward.y < 0f);
		float peak = 0f;
		// At most 1000 frames (20 seconds at 0.02 each), keeping the highest y reached.
		for (int i = 0; i < 1000 && shot.rigidbody.useGravity; i++) {
			Engine.Frame();
			peak = System.Math.Max(peak, shot.transform.position.y);
		}
		float rest = shot.transform.position.y;
		Frames(10);
		Assert.True(peak > 1f);
		Assert.True(rest < -2.1f);
		Assert.Equal(rest, shot.transform.position.y);
		Near(shot.transform.position, lure.position);
		Near(new Vector3(0f, 0f, 1f), lure.forward);
	}
}
