// Stand-in for the Unity engine, not the engine: the values, maths and components that the scripts
// use. Nothing is drawn; a renderer only keeps what it would draw with.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) => (this.x, this.y) = (x, y);

		public override string ToString() => $"({x:0.##}, {y:0.##})";
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0f) => (this.x, this.y, this.z) = (x, y, z);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));

		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) => (this.r, this.g, this.b, this.a) = (r, g, b, a);

		public static Color white => new Color(1f, 1f, 1f, 1f);

		public static Color Lerp(Color a, Color b, float t) => new Color(Mathf.Lerp(a.r, b.r, t), Mathf.Lerp(a.g, b.g, t), Mathf.Lerp(a.b, b.b, t), Mathf.Lerp(a.a, b.a, t));

		public override string ToString() => $"RGBA({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
	}

	public static class Mathf
	{
		public static float Abs(float f) => System.Math.Abs(f);

		public static float Lerp(float a, float b, float t) => a + (b - a) * System.Math.Clamp(t, 0f, 1f);
	}

	public static class Random
	{
		private static System.Random random = new System.Random();

		/// <summary>
		/// The max can't be returned here, whereas Unity's float Range includes it.
		/// </summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public string sortingLayerName = "Default";
		public int sortingOrder;
		public Material material = new Material();

		internal override Component Copy()
		{
			Renderer copy = (Renderer)base.Copy();
			copy.material = new Material { color = material.color };
			return copy;
		}
	}

	public class LineRenderer : Renderer
	{
		private Vector3[] points = new Vector3[0];
		public Color startColor;
		public int positionCount => points.Length;

		public void SetVertexCount(int count) => points = new Vector3[count];

		public void SetPosition(int index, Vector3 position) => points[index] = position;

		public Vector3 GetPosition(int index) => points[index];

		/// <summary>
		/// The end colour is dropped here; Unity keeps it for the line's far end.
		/// </summary>
		public void SetColors(Color start, Color end) => startColor = start;

		internal override Component Copy()
		{
			LineRenderer copy = (LineRenderer)base.Copy();
			copy.points = (Vector3[])points.Clone();
			return copy;
		}
	}

	public class ParticleSystem : Component
	{
	}

	// Moves its object by its velocity each frame; there is no gravity.
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		internal override void Tick() => transform.position = new Vector3(transform.position.x + velocity.x * Time.deltaTime, transform.position.y + velocity.y * Time.deltaTime, transform.position.z);
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}
