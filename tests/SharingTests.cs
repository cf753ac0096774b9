/*
 * Opens the final panel and bar before each test, then checks the photo, email, Facebook and rate
 * buttons by the files and log lines they leave.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class SharingTests : PlayerTest
{
	/// <summary>
	/// The eight bytes every PNG file begins with.
	/// </summary>
	static readonly byte[] PngSignature = { 137, 80, 78, 71, 13, 10, 26, 10 };

	public SharingTests() => Open("final", "final/bar");

	[Fact]
	public void APhotoIsSavedToTheGalleryThenCaptured()
	{
		// "wait 0" runs a frame, which the save needs because it waits for the end of a frame
		// before writing.
		Run("click final/bar/photo", "wait 0");
		string saved = Regex.Match(Output, @"\[gallery\] saved (.+\.png)").Groups[1].Value;
		Assert.Equal(PngSignature, File.ReadAllBytes(saved).Take(8));
		Assert.Contains("Photo Captured", Output);
	}

	[Fact]
	public void EmailHandsTheScreenshotToTheMailPluginThreeSecondsLater()
	{
		// 2.9 and then 0.2 seconds fall on either side of the three-second delay.
		Run("click final/bar/email", "wait 2.9");
		Assert.DoesNotContain("emailImage", Output);
		Run("wait 0.2");
		string path = Regex.Match(Output, @"MainActivity\.emailImage\(com\.unity3d\.player\.UnityPlayer\.currentActivity, (.+\.png), ").Groups[1].Value;
		Assert.True(File.Exists(path));
	}

	[Fact]
	public void FacebookSignsInThenPostsTheScreenshot()
	{
		Run("click final/bar/facebook", "wait 0");
		Assert.True(FB.IsLoggedIn);
		// The pattern needs the sign-in before the post and a nonzero byte count for the image.
		Assert.Matches(@"signed in[\s\S]*POST me/photos, image MyCreation\.png \([1-9]\d* bytes\)", Output);
		Assert.Contains("Picture Posted", Output);
	}

	[Fact]
	public void RateOpensTheStorePage()
	{
		Run("click menu/rate");
		Assert.Contains("[device] opens market://details?id=", Output);
	}
}
