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

	protected static GameObject Obj(bool active = false, string tag = "Untagged")
	{
		var o = new GameObject { tag = tag };
		o.SetActive(active);
		return o;
	}
}
