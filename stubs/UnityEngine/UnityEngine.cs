// A plain stand-in for the Unity engine, which is not rebuilt here: only the members that the
// framework, its example and its tests call, enough to let their code run outside the editor.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}

	public class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();

		public GameObject( string name ) {
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		public Transform transform { get; }

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add( component );
			return component;
		}

		public T GetComponent<T>() where T : class {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Calls the parameterless method of that name, private ones included, on each component.
		/// </summary>
		public void SendMessage( string methodName ) {
			foreach ( Component component in components.ToList() ) {
				// A component that lacks the method is skipped silently, whereas Unity by default
				// logs an error when a message has no receiver.
				MethodInfo method = component.GetType().GetMethod( methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes );
				method?.Invoke( component, BindingFlags.DoNotWrapExceptions, null, null, null );
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
		}

		public T GetComponent<T>() where T : class {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		private readonly List<Transform> children = new List<Transform>();
		private Transform parent;

		public void SetParent( Transform parent ) {
			this.parent?.children.Remove( this );
			this.parent = parent;
			parent?.children.Add( this );
		}

		public int GetChildCount() {
			return children.Count;
		}

		public Transform GetChild( int index ) {
			return children[ index ];
		}
	}

	public class TextAsset : Object
	{
		public string text { get; set; }
	}

	public static class Resources
	{
		/// <summary>
		/// The files in Resources/path beside the running program, in name order.
		/// </summary>
		public static Object[] LoadAll( string path ) {
			return Directory.GetFiles( Path.Combine( AppContext.BaseDirectory, "Resources", path ) )
				.OrderBy( file => file, StringComparer.Ordinal )
				.Select( file => new TextAsset { text = File.ReadAllText( file ) } )
				.ToArray<Object>();
		}
	}

	public enum SystemLanguage
	{
		English,
		Portuguese,
		Unknown
	}

	public static class Application
	{
		public static SystemLanguage systemLanguage {
			get {
				// Only English and Portuguese are told apart here; Unity reports many more
				// languages, such as French, rather than Unknown.
				switch ( CultureInfo.CurrentUICulture.TwoLetterISOLanguageName ) {
					case "en": return SystemLanguage.English;
					case "pt": return SystemLanguage.Portuguese;
					default: return SystemLanguage.Unknown;
				}
			}
		}
	}

	public static class Debug
	{
		public static void Log( string message ) {
			Console.WriteLine( message );
		}

		public static void LogWarning( string message ) {
			Console.WriteLine( "Warning: " + message );
		}

		public static void LogError( string message ) {
			Console.Error.WriteLine( message );
		}

		public static void Break() {
			// This only prints; Unity's Debug.Break pauses the editor.
			Console.WriteLine( "Debug.Break: the player pauses" );
		}
	}
}
