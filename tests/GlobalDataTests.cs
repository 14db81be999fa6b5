/*
 * Checks the GlobalData that Scenes.Launch sets up: device model and camera height from the screen
 * size, options and album read from files in persistentDataPath, quest flags, distance scaling,
 * logo and music, and MapFishData's fish lists. Screen sizes and files are set before launching,
 * so the launch sees them.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GlobalDataTests : SceneTest {
	[Fact]
	public void Launch_on_a_tall_screen_without_saved_options_takes_the_defaults() {
		GlobalData data = Launched();

		Assert.Same(data, GlobalData.Instance());
		Assert.Equal(2, data.DeviceModel);
		// On the default 640x1136 screen the half height is 568, half the pixel height; the
		// 768x1024 screen below gives 480, not 512.
		Assert.Equal(568f, data.HalfCameraHeight, 3);
		Assert.Equal(1f, data.option.musicVolume);
		Assert.Equal(-227.2f, data.option.reelPosY, 3);
		Assert.True(data.option.vibration);
		Assert.Equal(0, data.GetEnableFishAlbum());
		Assert.True(data.IsQuestComplete(0));
		Assert.False(data.IsQuestComplete(1));
		data.GameStatus = 2;
		Assert.Equal(1, data.PreGameStatus);
	}

	[Fact]
	public void Launch_on_a_wide_screen_reads_the_saved_options() {
		Screen.width = 768;
		Screen.height = 1024;
		File.WriteAllLines(Path.Combine(Application.persistentDataPath, "option.txt"), new[] { "0.5", "0.25", "10", "-100", "false" });

		GlobalData data = Launched();

		Assert.Equal(3, data.DeviceModel);
		Assert.Equal(480f, data.HalfCameraHeight);
		Assert.Equal(0.5f, data.option.musicVolume);
		Assert.Equal(0.25f, data.option.soundVolume);
		Assert.Equal(10f, data.option.reelPosX);
		Assert.Equal(-100f, data.option.reelPosY);
		Assert.False(data.option.vibration);
	}

	[Fact]
	public void Quest_progress_is_pushed_onto_the_quest_object() {
		GlobalData data = Launched();

		data.SetQuestEnable(0, false);
		data.SetQuestNew(0, true);
		data.SetQuestComplete(2);

		QuestData first = data.GetQuestData(0).GetComponent<QuestData>();
		Assert.False(first.Enabled);
		Assert.True(first.NewQuest);
		Assert.True(first.Completed);
		Assert.True(data.IsQuestComplete(2));
		Assert.False(data.GetQuestData(2).GetComponent<QuestData>().Enabled);
	}

	[Fact]
	public void Fish_album_holds_the_56_fish_and_counts_the_saved_catches() {
		// Fifty zeros followed by 110101 make 56 characters with four 1s, which is the count
		// expected back.
		File.WriteAllText(Path.Combine(Application.persistentDataPath, "album.txt"), new string('0', 50) + "110101");

		GlobalData data = Launched();

		// Fish i is expected at level i % 5, so levels run 0, 1, 2, 3, 4, 0 and so on.
		Assert.Equal(Enumerable.Range(0, 56).Select(i => i % 5), data.GetAllFishData().Select(fish => fish.level));
		Assert.Equal(4, data.GetEnableFishAlbum());
	}

	[Fact]
	public void Distances_scale_to_the_device() {
		Screen.width = 750;
		Screen.height = 1334;

		GlobalData data = Launched();

		Assert.Equal(1334f / 750f, data.GetAspectRatio(), 4);
		// The aspect 1334/750 is about 1.7787, so ConvertPointY(26) is about 30.47 and
		// ConvertRatioPointY(100) about 118.58.
		Assert.Equal(26f * 667f / (320f * 1334f / 750f), GlobalData.ConvertPointY(26f), 3);
		Assert.Equal(100f * 320f * 1334f / 750f / 480f, GlobalData.ConvertRatioPointY(100f), 3);
	}

	[Fact]
	public void Logo_and_music() {
		Time.time = 5f;
		GlobalData data = Scenes.Launch();
		data.logo = new GameObject("Logo");
		LogoStart logoStart = data.logo.AddComponent<LogoStart>();
		AudioSource music = new GameObject("Music").AddComponent<AudioSource>();
		Frames(40);

		data.BackMusic = music;
		data.SetBackMusicVolume(0.3f);
		data.DestroyLogo();

		Assert.Equal(0.3f, music.volume);
		Assert.True(data.logo == null);
		// Time only moves on at a frame's end, so 5 is the time of the first of the 40 frames.
		Assert.Equal(5f, typeof(LogoStart).GetField("startTime", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(logoStart));
	}

	[Fact]
	public void Map_fish_of_a_level_across_all_bands_and_in_one() {
		Scenes.Launch();
		MapFishData map = new GameObject("Map").AddComponent<MapFishData>();
		map.dist_1 = new[] { 0, 5, 1 };
		map.dist_2 = new[] { 5, 10, 2 };
		map.dist_3 = new[] { 15 };
		map.dist_4 = new int[0];
		map.dist_5 = new[] { 20, 0 };
		Engine.Frame();

		// Fish 0, 5, 10, 15 and 20 have level 0. Each is expected once, in first-seen order across
		// the bands. Band 1 (dist_2) alone gives 5 and 10, or 2 for level 2.
		Assert.Equal(new object[] { 0, 5, 10, 15, 20 }, map.GetAllFishes(0).ToArray());
		Assert.Equal(new object[] { 5, 10 }, map.GetFishes(0, 1).ToArray());
		Assert.Equal(new object[] { 2 }, map.GetFishes(2, 1).ToArray());
	}
}
