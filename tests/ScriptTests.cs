/*
 * Xunit tests that build objects with Make and advance time with MonoBehaviour.RunFrame, then
 * check what each game script visibly does: shared materials, pooled digits, world spin, booster
 * clips and centred widgets. Objects made by one test stay in the behaviour list, so frames run by
 * later tests still update them.
 */
using System.Reflection;
using HedgehogTeam.EasyTouch;
using Qarth;
using SydaTia.Game;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so that the tests, which share static state, run one at a time.
public class ScriptTests
{
	static T Make<T>() where T : Component, new() => new GameObject("").AddComponent<T>();

	[Fact]
	public void CloudsShareMatSetsOnlyDirectChildren()
	{
		// A Renderer starts with a null sharedMaterial, so null in the assertion means untouched.
		// Only group's two direct children may get the cloud's material; group and the grandchild
		// may not.
		Renderer cloud = Make<Renderer>(), group = Make<Renderer>(), child = Make<Renderer>(), last = Make<Renderer>(), grandChild = Make<Renderer>();
		child.transform.SetParent(group.transform);
		last.transform.SetParent(group.transform);
		grandChild.transform.SetParent(child.transform);
		cloud.sharedMaterial = new Material();
		cloud.gameObject.AddComponent<CloudsShareMat>().CloudGroupList.Add(group);
		// The copy is checked after one frame of zero length, in which each pending Start runs
		// once and then every Update.
		MonoBehaviour.RunFrame(0);
		Assert.Equal(new[] { null, cloud.sharedMaterial, cloud.sharedMaterial, null }, new[] { group.sharedMaterial, child.sharedMaterial, last.sharedMaterial, grandChild.sharedMaterial });
	}

	[Fact]
	public void DigitJumpMgrShowsRecyclesAndReusesDigits()
	{
		PosTools.S.WorldCam = Make<Camera>();
		Transform panel = TopUIPanelMgr.S.GetTopUIPanel().transform;
		DigitJumpMgr.S.ShowJumpDigit(new Vector3(1, 2, 0), 30);
		DigitJumpMgr.S.ShowJumpDigit(default, 7);
		// The camera maps (1, 2, 0) to screen (732, 1344); less the screen centre (540, 960), that
		// is UI (192, 384).
		Assert.Equal(new Vector3(192, 384, 0), panel.GetChild(0).localPosition);
		Assert.Equal("7", panel.GetChild(1).GetComponent<Text>().text);

		GameObject first = panel.GetChild(0).gameObject;
		DigitJumpMgr.S.RecycleObj(first);
		// Recycling the same object twice must pool it only once. Of the next two spawns, one
		// reuses first, now the second child, and the other is new, making three children.
		DigitJumpMgr.S.RecycleObj(first);
		DigitJumpMgr.S.ShowJumpDigit(default, 1);
		DigitJumpMgr.S.ShowJumpDigit(default, 2);
		Assert.Same(first, panel.GetChild(1).gameObject);
		Assert.Equal(3, panel.childCount);

		// After RecycleAllObj, the three spawns must reuse the panel's three objects, since the
		// child count stays at 3.
		DigitJumpMgr.S.RecycleAllObj();
		for (int i = 0; i < 3; i++)
			DigitJumpMgr.S.ShowJumpDigit(default, i);
		Assert.Equal(3, panel.childCount);
	}

	/// <summary>
	/// Starts a touch, zeroes the speed, then drags 108 pixels to the right. The result is whatever
	/// speed the drag set, so 0 means the drag was ignored.
	/// </summary>
	static float SpeedAfterDrag(bool startOverUI = false, bool overUI = false, float deltaTime = 0.05f)
	{
		InputMgr.S.On_TouchStart(new Gesture { overUIElement = startOverUI });
		WorldController.S.RotateSpeed = 0;
		Vector2 move = new Vector2(108, 0);
		InputMgr.S.On_Drag(new Gesture { swipeVector = move, deltaPosition = move, deltaTime = deltaTime, overUIElement = overUI });
		return WorldController.S.RotateSpeed;
	}

