using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: builds each scene as the editor would, runs the frames and passes on
/// the player's typed taps, drags and keys.
/// </summary>
public static class Scenes
{
    public static void Main()
    {
        start();
        Console.WriteLine(screen());
        string line;
        while (!Application.ended && (line = Console.ReadLine()) != null)
        {
            command(line);
            Console.WriteLine(screen());
        }
    }

    public static void start()
    {
        GameObject.all.Clear();
        SceneManager.build = build;
        SceneManager.LoadScene("homepage");
        Player.run(1);
    }

    // click NAME, drag NAME DX DY, key KEY or wait SECONDS; then the game runs a second.
    public static void command(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        GameObject target = w.Length > 1 ? find(w[1]) : null;
        float seconds = 1;
        if (w.Length == 2 && w[0] == "click" && target?.GetComponent<Button>() != null)
        {
            target.GetComponent<Button>().onClick();
        }
        else if (w.Length == 4 && w[0] == "drag" && target?.GetComponent<IDragHandler>() != null && float.TryParse(w[2], out float dx) && float.TryParse(w[3], out float dy))
        {
            target.GetComponent<IPointerDownHandler>().OnPointerDown(new PointerEventData());
            // The finger moves at most 20 units a frame.
            int steps = (int)Math.Ceiling(Math.Max(Math.Abs(dx), Math.Abs(dy)) / 20);
            for (int i = 0; i < steps; i++)
            {
                target.GetComponent<IDragHandler>().OnDrag(new PointerEventData { delta = new Vector2(dx / steps, dy / steps) });
                Player.frame();
            }
        }
        else if (!(w.Length == 2 && ((w[0] == "key" && Enum.TryParse(w[1], out Input.pressed)) || (w[0] == "wait" && float.TryParse(w[1], out seconds)))))
        {
            Console.WriteLine("unknown command or name: " + line);
            return;
        }
        Player.run(seconds);
    }

    // The active object whose path ends with name, such as "next" or "pan0/img1".
    public static GameObject find(string name) => GameObject.all.FirstOrDefault(g => g.activeInHierarchy && ("/" + path(g)).EndsWith("/" + name));

    static string path(GameObject g) => (g.transform.parent == null ? string.Empty : path(g.transform.parent.gameObject) + "/") + g.name;

    // Each active object that shows a picture, a text or a button, one a line.
    public static string screen()
    {
        List<string> lines = new List<string> { "----" };
        foreach (GameObject g in GameObject.all.Where(g => g.activeInHierarchy))
        {
            Image image = g.GetComponent<Image>();
            Text text = g.GetComponent<Text>();
            bool button = g.GetComponent<Button>() != null;
            if (image != null || text != null || button)
            {
                Vector3 p = g.transform.position;
                lines.Add($"{path(g)} ({p.x:0}, {p.y:0})" + (image?.sprite != null ? " " + image.sprite.texture.name : string.Empty)
                    + (text != null ? " \"" + text.text + "\"" : string.Empty) + (button ? " [button]" : string.Empty));
            }
        }
        return string.Join("\n", lines);
    }

    static GameObject make(string name, GameObject parent, float x = 0, float y = 0, float width = 100, float height = 100)
    {
        GameObject g = new GameObject(name);
        g.transform.parent = parent?.transform;
        g.transform.localPosition = new Vector3(x, y, 0);
        ((RectTransform)g.transform).sizeDelta = new Vector2(width, height);
        return g;
    }

    static Image image(string name, GameObject parent, float x = 0, float y = 0) => make(name, parent, x, y).AddComponent<Image>();

    static Text text(string name, GameObject parent) => make(name, parent).AddComponent<Text>();

    static Button button(string name, GameObject parent, Action click, float x = 0, float y = 0)
    {
        Button b = make(name, parent, x, y, 200, 150).AddComponent<Button>();
        b.onClick = click;
        return b;
    }

    static void sound(GameObject g, string clip)
    {
        g.AddComponent<AudioSource>().clip = new AudioClip { name = clip };
    }

    static void animate(GameObject g, string endEvent)
    {
        Animator a = g.AddComponent<Animator>();
        a.length = 2;
        a.endEvent = endEvent;
    }

    static T window<T>(GameObject root) where T : Windows, new()
    {
        T page = root.AddComponent<T>();
        page.isControllable = true;
        return page;
    }

    // A quiz page's window, home button, score board and right-or-wrong panel.
    static DuiOrCuo quiz<T>(GameObject root) where T : Windows, new()
    {
        T page = window<T>(root);
        button("home", root, () => page.gotoNextPage("homepage"));
        Text fen = text("fen", root);
        fen.gameObject.AddComponent<JiFenBan>().fen = fen;
        GameObject panel = make("DuiOrCuo", root);
        DuiOrCuo doc = panel.AddComponent<DuiOrCuo>();
        doc.viewTxt = text("viewTxt", panel);
        doc.yes = image("yes", panel);
        sound(doc.yes.gameObject, "yes");
        doc.no = image("no", panel);
        sound(doc.no.gameObject, "no");
        animate(panel, "animOver");
        doc.pp = page;
        doc.gotoName = root.name;
        panel.SetActive(false);
        return doc;
    }

    static EffectIsOver effect(string name, GameObject parent)
    {
        GameObject g = image(name, parent).gameObject;
        animate(g, "isOver");
        g.SetActive(false);
        return g.AddComponent<EffectIsOver>();
    }

