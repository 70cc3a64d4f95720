using DigitalRuby.PyroParticles;
using UnityEngine;
using UnityStandardAssets.Water;
using Xunit;

public class EffectTests : Scene
{
	[Fact]
	public void WaterWavesKeywordsAndLightReachTheMaterial()
	{
		var mat = new Material();
		mat.SetVector("WaveSpeed", new Vector4(3, -1, 0.5f, 0));
		mat.SetFloat("_WaveScale", 1);
		var water = new GameObject("water");
		water.AddComponent<Renderer>().sharedMaterial = mat;
		water.AddComponent<WaterBasic>();
		water.AddComponent<WaterBase>().sharedMaterial = mat;
		var displace = water.AddComponent<GerstnerDisplace>();
		Assert.True(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON"));
		displace.enabled = false;
		Assert.True(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_OFF"));
		Assert.False(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON"));
		var light = new GameObject("sun");
		light.transform.eulerAngles = new Vector3(0, 90, 0);
		water.AddComponent<SpecularLighting>().specularLight = light.transform;
		Engine.Frame(10); // t = 10 / 20 = 0.5, so the offset is half the speed, wrapped
		var offset = mat.GetVector("_WaveOffset");
		Assert.Equal(new[] { 0.5f, 0.5f, 0.25f, 0f }, new[] { offset.x, offset.y, offset.z, offset.w });
		var dir = mat.GetVector("_WorldLightDir");
		Assert.Equal(1f, dir.x, 4);
		Assert.Equal(0f, dir.z, 4);
	}

	class Handler : ICollisionHandler
	{
		public Collision last;
		public void HandleCollision(GameObject obj, Collision c) { last = c; }
	}

	[Fact]
	public void ConstantFireFadesItsLoopInAndOutAndNeverStopsByItself()
	{
		var obj = new GameObject("fire");
		obj.AddComponent<AudioSource>();
		var fire = obj.AddComponent<FireConstantBaseScript>();
		Engine.Frame();
		Assert.True(fire.AudioSource.isPlaying && fire.AudioSource.loop);
		Assert.InRange(fire.AudioSource.volume, 0.01f, 0.1f);
		Engine.Run(100);
		Assert.Equal(1f, fire.AudioSource.volume);
		Assert.False(fire.Stopping);
		fire.Stop();
		Engine.Run(1.5f);
		Assert.InRange(fire.AudioSource.volume, 0.4f, 0.6f);
		Assert.True(fire.AudioSource.isPlaying && fire.Stopping);
		Engine.Run(1.6f);
		Assert.False(fire.AudioSource.isPlaying);

		var handler = new Handler();
		var forward = Add<FireCollisionForwardScript>();
		forward.CollisionHandler = handler;
		var hit = new Collision(new GameObject("rock"));
		forward.SendMessage("OnCollisionEnter", hit);
		Assert.Same(hit, handler.last);
	}

	[Fact]
	public void EditorHelpersHoldTheirValuesAndDrawTheCanvasBox()
	{
		var button = new InspectorButtonAttribute("Reset");
		InspectorButtonAttribute.kDefaultButtonWidth = 200;
		Assert.Equal("Reset", button.MethodName);
		Assert.Equal(150, button.ButtonWidth);
		Assert.Equal(200, new InspectorButtonAttribute("Reset").ButtonWidth);
		InspectorButtonAttribute.kDefaultButtonWidth = 150;
		Assert.Equal("", new SeparatorAttribute().title);
		Assert.Equal("Moves", new SeparatorAttribute("Moves").title);

		var canvas = new GameObject("canvas", typeof(RectTransform));
		var rect = (RectTransform)canvas.transform;
		rect.sizeDelta = new Vector2(40, 60);
		rect.localPosition = new Vector3(1, 2, 3);
		canvas.AddComponent<bl_WorldSpace>().SendMessage("OnDrawGizmosSelected");
		Assert.Equal((new Vector3(1, 2, 3), new Vector3(40, 2, 60)), Gizmos.cube);
		Assert.Equal(Gizmos.cube, Gizmos.wireCube);
		Assert.Equal(0.75f, Gizmos.color.a);
	}
}
