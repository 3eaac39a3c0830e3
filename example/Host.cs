// The host: plays the Unity player's part for the game's scripts. It makes the objects, runs the
// frames and coroutines, and feeds touches, keys, clicks and triggers, as shared/DESIGN.md says.
// It finds scripts and their methods by name, as Unity does, and holds no code for any one script.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public class Host
{
    /// <summary>
    /// Each host frame stands for 0.1 s of game time, so Time.time is frameCount times this: frame
    /// 25 reads 2.5.
    /// </summary>
    const float FrameSeconds = 0.1f;
    const BindingFlags Methods = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
    /// <summary>
    /// Scripts are looked up by type name in this assembly; GetType with true throws on an unknown
    /// name, which Run catches and prints.
    /// </summary>
    static readonly Assembly scripts = Assembly.Load("Assembly-CSharp");
    /// <summary>
    /// The engine's own assembly, used by Add to spot engine-typed fields that still need a
    /// placeholder.
    /// </summary>
    static readonly Assembly engine = typeof(Object).Assembly;
    static readonly CultureInfo invariant = CultureInfo.InvariantCulture;

    /// <summary>
    /// Scripts that have had Main and Start; a script gets them once, in the first frame it is
    /// found live and enabled.
    /// </summary>
    readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
    /// <summary>
    /// Coroutines that are waiting; Frame steps each once its wait is over, and drops it when it
    /// ends, throws or its owner is destroyed.
    /// </summary>
    readonly List<Coroutine> coroutines = new List<Coroutine>();
    /// <summary>
    /// Touches and keys queued by commands between frames; the next Frame hands them to Input and
    /// empties these lists.
    /// </summary>
    readonly List<Touch> touches = new List<Touch>();
    readonly List<string> keys = new List<string>();
    /// <summary>
    /// Prefab objects kept out of the scene: no frames reach them, but Named still finds them by
    /// name.
    /// </summary>
    readonly List<GameObject> prefabs = new List<GameObject>();
    /// <summary>
    /// How many objects Make has built; it picks each new object's grid spot.
    /// </summary>
    int made;

    class Coroutine
    {
        public MonoBehaviour owner;
        public IEnumerator routine;
        /// <summary>
        /// The host frame of the last step; a coroutine is never stepped twice in one frame.
        /// </summary>
        public int frame;
        /// <summary>
        /// Game time, in seconds, at which the coroutine may resume.
        /// </summary>
        public double resumeAt;
    }

    /// <summary>A new player run: no objects, frame 0, level 0. Saved values are kept.</summary>
    public Host()
    {
        // Clears objects left live by an earlier host, so each run starts from an empty scene.
        foreach (var gameObject in Object.FindObjectsOfType(typeof(GameObject))) Object.Destroy(gameObject);
        Time.frameCount = 0;
        Time.time = 0;
        Application.loadedLevel = 0;
        // Quit raises this event; HasQuit then stops Run and the frame loop.
        Application.quitting += () => HasQuit = true;
    }

    /// <summary>True once a script has called Application.Quit: no frame or command runs after that frame.</summary>
    public bool HasQuit { get; private set; }

    /// <summary>
    /// Computed from the frame count in double rather than read from the float Time.time; frame 3
    /// gives 0.3, up to the float rounding of FrameSeconds.
    /// </summary>
    static double Now => Time.frameCount * (double)FrameSeconds;

    public void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Blank lines are skipped, and after the game quits every command is ignored.
        if (words.Length == 0 || HasQuit) return;
        // A bad number, a missing word, or an unknown object or script throws; the line is
        // reported and the next command still runs.
        try
        {
            switch (words[0])
            {
                case "level": Application.loadedLevel = int.Parse(words[1]); break;
                case "pref":
                    // A value with a dot is saved as a float, else as an int: "pref best 3" saves
                    // int 3, "pref best 3.0" saves float 3, and GetInt on a float key reads the
                    // default.
                    if (words[2].Contains('.')) PlayerPrefs.SetFloat(words[1], float.Parse(words[2], invariant));
                    else PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
                    break;
                case "add": Add(words[1], words.Skip(2).ToArray()); break;
                case "prefab":
                    // Made like any other object, then taken out of the scene, so it gets no
                    // frames; Instantiate copies it back in.
                    prefabs.Add(Add(words[1], words.Skip(2).ToArray()));
                    Object.KeepOutOfScene(prefabs.Last());
                    break;
                case "frame":
                    // "frame 5" runs five frames and "frame" runs one; the loop stops early once a
                    // script quits.
                    for (int n = words.Length > 1 ? int.Parse(words[1]) : 1; n > 0 && !HasQuit; n--) Frame();
                    break;
                case "touch": Touch(words); break;
                case "key": keys.Add(words[1]); break;
                // Sets the body's velocity; Frame then moves the object by velocity times 0.1 each
                // frame.
                case "move": Find(words[1]).GetComponent<Rigidbody>().velocity = new Vector3(Number(words[2]), Number(words[3]), Number(words[4])); break;
                case "show": Show(Find(words[1])); break;
                // Any other first word names an object: "ball OnTriggerEnter wall" sends
                // OnTriggerEnter to ball's scripts, with a temporary object tagged wall.
                default: Send(Find(words[0]), words[1], words.Length > 2 ? words[2] : null); break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine($"Cannot run \"{line}\": {e.Message}");
        }
    }

    /// <summary>A live object by name, else a prefab.</summary>
    GameObject Named(string name) =>
        Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Concat(prefabs).FirstOrDefault(o => o.name == name);

    /// <summary>
    /// Live objects are searched first, in the order made, then prefabs; with duplicate names the
    /// first found wins.
    /// </summary>
    public GameObject Find(string name) => Named(name) ?? throw new ArgumentException($"no object {name}");

    static float Number(string word) => float.Parse(word, invariant);

    /// <summary>An object as the host makes them: the standard components, on a grid spot of its own.</summary>
    GameObject Make(string name)
    {
        var gameObject = new GameObject(name);
        // Every object gets the same built-in components, whether its scripts use them or not,
        // including three AudioSources, so GetComponents<AudioSource> finds three.
        foreach (var type in new[] { typeof(GUITexture), typeof(GUIText), typeof(Animation), typeof(Animator), typeof(Rigidbody),
                     typeof(SpriteRenderer), typeof(TextMesh), typeof(AudioSource), typeof(AudioSource), typeof(AudioSource) })
            gameObject.AddComponent(type);
        int n = made++;
        // Spots form a 10 by 10 grid of 0.1 viewport cells: the object with n = 23 sits at (0.35,
        // 0.25); from n = 100 the spots repeat.
        gameObject.transform.position = new Vector3(0.05f + 0.1f * (n % 10), 0.05f + 0.1f * (n / 10 % 10), 0);
        // A size of 0.08 leaves a 0.02 gap between neighbouring spots, so the HitTest rectangles
        // of two grid objects never overlap.
        gameObject.transform.localScale = new Vector3(0.08f, 0.08f, 1);
        return gameObject;
    }

    GameObject Add(string name, string[] words)
    {
        var gameObject = Make(name);
        // Words without '=' name scripts, added in order; a name not found throws after the object
        // is made, so the object stays in the scene.
        var added = words.Where(w => !w.Contains('='))
            .Select(w => gameObject.AddComponent(scripts.GetType(w, true))).ToList();
        // Assignments run before placeholders are filled in, so a field set here keeps its value.
        foreach (var word in words.Where(w => w.Contains('=')))
        {
            // Split at the first '=', so the value may itself contain '='.
            var (member, value) = (word[..word.IndexOf('=')], word[(word.IndexOf('=') + 1)..]);
            // The first script that has the member takes the value.
            var script = added.FirstOrDefault(s => s.GetType().GetField(member) != null || s.GetType().GetProperty(member) != null);
            if (script == null)
            {
                Console.WriteLine($"{name} has no field {member}");
                continue;
            }
            var field = script.GetType().GetField(member);
            var property = script.GetType().GetProperty(member);
            var type = field?.FieldType ?? property.PropertyType;
            // "@name" gives another object, or its component of the member's type, added if
            // missing; otherwise the text is converted with the invariant culture, so speed=2.5
            // sets 2.5.
            var v = value.StartsWith('@') ? Part(Find(value[1..]), type) : Convert.ChangeType(value, type, invariant);
            if (field != null) field.SetValue(script, v);
            else property.SetValue(script, v);
        }
        // Every engine field still empty gets a blank placeholder named NAME.field.
        foreach (var script in added)
            foreach (var field in script.GetType().GetFields())
                if (field.FieldType.Assembly == engine && field.FieldType.IsClass && !field.FieldType.IsArray && field.GetValue(script) == null)
                    field.SetValue(script, Placeholder(name + "." + field.Name, field.FieldType));
        return gameObject;
    }

    /// <summary>The object itself, its transform, or its component of that type.</summary>
    static object Part(GameObject gameObject, Type type) =>
        type == typeof(GameObject) ? gameObject : gameObject.GetComponent(type) ?? gameObject.AddComponent(type);

    object Placeholder(string name, Type type)
    {
        // An object or component type gets a whole new host object named NAME.field, live and on
        // the next grid spot; other types, such as textures and clips, get a blank instance with
        // that name so Show can print it.
        if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)) return Part(Make(name), type);
        // Needs a public parameterless constructor; a type without one throws and ends the add
        // command.
        var blank = Activator.CreateInstance(type);
        if (blank is Object asset) asset.name = name;
        return blank;
    }

    void Touch(string[] words)
    {
        var phase = Enum.Parse<TouchPhase>(words[1]);
        Vector2 position;
        int next;
        // The second word is either an x pixel coordinate followed by y, or a target whose
        // viewport position is scaled to pixels: an object at (0.35, 0.25) is touched at (672,
        // 270).
        if (float.TryParse(words[2], NumberStyles.Float, invariant, out var x))
        {
            position = new Vector2(x, Number(words[3]));
            next = 4;
        }
        else
        {
            var centre = Target(words[2]).transform.position;
            position = new Vector2(centre.x * Screen.width, centre.y * Screen.height);
            next = 3;
        }
        // Two more numbers give the touch's delta; without them the delta is zero.
        var delta = words.Length > next + 1 ? new Vector2(Number(words[next]), Number(words[next + 1])) : new Vector2();
        // Queued only: the touch reaches Input in the next frame and lasts that frame.
        touches.Add(new Touch { phase = phase, position = position, deltaPosition = delta });
    }

    /// <summary>An object by name, or the object that NAME's script field points at.</summary>
    GameObject Target(string target)
    {
        var dot = target.IndexOf('.');
        // A dotted name that is itself an object's name, such as a placeholder "ball.target", is
        // taken as it stands.
        if (dot < 0 || Named(target) != null) return Find(target);
        // Otherwise "NAME.field" reads the first script on NAME whose public field of that name is
        // set; First throws if none is.
        var value = Find(target[..dot]).GetComponents<MonoBehaviour>()
            .Select(s => s.GetType().GetField(target[(dot + 1)..])?.GetValue(s)).First(v => v != null);
        // The field may hold an object or a component; a component gives its object.
        return value as GameObject ?? ((Component)value).gameObject;
    }

    void Frame()
    {
        // Order within a frame: time advances, input is handed over, new scripts start,
        // FixedUpdate and then Update run on all scripts, due coroutines step, OnGUI runs, then
        // bodies move and input is cleared.
        Time.frameCount++;
        Time.time = Time.frameCount * FrameSeconds;
        Time.deltaTime = FrameSeconds;
        Input.touches = touches.ToArray();
        Input.keys.AddRange(keys);
        // Cleared after copying, so commands between this frame and the next queue input for the
        // next frame only.
        touches.Clear();
        keys.Clear();
        // Only enabled scripts are listed, so a disabled script starts in the first frame after it
        // is enabled.
        foreach (var script in Scripts().Where(s => !started.Contains(s)))
        {
            started.Add(script);
            // Main, when a script has it, runs before Start.
            Call(script, "Main");
            Call(script, "Start");
        }
        foreach (var message in new[] { "FixedUpdate", "Update" })
            foreach (var script in Scripts()) Call(script, message);
        // Iterates a copy, since Step removes entries; a destroyed owner compares equal to null,
        // so its coroutine is dropped. One stepped earlier this frame waits for the next, and the
        // 1e-4 margin absorbs float rounding: WaitForSeconds(0.3f) yielded at frame 2 gives a
        // resumeAt a little above Now at frame 5, yet still resumes there.
        foreach (var coroutine in coroutines.ToList())
            if (coroutine.owner == null) coroutines.Remove(coroutine);
            else if (coroutine.frame < Time.frameCount && Now >= coroutine.resumeAt - 1e-4) Step(coroutine);
        // OnGUI runs once a frame, after the coroutines; the stub's Event.current is always a
        // repaint.
        foreach (var script in Scripts()) Call(script, "OnGUI");
        // Physics is plain motion after all scripts: velocity (1, 0, 0) moves a body 0.1 along x
        // each frame; only live objects move.
        foreach (Rigidbody body in Object.FindObjectsOfType(typeof(Rigidbody)))
            body.transform.position = body.transform.position + body.velocity * FrameSeconds;
        // Input lasts exactly one frame.
        Input.touches = new Touch[0];
        Input.keys.Clear();
    }

    /// <summary>The enabled scripts of every live object.</summary>
    static IEnumerable<MonoBehaviour> Scripts() =>
        Object.FindObjectsOfType(typeof(MonoBehaviour)).Cast<MonoBehaviour>().Where(s => s.enabled).ToList();

    void Call(MonoBehaviour script, string message, params object[] arguments)
    {
        // Finds public and non-public instance methods, so a private Update is called, as in
        // Unity.
        var method = script.GetType().GetMethod(message, Methods);
        // A destroyed script compares equal to null and gets no message.
        if (method == null || script == null) return;
        object result;
        try
        {
            // A method without parameters is called without the arguments; otherwise they are
            // passed as given.
            result = method.Invoke(script, method.GetParameters().Length == 0 ? null : arguments);
        }
        catch (TargetInvocationException e)
        {
            // The script's exception is printed, and the frame goes on with the next script.
            Report(script, message, e.InnerException);
            return;
        }
        // A method that returns an IEnumerator, such as a Start written as a coroutine, becomes a
        // coroutine and runs to its first yield at once.
        if (result is IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = script, routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
        }
    }

    /// <summary>Runs a coroutine to its next yield: a WaitForSeconds waits that long, anything else a frame.</summary>
    void Step(Coroutine coroutine)
    {
        try
        {
            if (coroutine.routine.MoveNext())
            {
                // Stamping the frame keeps Frame from stepping it again in this frame.
                coroutine.frame = Time.frameCount;
                // A WaitForSeconds adds its seconds; any other yield, null included, resumes in
                // the next frame.
                coroutine.resumeAt = Now + (coroutine.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
                return;
            }
        }
        catch (Exception e)
        {
            // A throw is reported, and, like a finished routine, the coroutine is dropped.
            Report(coroutine.owner, "coroutine", e);
        }
        coroutines.Remove(coroutine);
    }

    static void Report(MonoBehaviour script, string message, Exception e) =>
        Console.WriteLine($"{script.name}: {script.GetType().Name}.{message} threw {e.GetType().Name}: {e.Message}");

    /// <summary>A message to every script of the object that has it; TAG tags the other object of a trigger or collision.</summary>
    void Send(GameObject gameObject, string message, string tag)
    {
        // With a tag, a temporary object named and tagged by it, with a Collider, stands for the
        // other party; without one, a Collider argument is null and a Collision gets no object.
        var other = tag == null ? null : new GameObject(tag) { tag = tag };
        other?.AddComponent(typeof(Collider));
        foreach (var script in gameObject.GetComponents<MonoBehaviour>())
        {
            var parameters = script.GetType().GetMethod(message, Methods)?.GetParameters();
            if (parameters == null) continue;
            // A Collider parameter gets the temporary object's collider; any other type, such as
            // Collision or Collision2D, is built from the temporary object by its constructor.
            var arguments = parameters.Select(p => p.ParameterType == typeof(Collider) ? other?.GetComponent(p.ParameterType) : Activator.CreateInstance(p.ParameterType, other));
            Call(script, message, arguments.ToArray());
        }
        // Destroyed after the sends, so a script that kept it sees it equal to null.
        if (other != null) Object.Destroy(other);
    }

    static void Show(GameObject gameObject)
    {
        var scriptsOn = gameObject.GetComponents<MonoBehaviour>();
        foreach (var script in scriptsOn)
        {
            // Prints each script's public instance fields, then its enabled flag.
            foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                Console.WriteLine($"  {script.GetType().Name}.{field.Name} = {Text(field.GetValue(script))}");
            Console.WriteLine($"  {script.GetType().Name}.enabled = {script.enabled}");
        }
        // Static fields are printed once per script type, even when several scripts share that
        // type.
        foreach (var type in scriptsOn.Select(s => s.GetType()).Distinct())
            foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                Console.WriteLine($"  static {type.Name}.{field.Name} = {Text(field.GetValue(null))}");
        // Built-in components are printed through their ToString.
        foreach (var component in gameObject.GetComponents<Component>().Where(c => c is not MonoBehaviour))
            Console.WriteLine($"  {component}");
        Console.WriteLine("  prefs: " + string.Join(", ", PlayerPrefs.all.Select(p => $"{p.Key} {Text(p.Value)}")));
        Console.WriteLine($"  loadedLevel {Application.loadedLevel}, loadedLevelName \"{Application.loadedLevelName}\"");
    }

    /// <summary>
    /// Destroyed objects print as none; numbers use the invariant culture, so 2.5f prints 2.5;
    /// arrays are printed element by element.
    /// </summary>
    static string Text(object value) =>
        value == null || value is Object o && o == null ? "none"
        : value is IFormattable number ? number.ToString(null, invariant)
        : value is Array array ? "[" + string.Join(", ", array.Cast<object>().Select(Text)) + "]"
        : value.ToString();
}
