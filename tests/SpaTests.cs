/*
 * Walks each spa stage by opening its panel and dragging tools onto the girl with press, stay,
 * enter, release and wait commands, checking which tools turn touchable, which layers fade or
 * hide, and when each stage's next button shows.
 */
using UnityEngine;
using Xunit;

public class SpaTests : PlayerTest
{
	[Fact]
	public void WashShampooForFourSecondsThenFoamThenShowerRinses()
	{
		Open("wash");
		// Two seconds of shampoo are too few; a four-second hold makes the foam touchable.
		Run("press wash/shampo", "stay wash/shampo girl/face", "wait 2", "release wash/shampo");
		Assert.False(Touchable("wash/foam"));
		Run("press wash/shampo", "stay wash/shampo girl/face", "wait 4", "release wash/shampo");
		Assert.True(Touchable("wash/foam"));
		// The enter run with 19 leaves the shower untouchable; one more plain enter turns it on.
		Run("press wash/foam", "enter wash/foam girl/face 19", "release wash/foam");
		Assert.False(Touchable("wash/shower"));
		Run("press wash/foam", "enter wash/foam girl/face", "release wash/foam");
		Assert.True(Touchable("wash/shower"));
		Run("press wash/shower", "enter wash/shower girl/face 21");
		Assert.True(Find("wash/waterFall").particleEmitter.emit);
		// Rinsing ends with the dirt fully faded and the water drops fully shown.
		Assert.True(Alpha("girl/dirt") <= 0 && Alpha("girl/waterDrops") >= 1);
		Assert.True(Shown("wash/next"));
		Run("release wash/shower");
		Assert.False(Find("wash/waterFall").particleEmitter.emit);
	}

	[Fact]
	public void DryerDriesTheWaterDropsThenTheTowelWipesTheFaceDrops()
	{
		// The drops are set as the wash stage would leave them, since only the dry panel is opened
		// here.
		Get<UITexture>("girl/waterDrops").alpha = Get<UITexture>("girl/faceDrops").alpha = 1;
		Open("dry");
		// A stay run of 50 is not enough for the towel; a further run of 55 is.
		Run("press dry/dryer", "stay dry/dryer girl/face 50", "release dry/dryer");
		Assert.False(Touchable("dry/towel"));
		Run("press dry/dryer", "stay dry/dryer girl/face 55", "release dry/dryer");
		Assert.True(Touchable("dry/towel"));
		Run("press dry/towel", "enter dry/towel girl/faceDrops 21", "release dry/towel");
		Assert.True(Shown("dry/next"));
		Assert.False(Touchable("dry/towel"));
	}

	[Fact]
	public void CreamFillsTheMaskThenParticlesForFourSecondsThenPimplesGo()
	{
		Open("mask");
		Run("press mask/2");
		Assert.False(Touchable("mask/1"));
		Assert.Equal("Cream/2", Texture("girl/mask"));
		// 3.9 and then 0.2 seconds fall on either side of the four seconds the particles last.
		Run("enter mask/2 girl/mask 20", "release mask/2", "wait 3.9");
		Assert.True(Shown("mask/particles"));
		Assert.False(Shown("mask/next"));
		Run("wait 0.2");
		Assert.False(Shown("mask/particles"));
		Assert.False(Shown("girl/pimples"));
		Assert.Equal("forward", Get<TweenAlpha>("girl/mask").played);
		Assert.True(Shown("mask/next"));
	}

	[Fact]
	public void BrushFoamsTheTeethThenTheShowerRinsesIt()
	{
		Open("teeth");
		Run("press teeth/1", "enter teeth/1 girl/toothPaste 20", "release teeth/1");
		Assert.False(Shown("girl/toothDirt"));
		Assert.True(Shown("teeth/shower"));
		// 90 stays start the water without finishing the rinse; 15 more finish it, reversing the
		// shower's fade and showing next.
		Run("press teeth/shower", "stay teeth/shower girl/toothPaste 90");
		Assert.True(Find("teeth/water").particleEmitter.emit);
		Assert.False(Shown("teeth/next"));
		Run("stay teeth/shower girl/toothPaste 15");
		Assert.Contains("[particles] particles emitting", Output);
		Assert.Equal("reverse", Get<TweenAlpha>("teeth/shower").played);
		Assert.True(Shown("teeth/next"));
	}

	[Fact]
	public void SlicesOnBothEyesFadeAfterThreeSeconds()
	{
		Open("eyes");
		// Slice 3 is pressed and released away from the eyes: it shows its texture, then is locked
		// once slices 1 and 2 cover both eyes.
		Run("press eyes/3", "release eyes/3");
		Assert.Equal("Vegetables/v3", Texture("eyes/3"));
		Run("press eyes/1", "enter eyes/1 girl/eye1", "release eyes/1", "press eyes/2", "enter eyes/2 girl/eye2", "release eyes/2");
		// The slice dropped on the first eye sits at this fixed local position.
		Assert.Equal("(122, 353, 0)", Find("eyes/1").transform.localPosition.ToString());
		Assert.False(Get<UIDragObject>("eyes/2").enabled);
		Assert.False(Touchable("eyes/3"));
		Assert.True(Shown("girl/eye"));
		Run("wait 3");
		Assert.False(Shown("girl/eye"));
		Assert.Equal("forward", Get<TweenAlpha>("eyes/2").played);
		Assert.True(Shown("eyes/next"));
	}

	[Fact]
	public void FinishingTheLookShowsTheFinalPanelAndItsButtons()
	{
		Open("dressup", "done");
		// Done hides the dress-up panel and itself and makes the glasses undraggable as the final
		// panel shows.
		Run("click done");
		Assert.False(Shown("dressup") || Shown("done"));
		Assert.False(Get<UIDragObject>("girl/glasses").enabled);
		Assert.True(Shown("final"));
		Run("click final/buttons");
		Assert.Equal("forward", Get<TweenAlpha>("final/buttons").played);
		Assert.True(Get<TweenPosition>("final/nav").enabled && Get<TweenAlpha>("final/menuBar").enabled);
		Assert.True(Shown("final/bar"));
	}

	[Fact]
	public void ParticlesAreDrawnAtTheirRenderQueue()
	{
		Run("wait 0");
		Material drawn = Get<Renderer>("sparkles/particles").material;
		Assert.Equal(3100, drawn.renderQueue);
		Run("wait 1");
		// Reading the material a second later gives back the same object.
		Assert.Same(drawn, Get<Renderer>("sparkles/particles").material);
	}
}
