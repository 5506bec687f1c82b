// One run of the game: starts the game server and ad server stand-ins (unless GAME_HOSTS names their hosts), loads a scene
// and carries out the player's input, one line a command:
//   click HANDLER BUTTON   an NGUI button named BUTTON (a path such as Frame2/Buy) whose onClick is
//                          HANDLER (Class.Method) is clicked: BtnClick sets btnname, the handler runs
//                          (a handler that takes an argument gets the button's name through its parameter)
//   click OBJECT           an existing active object (a name or a path) receives OnClick (and OnMouseDown
//                          when it has a collider); the touch is at its position (UICamera.lastWorldPosition)
//   press OBJECT           an existing active object is pressed and held: it receives OnPress(true)
//   release OBJECT         it is let go: it receives OnPress(false)
//   wait SECONDS           frames run for that long
//   key KEYCODE            a key is pressed for one frame
//   stick X Y              the match's joystick is held at X Y (-1..1; forward is Y) from the next frame on;
//                          stick 0 0 lets it go
//   drop OBJECT TARGET     an existing active NGUI drag item is dragged onto the existing active TARGET and
//                          let go there: UICamera.lastHit and lastWorldPosition come from a ray into the
//                          screen (along +z) through TARGET's position
//   mouse X Y              the mouse moves to X Y (pixels from the bottom left of the screen, 800x480 unless
//                          GAME_SCREEN sets it)
//   drag DX DY             a finger on the right half of the screen moves by DX DY pixels for one frame
//   swipe OBJECT DX DY     an existing active NGUI object is dragged by DX DY pixels: it receives OnDragStart,
//                          OnDrag and OnDragEnd
//   type OBJECT TEXT       TEXT is typed into the input field whose label is the existing active OBJECT
//   slide OBJECT VALUE     an existing active slider (a name or a path) is moved to VALUE (0..1): its
//                          onChange runs
//   choose OBJECT ITEM     an existing active popup list is set to ITEM: its onChange runs
//   gui N                  the GUI button numbered N (as show lists them) is pressed in the next OnGUI pass
//   show                   prints the scene, the game state, the player's coins, the visible labels' texts
//                          and what the last OnGUI pass drew (gui button N / gui texture NAME, at x,y size wxh)
//   show OBJECT            each object of that name or path, active or not: its path, whether it is active,
//                          its position, rotation (Euler degrees) and scale, and each component's public
//                          fields of a plain kind (number, flag, text, enum, vector, colour, rect) as
//                          Component.field = value, and a slider's value; no object OBJECT when there is none
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace GameStart
{
    public static class Session
    {
        public static void Begin(string scene)
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Scenes.Register();
            GameServer.Start(new Uri(GameManagerInterface.Server).Host);
            AdServer.Start(new Uri(AdsWL.Server).Host);
            EngineHost.LoadScene(scene);
            EngineHost.Frame();
        }

        public static void Run(TextReader input)
        {
            string line;
            while ((line = input.ReadLine()) != null)
                Execute(line);
            AdServer.Stop();
            GameServer.Stop();
        }

        public static void Execute(string line)
        {
            string[] words = line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
                return;
            Console.WriteLine("> " + line.Trim());
            switch (words[0])
            {
            case "click":
                if (words.Length > 2)
                    Click(words[1], words[2]);
                else
                    Click(words[1]);
                EngineHost.Frame();
                break;
            case "press":
            case "release":
                Press(words[1], words[0] == "press");
                EngineHost.Frame();
                break;
            case "wait":
                EngineHost.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "key":
                KeyCode key;
                if (!Enum.TryParse(words[1], out key))
                {
                    Console.WriteLine("unknown key " + words[1]);
                    break;
                }
                Input.PressKey(key);
                EngineHost.Frame();
                break;
            case "stick":
                foreach (Joystick joystick in UnityEngine.Object.FindObjectsOfType<Joystick>())
                    joystick.position = new Vector2(float.Parse(words[1], CultureInfo.InvariantCulture),
                        float.Parse(words[2], CultureInfo.InvariantCulture));
                EngineHost.Frame();
                break;
            case "drop":
                Drop(words[1], words[2]);
                EngineHost.Frame();
                break;
            case "mouse":
                Input.mousePosition = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), 0f);
                EngineHost.Frame();
                break;
            case "drag":
                Input.AddTouch(new Touch { position = new Vector2(Screen.width * 0.75f, Screen.height * 0.5f), phase = TouchPhase.Moved,
                    deltaPosition = new Vector2(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture)) });
                EngineHost.Frame();
                break;
            case "swipe":
                Swipe(words[1], new Vector2(float.Parse(words[2], CultureInfo.InvariantCulture), float.Parse(words[3], CultureInfo.InvariantCulture)));
                EngineHost.Frame();
                break;
            case "type":
                TypeText(words[1], string.Join(" ", words, 2, words.Length - 2));
                EngineHost.Frame();
                break;
            case "show":
                if (words.Length > 1)
                    Show(line.Trim().Substring(5).Trim());
                else
                    Show();
                break;
            case "gui":
                GUI.Press(int.Parse(words[1]));
                EngineHost.Frame();
                break;
            case "slide":
                Slide(words[1], float.Parse(words[2], CultureInfo.InvariantCulture));
                EngineHost.Frame();
                break;
            case "choose":
                Choose(words[1], words[2]);
                EngineHost.Frame();
                break;
            default:
                Console.WriteLine("unknown input: " + words[0]);
                break;
            }
        }

        static void Click(string handler, string button)
        {
            string[] target = handler.Split('.');
            MonoBehaviour owner = null;
            foreach (GameObject go in EngineHost.Objects)
                if (owner == null && go.GetComponent(target[0]) != null)
                    owner = (MonoBehaviour)go.GetComponent(target[0]);
            if (owner == null)
            {
                Console.WriteLine("no " + target[0] + " in the scene");
                return;
            }
            GameObject btn = Scenes.Path(Scenes.Root("Buttons"), button);
            if (btn.GetComponent<BtnClick>() == null)
                btn.AddComponent<BtnClick>();
            UIButton uiButton = btn.GetComponent<UIButton>() ?? btn.AddComponent<UIButton>();
            uiButton.onClick.Clear();
            EventDelegate handlerDelegate = new EventDelegate(owner, target[1]);
            if (Array.Exists(owner.GetType().GetMethods(), m => m.Name == target[1] && m.GetParameters().Length == 1))
                handlerDelegate.parameters = new EventDelegate.Parameter[] { new EventDelegate.Parameter(btn, "name") };
            uiButton.onClick.Add(handlerDelegate);
            btn.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        }

        static void Click(string name)
        {
            GameObject go = Find(name);
            if (go == null)
                Console.WriteLine("no active object " + name);
            else
            {
                UICamera.lastWorldPosition = go.transform.position;
                go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                if (go.GetComponent<Collider>() != null)
                    go.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
            }
        }

        static void Drop(string name, string target)
        {
            GameObject go = Find(name);
            GameObject surface = Find(target);
            if (go == null || surface == null)
            {
                Console.WriteLine("no active object " + (go == null ? name : target));
                return;
            }
            // The touch's ray goes into the screen (along +z) through TARGET's position.
            RaycastHit hit;
            if (!Physics.Raycast(surface.transform.position - Vector3.forward * 1000f, Vector3.forward, out hit))
                hit = new RaycastHit { point = surface.transform.position };
            go.SendMessage("OnDragStart", SendMessageOptions.DontRequireReceiver);
            Vector3 delta = hit.point - go.transform.position;
            go.SendMessage("OnDrag", new Vector2(delta.x, delta.y), SendMessageOptions.DontRequireReceiver);
            UICamera.lastHit = hit;
            UICamera.lastWorldPosition = hit.point;
            go.SendMessage("OnDragEnd", SendMessageOptions.DontRequireReceiver);
        }

        static void Swipe(string name, Vector2 delta)
        {
            GameObject go = Find(name);
            if (go == null)
            {
                Console.WriteLine("no active object " + name);
                return;
            }
            go.SendMessage("OnDragStart", SendMessageOptions.DontRequireReceiver);
            go.SendMessage("OnDrag", delta, SendMessageOptions.DontRequireReceiver);
            go.SendMessage("OnDragEnd", SendMessageOptions.DontRequireReceiver);
        }

        static void Press(string name, bool down)
        {
            GameObject go = Find(name);
            if (go == null)
                Console.WriteLine("no active object " + name);
            else
                go.SendMessage("OnPress", down, SendMessageOptions.DontRequireReceiver);
        }

        static void TypeText(string name, string text)
        {
            GameObject go = Find(name);
            if (go == null || go.GetComponent<UILabel>() == null)
                Console.WriteLine("no active label " + name);
            else
                go.GetComponent<UILabel>().text = text;
        }

        static void Slide(string name, float value)
        {
            GameObject go = Find(name);
            UISlider slider = go != null ? go.GetComponent<UISlider>() : null;
            if (slider == null)
                Console.WriteLine("no active slider " + name);
            else
                slider.value = value;
        }

        static void Choose(string name, string item)
        {
            GameObject go = Find(name);
            UIPopupList list = go != null ? go.GetComponent<UIPopupList>() : null;
            if (list == null)
                Console.WriteLine("no active popup list " + name);
            else
                list.value = item;
        }

        static GameObject Find(string path)
        {
            return Named(path).Find(go => go.activeInHierarchy);
        }

        // The objects, active or not, whose name or the end of whose path is PATH.
        static List<GameObject> Named(string path)
        {
            string[] parts = path.Split('/');
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in EngineHost.Objects)
            {
                if (go.name != parts[parts.Length - 1])
                    continue;
                Transform t = go.transform;
                int i = parts.Length - 2;
                for (; i >= 0 && t.parent != null && t.parent.name == parts[i]; i--)
                    t = t.parent;
                if (i < 0)
                    found.Add(go);
            }
            return found;
        }

        static void Show(string path)
        {
            List<GameObject> found = Named(path);
            if (found.Count == 0)
                Console.WriteLine("no object " + path);
            foreach (GameObject go in found)
            {
                Console.WriteLine("  " + PathOf(go.transform) + (go.activeInHierarchy ? ", active" : ", inactive"));
                Console.WriteLine("  position " + go.transform.position);
                Console.WriteLine("  rotation " + go.transform.eulerAngles);
                Console.WriteLine("  scale " + go.transform.localScale);
                foreach (Component c in go.GetComponents<Component>())
                {
                    foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                        if (Plain(field.FieldType))
                            Console.WriteLine("  " + c.GetType().Name + "." + field.Name + " = "
                                + (field.FieldType == typeof(float) ? ((float)field.GetValue(c)).ToString("G6") : field.GetValue(c)));
                    if (c is Behaviour)
                        Console.WriteLine("  " + c.GetType().Name + ".enabled = " + ((Behaviour)c).enabled);
                    if (c is UIProgressBar)
                        Console.WriteLine("  " + c.GetType().Name + ".value = " + ((UIProgressBar)c).value.ToString("G6"));
                }
            }
        }

        static bool Plain(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(Vector2) || type == typeof(Vector3)
                || type == typeof(Vector4) || type == typeof(Color) || type == typeof(Rect);
        }

        static void Show()
        {
            Console.WriteLine("scene " + Application.loadedLevelName + ", state " + GameR.gameState
                + (PlayerRManager.player != null ? ", coins " + PlayerRManager.player.coins : ""));
            foreach (GameObject go in EngineHost.Objects)
            {
                UILabel label = go.GetComponent<UILabel>();
                if (label != null && label.enabled && go.activeInHierarchy && !string.IsNullOrEmpty(label.text))
                    Console.WriteLine("  " + PathOf(go.transform) + ": \"" + label.text + "\"");
            }
            foreach (string drawn in GUI.Drawn)
                Console.WriteLine("  gui " + drawn);
        }

        static string PathOf(Transform t)
        {
            return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
        }
    }
}