    public static void build(string scene)
    {
        GameObject root = make(scene, null);
        switch (scene)
        {
            case "homepage":
                HomePage home = window<HomePage>(root);
                home.music = make("music", null);
                sound(home.music, "music");
                home.escBan = make("escBan", root);
                Text defen = text("defen", home.escBan);
                defen.gameObject.AddComponent<DeFenKuang>().defen = defen;
                button("exit", home.escBan, home.exitBtnClick);
                button("cancel", home.escBan, () => home.hideGameObject(home.escBan));
                home.escBan.SetActive(false);
                button("close", root, () => home.showGameObj(home.escBan), 560, 300);
                string[] tiles = { "renzhi", "multiple", "judge", "receive" };
                string[] pages = { "RenZhiPage", "MultiplePage", "JudgePage", "ReceivePage" };
                for (int i = 0; i < tiles.Length; i++)
                {
                    string next = pages[i];
                    GameObject tile = button(tiles[i], root, () => home.gotoNextPage(next), -450 + 300 * i, 0).gameObject;
                    tile.tag = "tuKuai";
                    tile.AddComponent<Collider2D>();
                }
                GameObject strip = make("pic", root, 0, 340, 1280, 40);
                strip.tag = "pic";
                strip.AddComponent<Collider2D>();
                ViewYinFu yinfu = make("yinfu", root, 0, -360).AddComponent<ViewYinFu>();
                yinfu.yueqis = new[] { "drum", "flute", "guitar" }.Select(name =>
                {
                    GameObject prefab = make(name, null, 0, 0, 60, 60);
                    prefab.AddComponent<Image>();
                    prefab.AddComponent<Collider2D>();
                    prefab.AddComponent<YinFuPengZhuang>();
                    GameObject.all.Remove(prefab);
                    return prefab;
                }).ToArray();
                break;
            case "RenZhiPage":
                RenZhiPage renzhi = window<RenZhiPage>(root);
                button("appre", root, () => renzhi.gotoNextPage("ApprePage"));
                button("home", root, () => renzhi.gotoNextPage("homepage"));
                LoadPic tu = image("tu", root).gameObject.AddComponent<LoadPic>();
                for (int i = 0; i < 18; i++)
                {
                    string url = "pic/JiChuRenShi/" + i;
                    button("tu" + i, root, () => tu.loadPic(url));
                }
                break;
            case "ApprePage":
                ApprePage appre = window<ApprePage>(root);
                appre.pic = image("pic", root);
                appre.music = appre.pic.gameObject.AddComponent<PlayerSound>();
                button("next", root, () => { appre.changePic(1); appre.gotoNextPage("ApprePage"); });
                button("prev", root, () => { appre.changePic(-1); appre.gotoNextPage("ApprePage"); });
                button("back", root, () => appre.gotoNextPage("RenZhiPage"));
                break;
            case "MultiplePage":
                DuiOrCuo doc = quiz<MultiplePage>(root);
                Image tiMu = image("tiMu", root, 0, 150);
                tiMu.gameObject.AddComponent<PlayerSound>();
                Question question = tiMu.gameObject.AddComponent<Question>();
                question.pic = tiMu;
                Answers answers = make("Answers", root).AddComponent<Answers>();
                question.answer = answers;
                answers.DOC = doc;
                answers.btns = new Button[4];
                for (int i = 0; i < answers.btns.Length; i++)
                {
                    int n = i;
                    answers.btns[i] = button("btn" + i, answers.gameObject, () => answers.selectBtn(n), -450 + 300 * i, -200);
                    answers.btns[i].gameObject.AddComponent<Image>();
                }
                break;
            case "JudgePage":
                JQuestion judge = make("JQuestion", root).AddComponent<JQuestion>();
                judge.doc = quiz<JudgePage>(root);
                judge.tiM = image("tiM", judge.gameObject, -200, 100);
                judge.tiM.gameObject.AddComponent<PlayerSound>();
                judge.tuP = image("tuP", judge.gameObject, 200, 100);
                button("dui", root, () => judge.getAnswer(0), -200, -200);
                button("cuo", root, () => judge.getAnswer(1), 200, -200);
                break;
            case "ReceivePage":
                DuiOrCuo duic = quiz<ReceivePage>(root);
                RQuestion rq = make("RQuestion", root).AddComponent<RQuestion>();
                ((ReceivePage)duic.pp).question = rq;
                rq.lan = new GameObject[2];
                for (int i = 0; i < rq.lan.Length; i++)
                {
                    rq.lan[i] = make("ti" + i, rq.gameObject, -300 + 600 * i, 200, 200, 200);
                    rq.lan[i].AddComponent<Collider2D>().isTrigger = true;
                    image("tiMap", rq.lan[i]);
                }
                RAnswers ra = make("RAnswers", root).AddComponent<RAnswers>();
                rq.answer = ra;
                ra.duic = duic;
                ra.right = effect("right", ra.gameObject);
                ra.wrong = effect("wrong", ra.gameObject);
                ra.img = new Image[4];
                for (int i = 0; i < ra.img.Length; i++)
                {
                    ra.img[i] = image("img1", make("pan" + i, ra.gameObject, -450 + 300 * i, -250));
                    ra.img[i].gameObject.AddComponent<Collider2D>().isTrigger = true;
                    ra.img[i].gameObject.AddComponent<ColliderEvent>().answer = ra;
                    ra.img[i].gameObject.AddComponent<DragPanel>();
                }
                break;
        }
    }
}
