// Stand-in for the Unity engine: objects, components and the one live scene, without physics or rendering.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private string _name;

		public virtual string name {
			get {
				return _name;
			}
			set {
				_name = value;
			}
		}

		// Takes a GameObject out of the scene; Destroy(null) does nothing.
		public static void Destroy(Object obj)
		{
			GameObject.Scene.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> Scene = new List<GameObject>();
		private List<Component> _components = new List<Component>();
		private Transform _transform;
		private string _tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			_transform = AddComponent<Transform>();
			Scene.Add(this);
		}

		public string tag {
			get {
				return _tag;
			}
			set {
				_tag = value;
			}
		}

		public Transform transform {
			get {
				return _transform;
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			_components.Add(component);
			return component;
		}

		public Component GetComponent(string type)
		{
			return _components.Find(c => c.GetType().Name == type);
		}

		public T GetComponent<T>() where T : class
		{
			return _components.Find(c => c is T) as T;
		}

		public static GameObject Find(string name)
		{
			return Scene.Find(o => o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Scene.Find(o => o.tag == tag);
		}

		// Host side: empties the scene, as loading a new one does.
		public static void DestroyAll()
		{
			Scene.Clear();
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		// Calls the named method, public or private, on each script of this object, as the engine
		// does for Start, Update, OnTriggerEnter2D and the other messages.
		public void SendMessage(string methodName, object value)
		{
			foreach(Component component in _components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if(method != null) {
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
				}
			}
		}
	}

	public class Component : Object
	{
		private GameObject _gameObject;

		public GameObject gameObject {
			get {
				return _gameObject;
			}
			internal set {
				_gameObject = value;
			}
		}

		public Transform transform {
			get {
				return _gameObject.transform;
			}
		}

		public override string name {
			get {
				return _gameObject.name;
			}
		}

		public Component GetComponent(string type)
		{
			return _gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : class
		{
			return _gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		private bool _enabled = true;

		public bool enabled {
			get {
				return _enabled;
			}
			set {
				_enabled = value;
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}
}
