// Stand-in for the Unity engine: console log, frame time, input, resources and quitting, set by the host.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Time
	{
		private static float _deltaTime;

		public static float deltaTime {
			get {
				return _deltaTime;
			}
			set {
				_deltaTime = value;
			}
		}
	}

	public enum KeyCode
	{
		C,
		Z
	}

	public static class Input
	{
		private static HashSet<KeyCode> _heldKeys = new HashSet<KeyCode>();
		private static int _buttonDown = -1;
		private static int _buttonUp = -1;

		public static bool GetKey(KeyCode key)
		{
			return _heldKeys.Contains(key);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return _buttonDown == button;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return _buttonUp == button;
		}

		// Host side: keys stay held until released; a mouse button counts as pressed or released
		// only until EndFrame.
		public static void HoldKey(KeyCode key)
		{
			_heldKeys.Add(key);
		}

		public static void ReleaseKey(KeyCode key)
		{
			_heldKeys.Remove(key);
		}

		public static void PressMouseButton(int button)
		{
			_buttonDown = button;
		}

		public static void ReleaseMouseButton(int button)
		{
			_buttonUp = button;
		}

		public static void EndFrame()
		{
			_buttonDown = -1;
			_buttonUp = -1;
		}
	}

	public static class Resources
	{
		// Finds <path>.png under Assets/Resources beside the program and gives a Sprite named after
		// the file; null where there is none.
		public static Object Load(string path, Type type)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", path + ".png");
			if(!File.Exists(file)) {
				return null;
			}
			Sprite sprite = new Sprite();
			sprite.name = Path.GetFileNameWithoutExtension(file);
			return sprite;
		}
	}

	public static class Application
	{
		public static event Action quitting;

		public static void Quit()
		{
			if(quitting != null) {
				quitting();
			}
		}
	}
}
