using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a fresh engine; helpers make the objects a scene would hold.</summary>
public abstract class Scene
{
	protected Scene() { Engine.Reset(); }

	protected static T Add<T>(string tag = "Untagged") where T : Component
	{
		var o = new GameObject(typeof(T).Name) { tag = tag };
		return o.AddComponent<T>();
	}

	/// <summary>Fills the script's empty public fields as a scene would: inactive objects, new components.</summary>
	protected static void Wire(Component script, bool active = false)
	{
		foreach (var f in script.GetType().GetFields())
			if (f.GetValue(script) == null && f.FieldType == typeof(GameObject))
				f.SetValue(script, Obj(active));
			else if (f.GetValue(script) == null && f.FieldType.IsSubclassOf(typeof(Component)))
				f.SetValue(script, new GameObject(f.Name).AddComponent(f.FieldType));
	}

	protected static GameObject Obj(bool active = false, string tag = "Untagged")
	{
		var o = new GameObject { tag = tag };
		o.SetActive(active);
		return o;
	}
}
