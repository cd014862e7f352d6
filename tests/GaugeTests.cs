/*
 * Checks the gauge of stage1: its text and fill for a value of A, the stages of A that set the
 * pose, the smash and the spoken lines, and the letter-by-letter typing of serihu. xUnit builds a
 * new instance for each test, so each test starts from a freshly loaded stage1.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GaugeTests : GameTest
{
    public GaugeTests()
    {
        Load("stage1");
    }

    [Fact]
    public void GaugeShowsItsPercentageAndAClampedFill()
    {
        Assert.Equal("20.0%", Get<Text>("hscore").text);
        Assert.Equal(0.2f, Get<Image>("hscore").fillAmount, 1e-4);
        Click("Lbutton");
        Host.Frame();
        // One Lbutton click lifts the text by 0.6, and the fill follows as the percentage over
        // 100, so 20.6% gives 0.206.
        Assert.Equal("20.6%", Get<Text>("hscore").text);
        Assert.Equal(0.206f, Get<Image>("hscore").fillAmount, 1e-4);
        Get<hscore>("hscore").A = 600;
        Host.Frame();
        // At A = 600 the text reads A / 5 percent and passes 100%, while the fill is held at
        // exactly 1.
        Assert.Equal("120.0%", Get<Text>("hscore").text);
        Assert.Equal(1f, Get<Image>("hscore").fillAmount);
    }

    [Fact]
    public void GaugeStagesSetThePoseTheSmashAndTheLinesInTurn()
    {
        hscore hs = Get<hscore>("hscore");
        Text line = Get<Text>("serihu");
        Animator smash = Get<Animator>("shio");
        Host.Run(1.5f);
        hs.A = 200;
        Host.Run(1.5f);
        Assert.Equal(1, Get<Animator>("sotai").GetInteger("sotai"));
        Assert.Equal("2", line.text);
        hs.A = 400;
        Host.Run(1.5f);
        Assert.Equal(2, Get<Animator>("sotai").GetInteger("sotai"));
        Assert.Equal("3", line.text);
        hs.A = 500;
        Host.Frame();
        Assert.True(smash.GetBool("smash"));
        Assert.Equal("4", line.text);
        Host.Run(3f);
        Assert.False(smash.GetBool("smash"));
        Host.Run(4.5f);
        Assert.Equal(495, hs.A);
        Assert.False(smash.GetBool("smash"));
        hs.A = 27;
        Host.Run(5f);
        Assert.Equal(25, hs.A);
        Assert.Equal("5", line.text);

        hs.A = 200;
        Host.Run(1.5f);
        Assert.Equal("6", line.text);
        hs.A = 400;
        Host.Run(1.5f);
        Assert.Equal("7", line.text);
        hs.A = 500;
        Host.Frame();
        Assert.Equal("8", line.text);
    }

    [Fact]
    public void SerihuTypesALetterAtATimeAndIgnoresLinesWhileBusy()
    {
        serihu seri = Get<serihu>("serihu");
        Text line = Get<Text>("serihu");
        seri.serihuText2 = "abc";
        Assert.Equal("1", line.text);
        seri.serihu1();
        Host.Run(0.5f);
        Assert.Equal("1", line.text);

        // 1.2 seconds after load, serihu1 is taken and types serihuText2 at about one letter every
        // 0.1 seconds.
        Host.Run(0.7f);
        seri.serihu1();
        Assert.Equal("a", line.text);
        Host.Run(0.12f);
        Assert.Equal("ab", line.text);
        seri.serihu2();
        Host.Run(0.1f);
        Assert.Equal("abc", line.text);
        // serihu2 is still refused 0.72 seconds after typing began and is taken 1.32 seconds
        // after.
        Host.Run(0.5f);
        seri.serihu2();
        Assert.Equal("abc", line.text);
        Host.Run(0.6f);
        seri.serihu2();
        Assert.Equal("3", line.text);
    }
}
