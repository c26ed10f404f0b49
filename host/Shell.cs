// Shell: the user's side of the phone. Takes one typed command at a time and does it on the
// scene the way a user would (tap, swipe, type, back), runs the frames that follow, and prints
// what the screen shows when asked (show). Used by Program and by the tests.
//
//   tap <button function | object path> [row]   press and release a visible button (the row
//                                               named by the rest of the line, if given)
//   swipe left|right                            a finger sliding over a button, as ClickManager reads it
//   type <object path | field name> <text>      the text of a visible InputField
//   back                                        the Android back key
//   wait                                        run frames until requests and Invokes are done
//   show                                        print the screen (format below)
//   quit
//
// show prints, one item a line: "title: <title>", then "overlay: <name>[ | texts]" for each
// overlay shown (loading, error windows, pop-ups, contacts), then "page: <name>[ | texts]" for
// the page shown (texts outside its lists and buttons), "menu: <sub-menu>" on the home page, and
// for each of the page's lists with visible rows "list: <name>" followed by one line per row in
// sibling order, "  <row name>: <text> | <text> | ...". Rich-text tags and line breaks are
// removed from texts; rows without text are left out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public class Shell
{
    readonly TextWriter output;
    readonly List<GameObject> roots;

    public Shell(TextWriter output, IEnumerable<GameObject> roots)
    {
        this.output = output;
        this.roots = new List<GameObject>(roots);
    }

    /// <summary>Runs one command line; returns false when the user quits.</summary>
    public bool Execute(string line)
    {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
        {
            return true;
        }
        try
        {
            switch (words[0])
            {
                case "tap":
                    if (words.Length >= 2) Tap(words[1], words.Length > 2 ? string.Join(" ", words, 2, words.Length - 2) : null);
                    else Error("usage: tap <button function | object path> [row]");
                    break;
                case "swipe":
                    if (words.Length == 2 && (words[1] == "left" || words[1] == "right")) Swipe(words[1] == "left" ? -250 : 250);
                    else Error("usage: swipe left|right");
                    break;
                case "type":
                    if (words.Length >= 2) Type(words[1], string.Join(" ", words, 2, words.Length - 2));
                    else Error("usage: type <object path | field name> <text>");
                    break;
                case "back":
                    Input.PressKey(KeyCode.Escape);
                    EngineLoop.RunFrame();
                    EngineLoop.RunUntilIdle();
                    break;
                case "wait":
                    EngineLoop.RunUntilIdle();
                    break;
                case "show":
                    Show();
                    break;
                case "quit":
                    return false;
                default:
                    Error("unknown command '" + words[0] + "' (tap, swipe, type, back, wait, show, quit)");
                    break;
            }
        }
        catch (Exception e)
        {
            Error(e.GetType().Name + ": " + e.Message);
        }
        return true;
    }

    void Error(string message)
    {
        output.WriteLine("error: " + message);
    }

    // ---------------------------------------------------------------- tap, swipe, type

    /// <summary>What ClickManager does once its raycast found the button: press, a frame, click.</summary>
    void Tap(string target, string row)
    {
        ButtonsManager button = FindButton(target, row);
        if (button == null)
        {
            LoadScenes generator = FindComponent<LoadScenes>();
            if (generator != null && target == "GetID" && row == null)
            {
                // The generator's button is a UI.Button whose OnClick calls LoadScenes.GetID.
                generator.Invoke("GetID", 0);
                EngineLoop.RunUntilIdle();
                return;
            }
            Error("no visible button " + target + (row == null ? "" : " " + row));
            return;
        }
        if (!Enabled(button))
        {
            Error(PathOf(button.gameObject) + " is disabled");
            return;
        }
        // ClickManager drops a touch that lands on a blocking layer (21 or 22), e.g. Loading.
        Vector2 point = button.transform.position;
        RaycastHit2D blocker = Physics2D.Raycast(point, Vector2.zero, 100, 1 << 21);
        if (!blocker) blocker = Physics2D.Raycast(point, Vector2.zero, 100, 1 << 22);
        if (blocker)
        {
            Error(PathOf(button.gameObject) + " is covered by " + blocker.collider.gameObject.name);
            return;
        }
        button.Invoke(button.TheOnPressFunction, 0);
        EngineLoop.RunFrame();
        button.Invoke(button.TheOnClickFunction, 0);
        EngineLoop.RunUntilIdle();
    }

    /// <summary>
    /// The visible button whose click function is target (named row, if given), an enabled one
    /// first; else the visible object at the path target (or its child row) if it is a button.
    /// </summary>
    ButtonsManager FindButton(string target, string row)
    {
        ButtonsManager disabled = null;
        foreach (GameObject go in Objects(true))
        {
            ButtonsManager button = go.GetComponent<ButtonsManager>();
            if (button == null || button.TheOnClickFunction != target || (row != null && go.name != row))
            {
                continue;
            }
            if (Enabled(button))
            {
                return button;
            }
            if (disabled == null)
            {
                disabled = button;
            }
        }
        if (disabled != null)
        {
            return disabled;
        }

        GameObject found = Resolve(target);
        if (found != null && row != null)
        {
            Transform child = found.transform.Find(row);
            found = child == null ? null : child.gameObject;
        }
        if (found == null || !found.activeInHierarchy)
        {
            return null;
        }
        return found.GetComponent<ButtonsManager>();
    }

    static bool Enabled(ButtonsManager button)
    {
        BoxCollider2D collider = button.GetComponent<BoxCollider2D>();
        return collider == null || collider.enabled;
    }

    /// <summary>Touch began on a button, moved past ClickManager's 200 sideways, ended: a frame each.</summary>
    void Swipe(float dx)
    {
        Vector2 start;
        if (!TouchPoint(out start))
        {
            Error("no visible button to start a swipe on");
            return;
        }
        Vector2 end = new Vector2(start.x + dx, start.y);
        Input.SetTouch(TouchPhase.Began, start);
        EngineLoop.RunFrame();
        Input.SetTouch(TouchPhase.Moved, end);
        EngineLoop.RunFrame();
        Input.SetTouch(TouchPhase.Ended, end);
        EngineLoop.RunFrame();
        EngineLoop.RunUntilIdle();
    }

    /// <summary>The on-screen centre of the first visible, enabled button that a touch there would hit.</summary>
    bool TouchPoint(out Vector2 point)
    {
        foreach (GameObject go in Objects(true))
        {
            ButtonsManager button = go.GetComponent<ButtonsManager>();
            point = go.transform.position;
            if (button == null || !Enabled(button) || point.x < 0 || point.x > 1080 || point.y < 0 || point.y > 1920)
            {
                continue;
            }
            RaycastHit2D hit = Physics2D.Raycast(point, Vector2.zero);
            if (hit.collider != null && hit.collider.gameObject == go)
            {
                return true;
            }
        }
        point = Vector2.zero;
        return false;
    }

    void Type(string target, string text)
    {
        foreach (GameObject go in Objects(true))
        {
            InputField field = go.GetComponent<InputField>();
            if (field != null && Matches(go, target))
            {
                field.text = text;
                return;
            }
        }
        Error("no visible text field " + target);
    }

    // ---------------------------------------------------------------- show

    void Show()
    {
        AppManager app = FindComponent<AppManager>();
        if (app == null)
        {
            // The generator scene: its text field.
            output.WriteLine("page: LoadScenes");
            foreach (GameObject go in Objects(true))
            {
                InputField field = go.GetComponent<InputField>();
                if (field != null) output.WriteLine("  " + go.name + ": " + field.text);
            }
            return;
        }

        output.WriteLine("title: " + Clean(app.ObjectosGerais.Titulo.GetComponent<Text>().text));

        GameObject[] overlays =
        {
            app.ObjectosGerais.Loading, app.ObjectosGerais.ErroLoadingInicial, app.ObjectosGerais.ErroActualizar,
            app.ObjectosGerais.ErroActualizarJogador, app.ObjectosGerais.ErroActualizarJogo,
            app.FolhaDeJogo.PopUpMudaEstadoDeJogo, app.RelatorioDeJogoJogador.PopUpGeral, app.Menus.Contactos,
        };
        foreach (GameObject overlay in overlays)
        {
            if (overlay.activeInHierarchy) output.WriteLine(Line("overlay: " + overlay.name, Texts(overlay, true)));
        }

        GameObject[] pages =
        {
            app.ObjectosGerais.PaginaLogin, app.Menus.HomePage, app.Menus.Equipas, app.Menus.Jogos,
            app.Menus.Tabela, app.Menus.Eliminatoria, app.Menus.RelatorioJogos,
        };
        GameObject[] homeMenus =
        {
            app.HomePageMenus.Sponsers, app.HomePageMenus.Municipio, app.HomePageMenus.Padrinho,
            app.HomePageMenus.Regulamento, app.HomePageMenus.Mapa, app.HomePageMenus.Turismo,
        };
        foreach (GameObject page in pages)
        {
            if (!page.activeInHierarchy) continue;
            output.WriteLine(Line("page: " + page.name, Texts(page, false)));
            if (page == app.Menus.HomePage)
            {
                foreach (GameObject menu in homeMenus)
                {
                    if (menu.activeSelf) output.WriteLine("menu: " + menu.name);
                }
            }
            foreach (GameObject content in Lists(page))
            {
                ShowList(content);
            }
        }
    }

    /// <summary>A list ("Content") with its visible rows; nothing when no row has text.</summary>
    void ShowList(GameObject content)
    {
        bool headed = false;
        for (int i = 0; i < content.transform.childCount; i++)
        {
            GameObject row = content.transform.GetChild(i).gameObject;
            if (!row.activeInHierarchy) continue;
            List<string> texts = Texts(row, true);
            if (texts.Count == 0) continue;
            if (!headed)
            {
                output.WriteLine("list: " + content.transform.parent.name);
                headed = true;
            }
            output.WriteLine("  " + row.name + ": " + string.Join(" | ", texts));
        }
    }

    static string Line(string head, List<string> texts)
    {
        return texts.Count == 0 ? head : head + " | " + string.Join(" | ", texts);
    }

    /// <summary>
    /// The visible texts under root in hierarchy order; with all false, those outside lists
    /// ("Content") and buttons only.
    /// </summary>
    static List<string> Texts(GameObject root, bool all)
    {
        List<string> texts = new List<string>();
        CollectTexts(root, root, all, texts);
        return texts;
    }

    static void CollectTexts(GameObject go, GameObject root, bool all, List<string> texts)
    {
        if (!go.activeInHierarchy) return;
        if (!all && go != root && (go.name == "Content" || go.GetComponent<ButtonsManager>() != null)) return;
        Text text = go.GetComponent<Text>();
        if (text != null && Clean(text.text) != "") texts.Add(Clean(text.text));
        for (int i = 0; i < go.transform.childCount; i++)
        {
            CollectTexts(go.transform.GetChild(i).gameObject, root, all, texts);
        }
    }

    /// <summary>The visible lists ("Content" objects) under root, in hierarchy order.</summary>
    static List<GameObject> Lists(GameObject root)
    {
        List<GameObject> lists = new List<GameObject>();
        Walk(root, true, go =>
        {
            if (go.name != "Content") return true;
            lists.Add(go);
            return false;
        });
        return lists;
    }

    static string Clean(string text)
    {
        string plain = Regex.Replace(text ?? "", "<[^>]*>", "");
        return Regex.Replace(plain, @"\s+", " ").Trim();
    }

    // ---------------------------------------------------------------- the scene's objects

    /// <summary>Every object of the scene in hierarchy order (the visible ones only if asked).</summary>
    List<GameObject> Objects(bool visibleOnly)
    {
        List<GameObject> all = new List<GameObject>();
        foreach (GameObject root in roots)
        {
            Walk(root, visibleOnly, go => { all.Add(go); return true; });
        }
        return all;
    }

    /// <summary>Depth first from go; visit returns whether to go into the object's children.</summary>
    static void Walk(GameObject go, bool visibleOnly, Func<GameObject, bool> visit)
    {
        if (visibleOnly && !go.activeInHierarchy) return;
        if (!visit(go)) return;
        for (int i = 0; i < go.transform.childCount; i++)
        {
            Walk(go.transform.GetChild(i).gameObject, visibleOnly, visit);
        }
    }

    T FindComponent<T>() where T : Component
    {
        foreach (GameObject root in roots)
        {
            T component = root.GetComponent<T>();
            if (component != null) return component;
        }
        return null;
    }

    /// <summary>The object at a path ("a/b/c", whole or its last part), a visible one first.</summary>
    GameObject Resolve(string path)
    {
        GameObject hidden = null;
        foreach (GameObject go in Objects(false))
        {
            if (!Matches(go, path)) continue;
            if (go.activeInHierarchy) return go;
            if (hidden == null) hidden = go;
        }
        return hidden;
    }

    static bool Matches(GameObject go, string path)
    {
        string full = PathOf(go);
        return full == path || full.EndsWith("/" + path);
    }

    static string PathOf(GameObject go)
    {
        string path = go.name;
        for (Transform t = go.transform.parent; t != null; t = t.parent)
        {
            path = t.name + "/" + path;
        }
        return path;
    }
}
