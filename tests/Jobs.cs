using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test a job of ../shared/DESIGN.md, played through the scenes that example/ builds.
public class Jobs
{
    public Jobs()
    {
        // A new run of the game.
        HomePage.isFirst = true;
        Scenes.start();
    }

    static void play(params string[] commands)
    {
        foreach (string c in commands)
        {
            Scenes.command(c);
        }
    }

    static T get<T>(string name) => Scenes.find(name).GetComponent<T>();

    static string pic(string name) => get<Image>(name).sprite.texture.name;

    // "wenTi_1" of "pic/multiplePage/wenTi_1/pan/3".
    static string group(string path) => path.Split('/')[2];

    static int rightButton() => Enumerable.Range(0, 4).Single(i => group(pic("btn" + i)) == group(pic("tiMu")));

    // Drags a picture of the receive page onto the target of its own group, or onto the other.
    static void dragOnto(string picture, bool own)
    {
        GameObject target = new[] { "ti0", "ti1" }.Select(Scenes.find).Single(t => (group(pic(t.name + "/tiMap")) == group(pic(picture))) == own);
        Vector3 d = target.transform.position - Scenes.find(picture).transform.position;
        play($"drag {picture} {d.x} {d.y}");
    }

    [Fact]
    public void startPlaysTheMusicOnceKeepsItAndComingHomeClearsTheScore()
    {
        GameObject music = Scenes.find("music");
        Assert.True(music.GetComponent<AudioSource>().isPlaying);
        play("click multiple");
        play("click btn" + rightButton(), "click home");
        Assert.NotNull(Scenes.find("homepage"));
        Assert.Single(GameObject.all, g => g.name == "music" && g.GetComponent<AudioSource>().isPlaying);
        Assert.Contains(music, GameObject.all);
        Assert.Equal(0, JiFenBan.defen);
    }

    [Fact]
    public void aButtonLoadsItsPageHalfASecondLaterUnlessTheWindowIsNotControllable()
    {
        get<Button>("renzhi").onClick();
        Player.run(0.4f);
        Assert.NotNull(Scenes.find("homepage"));
        Player.run(0.2f);
        Assert.Null(Scenes.find("homepage"));
        Assert.NotNull(Scenes.find("RenZhiPage"));

        get<RenZhiPage>("RenZhiPage").isControllable = false;
        play("click home");
        Assert.NotNull(Scenes.find("RenZhiPage"));
    }

    [Fact]
    public void backKeyOpensTheExitPanelWithTheSavedScore()
    {
        play("key Escape");
        Assert.Equal(PlayerPrefs.GetInt("fen", 0).ToString(), get<Text>("defen").text);
        play("click cancel");
        Assert.Null(Scenes.find("escBan"));
        play("click close");
        Assert.NotNull(Scenes.find("escBan"));
        Application.ended = false;
        play("click exit");
        Assert.True(Application.ended);
    }

    [Fact]
    public void recognitionPicturesSpeakAndWrapBothWays()
    {
        TiAndAnswerNumDate.pintuId = 0;
        play("click renzhi", "click appre");
        Assert.Equal("pic/JiChuRenShi/0", pic("ApprePage/pic"));
        play("click prev");
        Assert.Equal("pic/JiChuRenShi/17", pic("ApprePage/pic"));
        AudioSource voice = get<AudioSource>("ApprePage/pic");
        Assert.True(voice.isPlaying);
        Assert.Equal("pic/JiChuRenShi/17", voice.clip.name);
        play("click next");
        Assert.Equal("pic/JiChuRenShi/0", pic("ApprePage/pic"));
    }

    [Fact]
    public void chosenPictureFillsThePanelAtItsOwnSize()
    {
        play("click renzhi", "click tu5");
        Image tu = get<Image>("tu");
        Assert.Equal("pic/JiChuRenShi/5", tu.sprite.texture.name);
        Assert.Equal(new Vector2(tu.sprite.texture.width, tu.sprite.texture.height), tu.rectTransform.sizeDelta);
    }

