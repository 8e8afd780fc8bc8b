/*
 * Drives Program.Main as a user would, through redirected standard input and output, and checks
 * the lines it writes: both wheels' steer values, drawn buttons, the opened store page, banner
 * lines and ad-session lines. Each test goes through Run, which prepends the screen size and a
 * load, so each starts from a freshly built scene. Static fields survive a load, so the
 * constructor resets the two that the tests depend on.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// The engine's state and the scripts' statics are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    private const string StorePage = "open https://play.google.com/store/apps/details?id=com.bravilin.driftunderground";

    /// <summary>
    /// xUnit builds a new instance for each test, so these statics are reset before every test.
    /// </summary>
    public JobTests()
    {
        MyAds.closeads = true;
        myAdvertisementManager.bannerView = null;
    }

    /// <summary>
    /// Runs the example as a user does, on an 800 x 600 screen with the scene loaded. The touch
    /// wheel's centre is at (178, 163), the mouse wheel's at (92, 148).
    /// </summary>
    private static string[] Run(string input)
    {
        // SetIn and SetOut stay redirected after the run; Main returns once ReadLine reaches the
        // end of the input.
        var output = new StringWriter();
        Console.SetIn(new StringReader("screen 800 600\nload\n" + input));
        Console.SetOut(output);
        Program.Main();
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// Each "frame" command writes exactly one steer line.
    /// </summary>
    private static string[] Steer(string input) => Run(input).Where(line => line.StartsWith("steer ")).ToArray();

    [Fact]
    public void TouchWheelTurnsWithTheFingerAndReturns()
    {
        // The finger starts 100 px above the centre and moves to 100 px right of it, a quarter
        // turn that reads 0.18. The value holds on the Ended frame, and a 1 s frame brings it back
        // to 0.
        Assert.Equal(
            new[] { "steer touch 0 mouse 0", "steer touch 0.18 mouse 0", "steer touch 0.18 mouse 0", "steer touch 0 mouse 0" },
            Steer("touch 3 Began 178 263\nframe 0.1\ntouch 3 Moved 278 163\nframe 0.1\ntouch 3 Ended 278 163\nframe 0.1\nframe 1\n"));
    }

    [Fact]
    public void MouseWheelTurnsWhileDraggedAndReturns()
    {
        Assert.Equal(
            new[] { "steer touch 0 mouse 0", "steer touch 0 mouse 0.18", "steer touch 0 mouse 0.18", "steer touch 0 mouse 0" },
            Steer("mouse down 92 248\nframe 0.1\nmouse move 192 148\nframe 0.1\nmouse up 192 148\nframe 0.1\nframe 1\n"));
    }

    [Fact]
    public void PromotionOpensTheStoreAndClosesForEveryInstance()
    {
        // GUI.Button flips y against the 600 px screen, so (200, 60) is tested as (200, 540),
        // inside the DOWNLOAD button. The third frame, after a reload, must draw no CLOSE.
        string[] output = Run("mouse up 200 60\nframe 0.1\nmouse up 600 60\nframe 0.1\nload\nframe 0.1\n");

        Assert.Equal(StorePage, output[Array.IndexOf(output, "button \"DOWNLOAD THIS GAME\" at (0, 480, 400, 120)") + 1]);
        Assert.Equal(2, output.Count(line => line.StartsWith("button \"CLOSE\"")));
    }

    [Fact]
    public void BannerIsShownHiddenAndShownAgainWithoutANewRequest()
    {
        // Only the first load writes a "loaded" line; the reload shows the banner again without
        // one.
        Assert.Equal(
            new[] { "banner YOUR_AD_UNIT_ID loaded at Top", "banner shown", "banner hidden", "banner shown" },
            Run("send DestroyBaner\nload\n").Where(line => line.StartsWith("banner ")));
    }

    [Fact]
    public void EachLoadStartsAnAdSession()
    {
        Assert.Equal(
            new[] { "revmob session for Your GameObject name with [Android, YOUR_REVMOB_APP_ID], [IOS, YOUR_REVMOB_APP_ID]" },
            Run("").Where(line => line.StartsWith("revmob ")));
    }

    [Fact]
    public void OnlyTheFingerThatBeganOnTheWheelSteersIt()
    {
        // Finger 1 began off the wheel, finger 2 stays stationary, and finger 3 never began, so
        // none of them turns it.
        Assert.All(
            Steer("touch 1 Began 700 500\nframe 0.1\ntouch 1 Moved 278 163\nframe 0.1\n"
                + "touch 2 Began 178 263\nframe 0.1\ntouch 2 Stationary 178 263\ntouch 3 Moved 278 163\nframe 0.1\n"),
            line => Assert.Equal("steer touch 0 mouse 0", line));
    }

    [Fact]
    public void WheelStopsAtItsLimit()
    {
        // About one and a half turns clockwise, with no single step a half turn, yet the last
        // reading is 1.
        Assert.Equal(
            "steer touch 1 mouse 0",
            Steer("touch 1 Began 178 263\nframe 0.1\n"
                + string.Concat(new[] { "278 163", "179 63", "177 63", "78 163", "178 263", "278 163", "179 63" }
                    .Select(position => $"touch 1 Moved {position}\nframe 0.1\n"))).Last());
    }

    [Fact]
    public void WheelDoesNotTurnWithin20PixelsOfItsCentre()
    {
        Assert.Equal(
            "steer touch 0 mouse 0",
            Steer("touch 1 Began 178 263\nframe 0.1\ntouch 1 Moved 188 163\nframe 0.1\n").Last());
    }

    [Fact]
    public void ReleasedWheelStepsBackAndStopsAtCentre()
    {
        // One 0.1 s frame steps 0.18 back to 0.14, and a 1 s frame stops at 0 without passing it.
        Assert.Equal(
            new[] { "steer touch 0.18 mouse 0", "steer touch 0.14 mouse 0", "steer touch 0 mouse 0" },
            Steer("touch 1 Began 178 263\nframe 0.1\ntouch 1 Ended 278 163\nframe 0.1\nframe 0.1\nframe 1\n").Skip(1));
    }

    [Fact]
    public void ReleaseOutsideThePromotionsButtonsOpensNothing()
    {
        // (400, 500) becomes GUI (400, 100), outside the DOWNLOAD button.
        Assert.DoesNotContain(StorePage, Run("mouse up 400 500\nframe 0.1\n"));
    }
}
