// Stand-in for the Unity engine's Android bridge: a Java class name resolves to the stand-in class of
// the same full name (stubs/Java), and AndroidJavaObject arguments and results are unwrapped and wrapped.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		Type type;
		object instance;

		internal AndroidJavaObject (Type type, object instance)
		{
			this.type = type;
			this.instance = instance;
		}

		public AndroidJavaObject (string className, params object[] args)
		{
			type = Resolve (className);
			instance = Activator.CreateInstance (type, Unwrap (args));
		}

		internal static Type Resolve (string className)
		{
			return typeof (AndroidJavaObject).Assembly.GetType (className, true);
		}

		public T Call<T> (string methodName, params object[] args)
		{
			return Invoke<T> (instance, methodName, args);
		}

		public T CallStatic<T> (string methodName, params object[] args)
		{
			return Invoke<T> (null, methodName, args);
		}

		public T GetStatic<T> (string fieldName)
		{
			return Wrap<T> (type.GetField (fieldName).GetValue (null));
		}

		public void Dispose ()
		{
		}

		T Invoke<T> (object target, string methodName, object[] args)
		{
			MethodInfo m = Array.Find (type.GetMethods (), x => x.Name == methodName && x.GetParameters ().Length == args.Length);
			return Wrap<T> (m.Invoke (target, Unwrap (args)));
		}

		static object[] Unwrap (object[] args)
		{
			return Array.ConvertAll (args, a => a is AndroidJavaObject j ? j.instance : a);
		}

		// A void Java method gives the result type's default.
		static T Wrap<T> (object value)
		{
			if (value != null && typeof (T) == typeof (AndroidJavaObject))
				value = new AndroidJavaObject (value.GetType (), value);
			return value == null ? default (T) : (T)value;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (Resolve (className), null)
		{
		}
	}
}
