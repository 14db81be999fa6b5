/*
 * Builds shop and loading-screen components by hand and runs one frame so their start-up code sees
 * the fields set here. It then checks prices, line upgrades, item-name display, the loading screen
 * and localized materials. Only the tests that read global data call Scenes.Launch first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests : SceneTest {
	[Fact]
	public void Shop_data_takes_free_prices_and_copies_outlive_the_scene() {
		Scenes.Launch();
		ItemData item = new GameObject("Item").AddComponent<ItemData>();
		item.itemInfo = "Bait";
		item.itemInfoK = "K";
		item.bucks = 5;
		item.freeBucks = 2;
		LineData line = new GameObject("Line").AddComponent<LineData>();
		line.bucks = 9;
		line.freeBucks = 3;
		line.length = 120;
		LureData lure = new GameObject("Lure").AddComponent<LureData>();
		lure.bucks = 7;
		lure.freeBucks = 1;
		lure.fishLevelPercent = new[] { 10, 20, 30 };
		Engine.Frame();

		Assert.Equal("Bait", item.ItemInfo);
		Assert.Equal(20, lure.GetPercentFishLevel(1));
		GameObject[] copies = { item.NewCopyData(), line.NewCopyData(), lure.NewCopyData() };
		// The scene load destroys the originals, and Unity's overloaded == reports the destroyed
		// item as null. The copies keep the free prices 2, 3 and 1 in place of the listed bucks.
		Engine.LoadScene(false);

		Assert.True(item == null);
		Assert.Equal(2, copies[0].GetComponent<ItemData>().bucks);
		Assert.Equal(3, copies[1].GetComponent<LineData>().bucks);
		Assert.Equal(120f, copies[1].GetComponent<LineData>().CurLength);
		Assert.Equal(1, copies[2].GetComponent<LureData>().bucks);
	}

	[Fact]
	public void Line_upgrades_to_level_6_with_the_S_class_bonus_and_no_further() {
		LineData line = new GameObject("Line").AddComponent<LineData>();
		line.linename = "Nylon";
		line.tension = 55f;
		line.length = 150;
		line.tensionUpgrade = new[] { 60, 70, 80, 90, 100, 110 };
		Engine.Frame();

		// Setting SClass appends (S) to the name and lifts tension from 55 to 60 at once.
		line.SClass = true;
		Assert.Equal("Nylon(S)", line.linename);
		Assert.Equal(60f, line.tension);
		for (int level = 1; level <= 6; level++)
			Assert.True(line.Upgrade());
		// The level-6 table entry is 110, and with the S-class bonus the expected tension is 121,
		// within three decimal places.
		Assert.Equal(121f, line.tension, 3);
		Assert.False(line.Upgrade());
		Assert.Equal(6, line.UpgradeLevel);
		// Level 2 takes the second table entry, so the expected tension is 70.
		line.SetUpgradeLevel(2);
		Assert.Equal(70f, line.tension);
		line.CurLength = 30f;
		line.SetMaxLength();
		Assert.Equal(150f, line.CurLength);
	}

	static GameObject[] Names(string kind) => new[] { new GameObject(kind + "0"), new GameObject(kind + "1") };

	[Fact]
	public void One_item_name_is_shown_at_a_time() {
		ItemNameManager names = new GameObject("Names").AddComponent<ItemNameManager>();
		names.rodItem = Names("Rod");
		names.lineItem = Names("Line");
		names.lureItem = Names("Lure");
		names.itemItem = Names("Item");
		GameObject[] all = names.rodItem.Concat(names.lineItem).Concat(names.lureItem).Concat(names.itemItem).ToArray();
		Engine.Frame();
		Assert.DoesNotContain(all, go => go.active);

		// Kind 1 with index 1 is lineItem[1]. Showing kind 3 with index 0 must hide it, leaving
		// only itemItem[0] active.
		names.SetActiveName(1, 1);
		names.SetActiveName(3, 0);
		Assert.Equal(new[] { names.itemItem[0] }, all.Where(go => go.active));
		names.DisableActive();
		Assert.DoesNotContain(all, go => go.active);
		names.SetActiveName(2, 1);
		names.AllDisable();
		Assert.DoesNotContain(all, go => go.active);
	}

	[Fact]
	public void Loading_screen_shows_an_English_tip_moves_on_a_wide_screen_and_asks_for_an_ad() {
		// The 768 by 1024 screen is set before launch, and with it the loading object is expected
		// to end up at x = 17.
		Screen.width = 768;
		Screen.height = 1024;
		Scenes.Launch();
		LoadingControl loading = new GameObject("Loading").AddComponent<LoadingControl>();
		loading.tipText = new[] { new TextAsset("K") };
		loading.tipTextEn = new[] { new TextAsset("Tip one"), new TextAsset("Tip two") };
		loading.loadingObject = new GameObject("LoadingObject").transform;
		loading.spTip = new GameObject("Tip").AddComponent<SpriteText>();
		LoadingLine spinner = new GameObject("Spinner").AddComponent<LoadingLine>();
		// The ad counter is read before the frame so the assert can require exactly one new
		// request from the loading screen's start-up.
		int asked = AddMobManager.instance.adsAsked;
		Engine.Frame();

		Assert.Contains(loading.spTip.Text, new[] { "Tip one", "Tip two" });
		Near(new Vector3(17f, 0f, 0f), loading.loadingObject.position);
		Assert.Equal(asked + 1, AddMobManager.instance.adsAsked);
		spinner.Rotate();
		// One Rotate call turns the spinner -2 degrees about y, so its forward vector is the unit
		// z vector rotated by that amount.
		Near(Quaternion.Euler(0f, -2f, 0f) * new Vector3(0f, 0f, 1f), spinner.transform.forward);
	}

	[Fact]
	public void Free_material_in_the_free_version_and_with_en_kr_and_none_without_a_renderer() {
		Material free = new Material(), paid = new Material();
		LocalTexture[] textures = new LocalTexture[3];
		for (int i = 0; i < textures.Length; i++) {
			GameObject go = new GameObject("Texture" + i);
			if (i < 2)
				go.AddComponent<MeshRenderer>().material = paid;
			textures[i] = go.AddComponent<LocalTexture>();
			textures[i].freeMat = free;
			textures[i].paidMat = paid;
			// The first texture has en_kr off and the second has it on, yet both are expected to
			// end with the free material. The third has no renderer, and none is expected to be
			// added.
			textures[i].en_kr = i == 1;
		}
		Engine.Frame();

		Assert.Same(free, textures[0].GetComponent<MeshRenderer>().material);
		Assert.Same(free, textures[1].GetComponent<MeshRenderer>().material);
		Assert.Null(textures[2].GetComponent<MeshRenderer>());
	}
}