    [Fact]
    public void multipleChoiceHasOneRightPictureAndARightAnswerBringsTheNext()
    {
        play("click multiple");
        AudioSource voice = get<AudioSource>("tiMu");
        Assert.True(voice.isPlaying);
        Assert.Equal($"pic/multiplePage/{group(pic("tiMu"))}/TiYin", voice.clip.name);
        GameObject question = Scenes.find("tiMu");

        play("click btn" + rightButton());
        Assert.Equal("对了", get<Text>("viewTxt").text);
        Assert.Equal(1, JiFenBan.defen);
        play("wait 2");
        Assert.NotSame(question, Scenes.find("tiMu"));

        // A wrong answer keeps the question.
        question = Scenes.find("tiMu");
        play("click btn" + (rightButton() + 1) % 4);
        Assert.Equal("错了", get<Text>("viewTxt").text);
        Assert.Equal(0, JiFenBan.defen);
        play("wait 2");
        Assert.Same(question, Scenes.find("tiMu"));
    }

    [Fact]
    public void judgeIsRightWhenThePictureIsFromTheQuestionsGroup()
    {
        play("click judge");
        string ti = group(pic("tiM"));
        AudioSource voice = get<AudioSource>("tiM");
        Assert.True(voice.isPlaying);
        Assert.Equal($"pic/multiplePage/{ti}/JTiYin", voice.clip.name);
        bool same = ti == group(pic("tuP"));
        play(same ? "click cuo" : "click dui");
        Assert.Equal("错了", get<Text>("viewTxt").text);
        play(same ? "click dui" : "click cuo");
        Assert.Equal("对了", get<Text>("viewTxt").text);
    }

    [Fact]
    public void picturesDroppedOnTheWrongTargetGoHomeAndOnTheirOwnVanish()
    {
        play("click receive");
        Vector3 home0 = Scenes.find("pan0").transform.localPosition, home1 = Scenes.find("pan1").transform.localPosition;
        StringWriter output = new StringWriter();
        System.Console.SetOut(output);

        // Another picture is no target.
        play("drag pan0/img1 300 0");
        Assert.Equal(home1, Scenes.find("pan0").transform.localPosition);
        Assert.Null(Scenes.find("wrong"));

        dragOnto("pan1/img1", false);
        Assert.Equal(home0, Scenes.find("pan0").transform.localPosition);
        Assert.Equal(home1, Scenes.find("pan1").transform.localPosition);
        Assert.NotNull(Scenes.find("wrong"));
        Assert.Contains("vibrates", output.ToString());

        dragOnto("pan1/img1", true);
        Assert.Null(Scenes.find("pan1/img1"));
        Assert.NotNull(Scenes.find("right"));
        Assert.Null(Scenes.find("DuiOrCuo"));

        foreach (string picture in new[] { "pan0/img1", "pan2/img1", "pan3/img1" })
        {
            dragOnto(picture, true);
        }
        Assert.Equal("对了", get<Text>("viewTxt").text);
    }

    [Fact]
    public void instrumentsAppearRiseAndVanish()
    {
        Player.run(0.2f);
        Transform yinfu = Scenes.find("yinfu").transform;
        Transform first = Assert.Single(yinfu.children);
        float y = first.localPosition.y;
        Player.run(1.5f);
        Assert.Equal(2, yinfu.children.Count);
        Assert.True(first.localPosition.y > y);

        // It vanishes on a tile (half a tile and half an instrument away) or else on the top strip.
        bool underTile = new[] { "renzhi", "multiple", "judge", "receive" }.Any(t => System.Math.Abs(Scenes.find(t).transform.position.x - first.position.x) < 130);
        for (int i = 0; i < 300 && GameObject.all.Contains(first.gameObject); i++)
        {
            y = first.position.y;
            Player.frame();
        }
        Assert.DoesNotContain(first.gameObject, GameObject.all);
        Assert.Equal(underTile, y < 0);
    }

    [Fact]
    public void scoreNeverShowsBelowZeroAndIsTheSavedScore()
    {
        play("click multiple");
        play("click btn" + (rightButton() + 1) % 4);
        Assert.Equal("0", get<Text>("fen").text);
        play("wait 2", "click btn" + rightButton());
        Assert.Equal("1", get<Text>("fen").text);
        play("click home", "key Escape");
        Assert.Equal("1", get<Text>("defen").text);
    }
}
