/*
 * Drives the map-select screen through simulated frames and checks pointer input, the map camera,
 * and the quads that LinkedSpriteManager builds for its clients. Pointer tests launch, build the
 * map screen, then run 150 frames so the camera's intro glide is over before input is sent.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest {
	/// <summary>
	/// Projects the world position of the pointer's third child to screen coordinates, so presses
	/// land where that child is drawn.
	/// </summary>
	static Vector3 On(MapPointer pointer) => Camera.main.WorldToScreenPoint(pointer.transform.GetChild(2).position);

	[Fact]
	public void Touch_press_and_release_on_a_pointer_choose_its_map() {
		Scenes.Launch();
		MapPointer[] pointers = Scenes.MapScreen();
		Frames(150);

		Touch touch = new Touch { position = On(pointers[1]) };
		pointers[1].gameObject.SendMessage("TouchBegin", touch);
		pointers[1].gameObject.SendMessage("TouchEnded", touch);
		Frames(100);

		Assert.False(pointers[1].mapSelectMan.MapSelecting);
		Assert.Equal(1, GameData.Instance().mapIndex);
		Assert.True(pointers[1].animation.IsPlaying("select"));
		Assert.Equal(2f, pointers[1].animation["select"].speed);
		Near(pointers[1].cam.mapPos[1].position, Camera.main.transform.position);
	}

	[Theory]
	[InlineData(1, 100f)]
	[InlineData(2, 0f)]
	public void Release_away_or_GameStatus_2_chooses_nothing(int gameStatus, float away) {
		// GameStatus is set on the launched data before the reload so the rebuilt map screen sees
		// it. Row 1 keeps status 1 but releases 100 units right of the press, and row 2 releases
		// on the press point.
		Launched().GameStatus = gameStatus;
		Engine.LoadScene(true);
		MapPointer[] pointers = Scenes.MapScreen();
		Frames(150);

		Vector3 at = On(pointers[0]);
		pointers[0].gameObject.SendMessage("MouseButtonDown", at);
		pointers[0].gameObject.SendMessage("MouseButtonUp", at + new Vector3(away, 0f, 0f));

		Assert.True(pointers[0].mapSelectMan.MapSelecting);
		Assert.False(pointers[0].animation.IsPlaying("select"));
	}

	[Fact]
	public void Map_camera_glides_in_zooms_to_a_map_and_back() {
		Scenes.Launch();
		MapSelectCamera cam = Scenes.MapScreen()[0].cam;
		// Read before any frame has run, this position is where the intro glide ends, so it also
		// serves as the rest position.
		Vector3 rest = cam.transform.position;
		Frames(150);
		Near(rest, cam.transform.position);

		cam.SetSelectMap(4);
		Frames(100);
		Near(cam.mapPos[4].position, cam.transform.position);
		cam.ResetCamera();
		cam.SetSelectMap(5);
		Frames(100);
		Near(rest, cam.transform.position);
	}

	[Fact]
	public void Map_chosen_during_the_intro_glide_is_reached() {
		Scenes.Launch();
		MapSelectCamera cam = Scenes.MapScreen()[0].cam;
		Frames(5);
		cam.SetSelectMap(3);
		Frames(100);
		Near(cam.mapPos[3].position, cam.transform.position);
	}

	[Fact]
	public void Block_sprite_corners_follow_their_client_into_the_mesh() {
		LinkedSpriteManager sprites = new GameObject("Sprites").AddComponent<LinkedSpriteManager>();
		GameObject client = new GameObject("Client");
		client.transform.position = new Vector3(1f, 2f, 3f);
		sprites.AddSprite(client, 2f, 1f, false);
		Engine.Frame();

		Assert.Equal(new[] { 0, 3, 2, 0, 2, 1 }, sprites.mesh.triangles);
		Assert.Equal(4, sprites.mesh.uv.Length);
		// Corners are the client offset by half the size: (1,2,3) with width 2 and height 1 puts
		// vertex 0 at (0,2.5,3) and vertex 2 at (2,1.5,3).
		Near(new Vector3(0f, 2.5f, 3f), sprites.mesh.vertices[0]);
		Near(new Vector3(2f, 1.5f, 3f), sprites.mesh.vertices[2]);
		client.transform.position = new Vector3(5f, 5f, 5f);
		Engine.Frame();
		Near(new Vector3(4f, 5.5f, 5f), sprites.mesh.vertices[0]);
	}

	[Fact]
	public void Billboard_sprite_turns_with_the_main_camera() {
		GameObject camera = new GameObject("Camera");
		camera.AddComponent<Camera>();
		camera.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		LinkedSpriteManager sprites = new GameObject("Sprites").AddComponent<LinkedSpriteManager>();
		GameObject client = new GameObject("Client");
		client.transform.position = new Vector3(0f, 0f, 5f);
		sprites.AddSprite(client, 2f, 2f, true);
		Engine.Frame();

		// With the camera turned 90 degrees about y, its right axis is (0,0,-1), so the half-width
		// of 1 runs along z: vertex 0 is (0,0,5) minus right plus up, and vertex 2 is plus right
		// minus up.
		Near(new Vector3(0f, 1f, 6f), sprites.mesh.vertices[0]);
		Near(new Vector3(0f, -1f, 4f), sprites.mesh.vertices[2]);
	}
}