	[Fact]
	public void DragSpinsTheWorldUnlessItShouldBeIgnored()
	{
		WorldInputHandler handler = Make<WorldController>().gameObject.AddComponent<WorldInputHandler>();
		ShowBoosterPanel panel = Make<ShowBoosterPanel>();
		// A zero-length frame runs the pending Start calls before any input arrives.
		MonoBehaviour.RunFrame(0);
		Assert.Equal(2, SpeedAfterDrag(), 4); // 108 / 1080 / 0.05
		InputMgr.S.On_TouchUp(new Gesture());
		// Releasing starts the slowdown: after 0.5 s at 1 per second the speed is 1.5, and the
		// world has turned.
		MonoBehaviour.RunFrame(0.5f);
		Assert.NotEqual(System.Numerics.Quaternion.Identity, handler.transform.rotation);
		Assert.Equal(1.5f, WorldController.S.RotateSpeed, 4);
		// Two more seconds exceed the remaining 1.5, and the speed stops at 0 rather than going
		// negative.
		MonoBehaviour.RunFrame(2);
		Assert.Equal(0, WorldController.S.RotateSpeed);
		SpeedAfterDrag();
		// Without a release the speed does not decay, so it is still 2 after a second.
		MonoBehaviour.RunFrame(1);
		Assert.Equal(2, WorldController.S.RotateSpeed, 4);
		// A new touch stops the spin.
		InputMgr.S.On_TouchStart(new Gesture());
		Assert.Equal(0, WorldController.S.RotateSpeed);

		handler.IsEnabled = false;
		float disabled = SpeedAfterDrag();
		handler.IsEnabled = true;
		UIMgr.S.OpenPanel(panel);
		float underPanel = SpeedAfterDrag();
		UIMgr.S.ClosePanel(panel);
		// Each of these drags must leave the speed at 0: with the handler disabled, while a panel
		// is open, when the touch began over UI, when the drag is over UI, and when the drag took
		// no time.
		Assert.Equal(new float[5], new[] { disabled, underPanel, SpeedAfterDrag(startOverUI: true), SpeedAfterDrag(overUI: true), SpeedAfterDrag(deltaTime: 0) });
		// After OnDestroy is sent, the handler must no longer react to drags.
		Object.Destroy(handler.gameObject);
		Assert.Equal(0, SpeedAfterDrag());
	}

	static PlaySkeletonAnim OpenBoosterPanel(params object[] args)
	{
		PlaySkeletonAnim anim = Make<PlaySkeletonAnim>();
		ShowBoosterPanel panel = anim.gameObject.AddComponent<ShowBoosterPanel>();
		// Reflection points the private m_Anim field at the animator on the same GameObject.
		typeof(ShowBoosterPanel).GetField("m_Anim", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(panel, anim);
		UIMgr.S.OpenPanel(panel, args);
		return anim;
	}

	[Fact]
	public void BoosterPanelPlaysTheClipsOfItsTypeThenCloses()
	{
		// Type 0 names the clip speed and type 1 boost. After two one-second frames both panels
		// have closed.
		Assert.Equal("speed", OpenBoosterPanel(0).AnimName);
		MonoBehaviour.RunFrame(1);
		Assert.Equal("boost", OpenBoosterPanel(1).AnimName);
		MonoBehaviour.RunFrame(1);
		Assert.True(UIMgr.S.IsOnlyExistMainUI());

		PlaySkeletonAnim anim = OpenBoosterPanel(2);
		string clips = "";
		// Each entry is read before a 0.5 s frame, so the entries fall at 0 to 2.5 s. Type 2 shows
		// speed for a second, no clip at 1 s, then boost, and the panel closes when boost ends.
		for (int i = 0; i < 6; i++, MonoBehaviour.RunFrame(0.5f))
			clips += anim.AnimName + UIMgr.S.IsOnlyExistMainUI() + " ";
		Assert.Equal("speedFalse speedFalse False boostFalse boostFalse True ", clips);

		// With a type of 7 or with no argument, no clip is named after 3 s, yet the panel stays
		// open. The test closes it so the next case starts with no open panels.
		foreach (object[] args in new[] { new object[] { 7 }, new object[0] })
		{
			anim = OpenBoosterPanel(args);
			MonoBehaviour.RunFrame(3);
			Assert.Null(anim.AnimName);
			Assert.False(UIMgr.S.IsOnlyExistMainUI());
			UIMgr.S.ClosePanel(anim.GetComponent<ShowBoosterPanel>());
		}
	}

	[Fact]
	public void UICenterHelperCentresEachPair()
	{
		Image img = Make<Image>();
		Text label = Make<Text>(), first = Make<Text>(), second = Make<Text>();
		img.preferredWidth = first.preferredWidth = 40;
		label.preferredWidth = second.preferredWidth = 100;
		UICenterHelper.CenterImageWithText(img, label, 10);
		UICenterHelper.CenterTextWithText(first, second, 10);
		// Both pairs have widths 40 and 100 with a gap of 10, so both must get the same positions:
		// -55 for the first widget and -25 for the second.
		Assert.Equal(new[] { -55f, -25, -55, -25 }, new[] { img.transform.localPosition.x, label.transform.localPosition.x, first.transform.localPosition.x, second.transform.localPosition.x });
	}
}
