// Stand-in for 2D Toolkit's sprite, text mesh, animator and button: they keep their state and
// tell the host's log what changed; nothing is drawn.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	Color tint = new Color (1, 1, 1, 1);

	/// <summary>
	/// The log says when the alpha changes.
	/// </summary>
	public Color color {
		get { return tint; }
		set {
			if (value.a != tint.a)
				Host.Write ("sprite " + name + " alpha " + value.a);
			tint = value;
		}
	}

	public int SortingOrder { get; set; }
}

public class tk2dTextMesh : MonoBehaviour
{
	string shown = "";

	public string text {
		get { return shown; }
		set {
			shown = value;
			Host.Write ("text " + name + " " + value);
		}
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public void Play ()
	{
		Host.Write ("animation play " + name);
	}

	public void Stop ()
	{
		Host.Write ("animation stop " + name);
	}
}

/// <summary>
/// A click while the button is enabled sends messageName to targetObject.
/// </summary>
[RequireComponent (typeof (BoxCollider))]
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";

	void OnMouseUp ()
	{
		if (enabled && targetObject != null)
			targetObject.SendMessage (messageName);
	}
}

public class tk2dSpriteCollectionData : MonoBehaviour
{
}
