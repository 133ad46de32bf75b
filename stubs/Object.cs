// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only the members that the game's scripts, the player and the tests
// call. Objects live in the scene list of Engine (Engine.cs); nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

#pragma warning disable 660, 661
namespace UnityEngine
{
	public class Object
	{
		internal bool m_destroyed;

		public virtual string name { get; set; }

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.m_destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		/// <summary>
		/// Clones a GameObject with its children and components. Fields that pointed inside the
		/// original's hierarchy point at the copies, arrays are copied, the root gets "(Clone)".
		/// </summary>
		public static Object Instantiate(Object original)
		{
			var map = new Dictionary<Object, Object>();
			// In this stub only a GameObject can be cloned, and a Component throws
			// InvalidCastException; Unity clones the component's GameObject and returns the copied
			// component.
			GameObject copy = ((GameObject)original).CloneTree(null, map);
			copy.name = original.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Value is Component && !(pair.Value is Transform))
				{
					Remap(pair.Value, map);
				}
			}
			return copy;
		}

		static void Remap(Object copy, Dictionary<Object, Object> map)
		{
			for (Type type = copy.GetType(); type != null; type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = field.GetValue(copy);
					if (value is Array array)
					{
						field.SetValue(copy, array.Clone());
					}
					else if (value is Object reference && map.ContainsKey(reference))
					{
						field.SetValue(copy, map[reference]);
					}
				}
			}
		}

		/// <summary>Takes effect at the end of the frame, children included.</summary>
		public static void Destroy(Object obj)
		{
			// In this stub a Component passed here is ignored and only GameObjects are queued,
			// while Unity removes the component.
			if (obj is GameObject go)
			{
				Engine.s_doomed.Add(go);
			}
		}

		/// <summary>Takes effect at once, children included.</summary>
		public static void DestroyImmediate(Object obj)
		{
			if (obj is GameObject go)
			{
				Engine.Kill(go);
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_components = new List<Component>();
		internal bool m_active = true;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			m_components.Add(new Transform { m_gameObject = this });
			Engine.s_scene.Add(this);
		}

		public Transform transform => (Transform)m_components[0];
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public bool activeInHierarchy => m_active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			// This stub only stores the flag, while Unity also calls OnEnable or OnDisable on the
			// object's scripts.
			m_active = value;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in m_components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { m_gameObject = this };
			m_components.Add(component);
			return component;
		}

		/// <summary>The earliest-created active scene object of that name, else null.</summary>
		public static GameObject Find(string name)
		{
			return Engine.s_scene.Find(go => go.name == name && go.activeInHierarchy);
		}

		internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(name) { m_active = m_active };
			copy.transform.parent = parent;
			copy.transform.localScale = transform.localScale;
			copy.transform.position = transform.position;
			map[this] = copy;
			map[transform] = copy.transform;
			foreach (Component component in m_components)
			{
				if (!(component is Transform))
				{
					Component clone = component.Copy();
					copy.m_components.Add(clone);
					map[component] = clone;
				}
			}
			foreach (Transform child in transform.m_children)
			{
				child.gameObject.CloneTree(copy.transform, map);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject m_gameObject;

		public GameObject gameObject => m_gameObject;
		public Transform transform => m_gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource>();
		public Renderer renderer => GetComponent<Renderer>();
		public GUITexture guiTexture => GetComponent<GUITexture>();

		public override string name
		{
			get => m_gameObject.name;
			set => m_gameObject.name = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return m_gameObject.GetComponent<T>();
		}

		internal Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs to the first yield at once; the rest runs in later frames.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		/// <summary>
		/// In this stub position is a plain field that is never combined with the parent's
		/// position, unlike Unity's world position.
		/// </summary>
		public Vector3 position;

		public int childCount => m_children.Count;

		public Transform parent
		{
			get => m_parent;
			set
			{
				m_parent?.m_children.Remove(this);
				m_parent = value;
				value?.m_children.Add(this);
			}
		}

		public Transform GetChild(int index)
		{
			return m_children[index];
		}
	}
}
