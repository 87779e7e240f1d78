// Small working replacement for the iTween tween plug-in, which no package registry serves: only the
// members the game calls. Each tween is an iTween component on its target, advanced in its Update by
// Time.deltaTime and eased with easeInOutQuad. Options it doesn't need (orienttopath, looktime) are
// taken and ignored.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        easeInOutQuad,
    }

    private Hashtable args;
    private Vector3 startScale;
    private float elapsed;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    /// <summary>Eases the local scale to "scale" over "time".</summary>
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args);

    /// <summary>Moves through the "path" points in order over "time".</summary>
    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args);

    private static void Launch(GameObject target, Hashtable args)
    {
        var tween = target.AddComponent<iTween>();
        tween.args = args;
        tween.startScale = target.transform.localScale;
    }

    private void Update()
    {
        elapsed += Time.deltaTime;
        var t = System.Math.Min(elapsed / (float)args["time"], 1f);
        var eased = t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
        if (args["scale"] is Vector3 scale)
        {
            transform.localScale = Vector3.Lerp(startScale, scale, eased);
        }
        if (args["path"] is Vector3[] path)
        {
            var along = eased * (path.Length - 1);
            var i = System.Math.Min((int)along, path.Length - 2);
            transform.localPosition = Vector3.Lerp(path[i], path[i + 1], along - i);
        }
        if (t < 1f)
        {
            return;
        }
        Destroy(this);
        if (args["oncomplete"] is string method)
        {
            ((GameObject)(args["oncompletetarget"] ?? gameObject)).SendMessage(method);
        }
    }

    /// <summary>Draws a line between each pair of consecutive points.</summary>
    public static void DrawPath(Vector3[] path)
    {
        for (int i = 0; i + 1 < path.Length; i++)
        {
            Gizmos.DrawLine(path[i], path[i + 1]);
        }
    }
}
